/*
 * Holds an ordered list of ItemIdentifier values, with list operations passed straight to the
 * inner List and properties that report what the members share. Constructors fill it from existing
 * identifiers, from the nodes of a named domain in a connected Thermal Desktop session, from one
 * kind of item id in one submodel of a Dataset, or by parsing SINDA-style names. Each constructor
 * runs init, directly or through another constructor, so the list and the AutoNamer always exist.
 * GetSelfSuggestedName then derives a name from the count and the common Type and Submodel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Results.Utility;

namespace OpenTDv63.Results.Dataset
{
    public class ItemIdentifierCollection : ICollection<ItemIdentifier>, IList<ItemIdentifier>, IAutoName
    {
        //constructors
        public ItemIdentifierCollection(IEnumerable<ItemIdentifier> collection)
        {
            init();
            _collection = new List<ItemIdentifier>(collection);
        }

        public ItemIdentifierCollection() : this(new List<ItemIdentifier>()) { }

        /// <summary>
        /// Both checks run before the query: a blank domain name or an unconnected td throws
        /// OpenTDException. Each domain node becomes a SUBMODEL_ID identifier built from its
        /// submodel and id.
        /// </summary>
        public ItemIdentifierCollection(string domainName, ThermalDesktop td)
        {
            init();
            if (string.IsNullOrWhiteSpace(domainName)) { throw new OpenTDException("domainName is null or blank."); }
            if (!td.IsConnected()) { throw new OpenTDException("td not connected to an instance of TD."); }
            var nodes = td.GetDomainManager().GetDomainNodes(domainName);
            this._collection = new List<ItemIdentifier>();
            foreach (Node node in nodes)
            {
                _collection.Add(new ItemIdentifier((string)node.Submodel, node.Id));
            }
        }

        /// <summary>
        /// Only the seven listed item kinds are handled; any other DataTypes value throws
        /// OpenTDException before the dataset is queried. Ids keep the order the dataset returns
        /// them in, and each is paired with submodelName.
        /// </summary>
        public ItemIdentifierCollection(DataTypes dataType, string submodelName, Dataset dataset)
        {
            init();
            if (string.IsNullOrWhiteSpace(submodelName)) { throw new OpenTDException("submodelName is null or blank."); }

            List<long> ids = null;
            switch (dataType)
            {
                case DataTypes.CONDUCTOR:
                    ids = dataset.GetConductorIds(submodelName);
                    break;
                case DataTypes.FTIE:
                    ids = dataset.GetFtieIds(submodelName);
                    break;
                case DataTypes.IFACE:
                    ids = dataset.GetIfaceIds(submodelName);
                    break;
                case DataTypes.LUMP:
                    ids = dataset.GetLumpIds(submodelName);
                    break;
                case DataTypes.NODE:
                    ids = dataset.GetNodeIds(submodelName);
                    break;
                case DataTypes.PATH:
                    ids = dataset.GetPathIds(submodelName);
                    break;
                case DataTypes.TIE:
                    ids = dataset.GetTieIds(submodelName);
                    break;
                default:
                    throw new OpenTDException("Cannot get item id's for DataType '" + dataType.ToString() + "'.");
            }

            foreach (long id in ids)
            {
                this._collection.Add(new ItemIdentifier(submodelName, id));
            }
        }

        /// <summary>
        /// Each name goes through ItemIdentifier's parsing constructor, so a single unrecognized
        /// name aborts the whole constructor with OpenTDException.
        /// </summary>
        public ItemIdentifierCollection(IEnumerable<string> dataItemNames)
        {
            init();
            foreach (string str in dataItemNames)
            {
                this._collection.Add(new ItemIdentifier(str));
            }
        }

        /// <summary>
        /// Forwards the arguments as a list, so ("MAIN.1", "MAIN.2") yields two SUBMODEL_ID
        /// identifiers in that order.
        /// </summary>
        public ItemIdentifierCollection(params string[] sindaNames) : this(sindaNames.ToList()) { }

        /// <summary>
        /// Has to run before _collection or Name is used.
        /// </summary>
        private void init()
        {
            _collection = new List<ItemIdentifier>();
            AutoNamer = new AutoNamer(GetSelfSuggestedName);
        }

        /// <summary>
        /// This property and the four after it ask the GetCommonValue helpers for a value the
        /// members share, passing NOT_SET, null or -1 as the fallback.
        /// </summary>
        public ItemIdentifier.Types Type
        {
            get { return this.GetCommonValueConvertible<ItemIdentifier, ItemIdentifier.Types>("Type", ItemIdentifier.Types.NOT_SET); }
        }

        public string Submodel
        {
            get { return this.GetCommonValueEquatable<ItemIdentifier, string>("Submodel", null); }
        }

        public long Id
        {
            get { return this.GetCommonValueEquatable<ItemIdentifier, int>("Id", -1); }
        }

        public long RecordNum
        {
            get { return this.GetCommonValueEquatable<ItemIdentifier, int>("RecordNum", -1); }
        }

        public string RegisterName
        {
            get { return this.GetCommonValueClass<ItemIdentifier, string>("RegisterName", null); }
        }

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
        /// Zero and one member are handled first; beyond that, the name depends on the common Type.
        /// Members MAIN.1 and MAIN.2 give "MAIN Items", while SUBMODEL_ID members for which
        /// Submodel returns null or blank give "Submodel.Ids".
        /// </summary>
        protected virtual string GetSelfSuggestedName()
        {
            if (this.Count < 1)
            {
                return "Empty ItemIdentifierCollection";
            }

            if (this.Count == 1)
            {
                return this._collection[0].ToString();
            }

            switch (this.Type)
            {
                case ItemIdentifier.Types.NOT_SET:
                    return "Items";
                case ItemIdentifier.Types.SUBMODEL_ID:
                    if (!String.IsNullOrWhiteSpace(this.Submodel))
                    {
                        return this.Submodel + " Items";
                    }
                    return "Submodel.Ids";
                case ItemIdentifier.Types.RECORDNUM:
                    return "Record numbers";
                case ItemIdentifier.Types.CONSTRAINT:
                    return "Constraint ids";
                case ItemIdentifier.Types.RELIABILITY:
                    return "Reliability ids";
                case ItemIdentifier.Types.REGISTER:
                    return "Registers";
                default:
                    return "Items";
            }
        }
        #endregion

        #region toString

        public override string ToString()
        {
            return Name;
        }
        #endregion

        #region backing fields

        private List<ItemIdentifier> _collection;
        #endregion

        #region ICollection

        public int Count
        {
            get { return _collection.Count; }
        }

        public bool IsReadOnly
        {
            // A List<T> seen as ICollection<T> reports false, so this collection is always
            // writable.
            get { return ((ICollection<ItemIdentifier>)_collection).IsReadOnly; }
        }
        #endregion

        #region IList

        /// <summary>
        /// An out-of-range index throws ArgumentOutOfRangeException from the inner List.
        /// </summary>
        public ItemIdentifier this[int index]
        {
            get { return _collection[index]; }
            set { _collection[index] = value; }
        }
        #endregion

        #region ICollection

        public void Add(ItemIdentifier item)
        {
            _collection.Add(item);
        }

        public void Clear()
        {
            _collection.Clear();
        }

        public bool Contains(ItemIdentifier item)
        {
            return _collection.Contains(item);
        }

        public void CopyTo(ItemIdentifier[] array, int arrayIndex)
        {
            _collection.CopyTo(array, arrayIndex);
        }

        public bool Remove(ItemIdentifier item)
        {
            return _collection.Remove(item);
        }

        public System.Collections.Generic.IEnumerator<ItemIdentifier> GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }
        #endregion

        #region IList

        public int IndexOf(ItemIdentifier item)
        {
            return _collection.IndexOf(item);
        }

        public void Insert(int index, ItemIdentifier item)
        {
            _collection.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _collection.RemoveAt(index);
        }
        #endregion

        #region List

        /// <summary>
        /// Appends in the order of collection, with no checks on the identifiers added.
        /// </summary>
        public void AddRange(IEnumerable<ItemIdentifier> collection)
        {
            _collection.AddRange(collection);
        }

        public void InsertRange(int index, IEnumerable<ItemIdentifier> collection)
        {
            _collection.InsertRange(index, collection);
        }

        public void RemoveRange(int index, int count)
        {
            _collection.RemoveRange(index, count);
        }

        #endregion
    }
}
