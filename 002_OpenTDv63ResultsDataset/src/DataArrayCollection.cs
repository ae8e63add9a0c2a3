/*
 * Holds an ordered list of DataArray results that callers can use as a list, while also reading
 * properties that all arrays share. Constructors either wrap existing arrays or build one
 * DataArray per inner sequence of numbers, tagging each with the same subtype, units and source.
 * Shared properties such as Subtype, Dimension and DataItemCount are resolved over the members
 * through GetCommonValue helpers, each given a fallback value. GetTranspose, Filter and the
 * suggested name all build on those properties. An AutoNamer created in each constructor backs
 * Name and is handed GetSelfSuggestedName to build a suggestion from the contents.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Results.Utility;
using OpenTDv63.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    public class DataArrayCollection : IAutoName, ICollection<DataArray>, IList<DataArray>
    {
        //constructors
        public DataArrayCollection() : this(new List<DataArray>()) { }

        public DataArrayCollection(IEnumerable<DataArray> collection)
        {
            AutoNamer = new AutoNamer(GetSelfSuggestedName);
            _collection = new List<DataArray>(collection);
        }

        public DataArrayCollection(StandardDataSubtypes subtype, IEnumerable<IEnumerable<double>> collection, UnitsData units, Dataset sourceDataset = null, ItemIdentifier sourceItem = null) : this(new DataSubtype(subtype), collection, units, sourceDataset, sourceItem) { }

        /// <summary>
        /// Each inner sequence becomes its own DataArray, so two lists of three values give a
        /// collection of two arrays of three items each. All of them share the given subtype,
        /// units, source dataset and source item.
        /// </summary>
        public DataArrayCollection(DataSubtype subtype, IEnumerable<IEnumerable<double>> collection, UnitsData units, Dataset sourceDataset = null, ItemIdentifier sourceItem = null)
        {
            AutoNamer = new AutoNamer(GetSelfSuggestedName);
            _collection = new List<DataArray>();
            foreach (IEnumerable<double> sublist in collection)
            {
                var array = new DataArray(subtype, sublist, units, null)
                {
                    SourceDataset = sourceDataset,
                    SourceItem = sourceItem
                };
                _collection.Add(array);
            }
        }

        /// <summary>
        /// Only references are copied into a new list. The new collection can be reordered or
        /// resized on its own, but it holds the same DataArray objects as the source.
        /// </summary>
        public DataArrayCollection(DataArrayCollection collection)
        {
            AutoNamer = new AutoNamer(GetSelfSuggestedName);
            _collection = new List<DataArray>();
            foreach (DataArray dataArray in collection)
            {
                _collection.Add(dataArray);
            }
        }

        public virtual Dataset SourceDataset
        {
            get { return this.GetCommonValueClass<DataArray, Dataset>("SourceDataset", null); }
        }

        public virtual ItemIdentifier SourceItem
        {
            get { return this.GetCommonValueClass<DataArray, ItemIdentifier>("SourceItem", null); }
        }

        /// <summary>
        /// Builds a fresh ItemIdentifierCollection from every member's SourceItem and returns its
        /// common submodel, so the value is recomputed on each read.
        /// </summary>
        public virtual string SourceItemSubmodel
        {
            get { return SourceItemIdentifiers.Submodel; }
        }

        public virtual DataSubtype Subtype
        {
            get { return this.GetCommonValueEquatable<DataArray, DataSubtype>("Subtype", null); }
        }

        public virtual UnitsData.UnitsType Dimension
        {
            get { return this.GetCommonValueConvertible<DataArray, UnitsData.UnitsType>("Dimension", UnitsData.UnitsType.DIMENSIONLESS); }
        }

        /// <summary>
        /// The fallback is -1 when the members do not report one common Count; GetTranspose and
        /// Filter both test for that -1.
        /// </summary>
        public virtual int DataItemCount
        {
            get { return this.GetCommonValueEquatable<DataArray, int>("Count", -1); }
        }

        /// <summary>
        /// LINQ Max throws InvalidOperationException on an empty collection, and MinDataItemCount
        /// behaves the same way with Min.
        /// </summary>
        public virtual int MaxDataItemCount
        {
            get { return _collection.Select(x => x.Count).Max(); }
        }

        public virtual int MinDataItemCount
        {
            get { return _collection.Select(x => x.Count).Min(); }
        }

        public ItemIdentifierCollection SourceItemIdentifiers
        {
            get { return new ItemIdentifierCollection(_collection.Select(array => array.SourceItem).ToList()); }
        }

        public DataItemIdentifierCollection SourceDataItemIdentifiers
        {
            get { return new DataItemIdentifierCollection(_collection.Select(array => array.SourceDataItem).ToList()); }
        }

        /// <summary>
        /// Returns one list per member, in collection order, with each member's values converted to
        /// the requested units.
        /// </summary>
        public virtual List<List<double>> GetValues(UnitsData units)
        {
            var list = new List<List<double>>();
            foreach (DataArray array in this._collection)
            {
                list.Add(array.GetValues(units));
            }
            return list;
        }

        /// <summary>
        /// Requires members of equal length. Values are read in SI, flattened together with their
        /// position, and grouped by position; GroupBy keeps keys in first-seen order, so arrays
        /// [1,2,3] and [4,5,6] become [1,4], [2,5], [3,6]. The result is rebuilt in SI with the
        /// common subtype and source, which may be null when the members differ.
        /// </summary>
        public virtual DataArrayCollection GetTranspose()
        {
            if (this.DataItemCount == -1)
                throw new OpenTDException("To transpose, all DataArrays need to have the same number of items.");

            var transposed = this.GetValues(Units.SI)
              .SelectMany(inner => inner.Select((item, index) => new { item, index }))
              .GroupBy(i => i.index, i => i.item)
              .Select(g => g.ToList())
              .ToList();

            return new DataArrayCollection(this.Subtype, transposed, Units.SI, SourceDataset, SourceItem);
        }

        /// <summary>
        /// The result follows the order of dataItems. Each requested identifier adds every member
        /// whose SourceDataItem compares equal to it; if none does, it adds one NaN-filled
        /// placeholder array for that identifier in SI. Requesting the same identifier twice adds
        /// its matches twice.
        /// </summary>
        public DataArrayCollection Filter(DataItemIdentifierCollection dataItems)
        {
            var output = new DataArrayCollection();

            // Placeholder length is the shared item count, or 0 when members differ in length, so
            // placeholders line up with matched arrays only in the equal-length case.
            var count = this.DataItemCount != -1 ? this.DataItemCount : 0;
            var nanList = new List<double>();
            for (int i = 0; i < count; i++)
                nanList.Add(double.NaN);

            foreach (DataItemIdentifier dataItem in dataItems)
            {
                var matchEnum = this._collection.Where(array => array.SourceDataItem == dataItem);
                if (matchEnum.Count() > 0)
                {
                    output.AddRange(matchEnum);
                }
                else
                {
                    output.Add(new DataArray(dataItem, nanList, Units.SI));
                }
            }

            return output;
        }

        #region ICollection

        public void Add(DataArray x)
        {
            _collection.Add(x);
        }

        public void Clear()
        {
            _collection.Clear();
        }

        public bool Remove(DataArray x)
        {
            return _collection.Remove(x);
        }

        public bool Contains(DataArray item)
        {
            return _collection.Contains(item);
        }

        public void CopyTo(DataArray[] array, int arrayIndex)
        {
            _collection.CopyTo(array, arrayIndex);
        }

        public IEnumerator<DataArray> GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        public int Count
        {
            get { return _collection.Count; }
        }

        public bool IsReadOnly
        {
            // A List<T> seen as ICollection<T> reports false, so this collection is always
            // writable.
            get { return ((ICollection<DataArray>)_collection).IsReadOnly; }
        }

        #endregion

        #region IList

        public int IndexOf(DataArray item)
        {
            return _collection.IndexOf(item);
        }

        public void Insert(int index, DataArray item)
        {
            _collection.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _collection.RemoveAt(index);
        }

        public DataArray this[int index]
        {
            get { return _collection[index]; }
            set { _collection[index] = value; }
        }

        #endregion

        #region List

        public void AddRange(IEnumerable<DataArray> collection)
        {
            _collection.AddRange(collection);
        }

        public void InsertRange(int index, IEnumerable<DataArray> collection)
        {
            _collection.InsertRange(index, collection);
        }

        public void RemoveRange(int index, int count)
        {
            _collection.RemoveRange(index, count);
        }

        #endregion

        #region autoName

        protected AutoNamer AutoNamer { get; set; }

        public string Name
        {
            get { return AutoNamer.Name; }
            set { AutoNamer.Name = value; }
        }

        public string InternalSuggestedName
        {
            get { return AutoNamer.InternalSuggestedName; }
            set { AutoNamer.InternalSuggestedName = value; }
        }

        /// <summary>
        /// With no members or a single member, the name comes straight from that case. Otherwise it
        /// is assembled from the common source item (or, failing that, the common submodel), then
        /// the subtype text or "Data", then "from" plus the source dataset name, joined with
        /// spaces.
        /// </summary>
        protected virtual string GetSelfSuggestedName()
        {
            // Each constructor creates the AutoNamer, which receives this method, before assigning
            // _collection; the null test covers a call in that gap.
            if (_collection == null || _collection.Count == 0)
            {
                return "Empty DataArrayCollection";
            }

            if (_collection.Count == 1)
            {
                return _collection[0].Name;
            }

            string sourceItemString = string.Empty;
            if (SourceItem != null)
            {
                sourceItemString = SourceItem.ToString();
            }
            else if (SourceItemSubmodel != null)
            {
                sourceItemString = SourceItemSubmodel;
            }

            // Subtype text is used only when the members share a subtype whose standard value is
            // not NOT_SET.
            if (Subtype != null && Subtype.StandardDataSubtype != StandardDataSubtypes.NOT_SET)
            {
                sourceItemString = sourceItemString.AppendToStringWithDelimiter(Subtype.ToString(), " ");
            }
            else
            {
                sourceItemString = sourceItemString.AppendToStringWithDelimiter("Data", " ");
            }

            if (SourceDataset != null)
            {
                sourceItemString = sourceItemString.AppendToStringWithDelimiter("from " + SourceDataset.Name, " ");
            }

            return sourceItemString;
        }

        public override string ToString()
        {
            return Name;
        }

        #endregion

        #region backingFields

        private List<DataArray> _collection;

        #endregion
    }
}
