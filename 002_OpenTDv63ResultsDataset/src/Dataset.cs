/*
 * Defines the base class for results sources. Subclasses supply raw access to records, registers,
 * submodel item ids and named constants, and the base adds convenience overloads that reduce to
 * those abstract calls. Both extra GetData overloads turn their input into a
 * DataItemIdentifierCollection and pass it to the abstract GetData. The base also keeps a snapshot
 * of Units so subclasses can detect unit changes, suggests a name from Source, and offers Relay
 * helpers that copy sequences into new lists.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Results.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    public abstract class Dataset : IDataset, IAutoName
    {
        //constructors
        public Dataset()
        {
            AutoNamer = new AutoNamer(GetSelfSuggestedName);
            this.Units = new UnitsData();
        }

        public virtual DataArrayCollection GetData(params string[] sindaNames)
        {
            return this.GetData(new DataItemIdentifierCollection(sindaNames));
        }

        /// <summary>
        /// Every item id is paired with the same subtype and units, so three ids give three data
        /// item identifiers, handed to the abstract GetData in the same order.
        /// </summary>
        public virtual DataArrayCollection GetData(ItemIdentifierCollection itemIds, DataSubtype subtype, UnitsData units = null)
        {
            var dataItems = new DataItemIdentifierCollection();
            foreach (ItemIdentifier itemId in itemIds)
            {
                dataItems.Add(new DataItemIdentifier(itemId, subtype, units));
            }
            return GetData(dataItems);
        }

        public abstract DataArrayCollection GetData(DataItemIdentifierCollection dataItems);

        public abstract List<List<string>> GetUdcaData(DataItemIdentifierCollection dataItems);

        public abstract DataArray GetDataAtRecord(DataSubtype subtype, long recordNum);

        public abstract DataArray GetRegisterDataAtRecord(long recordNum, DataSubtype subtype = null, UnitsData units = null);

        public abstract List<DataSubtype> GetUdfasAtRecord(long recordNum);

        public abstract List<string> GetUdcaDataAtRecord(DataSubtype subtype, long recordNum);

        public abstract DataArray GetConstraintData(long constraintNumber, DataSubtype subtype = null, UnitsData units = null);
        
        public abstract DataArray GetReliabilityData(long reliabilityNumber, DataSubtype subtype = null, UnitsData units = null);

        public UnitsData Units { get; set; }

        /// <summary>
        /// The first call stores a copy of Units and reports true. Later calls compare that first
        /// copy with the current Units using UnitsData's != operator, because lastReadUnits is
        /// assigned only here, when it is null.
        /// </summary>
        protected bool UnitsChangedSinceLastRead()
        {
            if (this.lastReadUnits == null)
            {
                lastReadUnits = new UnitsData(this.Units);
                return true;
            }

            return (lastReadUnits != this.Units);
        }

        public abstract DataArray GetRegisterData(string registerName, DataSubtype subtype = null, UnitsData units = null);

        /// <summary>
        /// Record numbers are widened from long to double and tagged with the RECORDNUM subtype.
        /// The source identifier "RECORDNUM" parses as a REGISTER-type ItemIdentifier.
        /// </summary>
        public DataArray GetRecordNumbersAsDataArray()
        {
            return new DataArray(StandardDataSubtypes.RECORDNUM,
                                 new List<double>(from i in GetRecordNumbers() select (double)i),
                                 this.Units)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier("RECORDNUM")
            };
        }

        /// <summary>
        /// When every time value is 0.0, record numbers are returned instead. All is true for an
        /// empty sequence, so an empty time array is replaced too.
        /// </summary>
        public DataArray GetTimesOrRecordNumbers()
        {
            var ts = GetTimes();
            if (ts.GetValues().All(t => t == 0.0))
                ts = GetRecordNumbersAsDataArray();
            return ts;
        }

        public abstract List<long> GetRecordNumbers();

        public abstract List<string> GetRecordNames();

        public abstract long GetNsol(long recordNum);

        public abstract long GetNpcsrec(long recordNum);

        /// <summary>
        /// The enum overloads pass the enum member's name to the string-keyed abstract lookups.
        /// </summary>
        public long GetNamedInt(IntegerNames name)
        {
            return this.GetNamedInt(name.ToString());
        }

        public List<long> GetNamedIntArray(ArrayIntegerNames name)
        {
            return this.GetNamedIntArray(name.ToString());
        }

        public abstract DataArray GetTimes();

        public abstract Dimensional<StefanBoltzmann> GetSigma();

        public abstract Dimensional<Temp> GetAbszro();

        public abstract Dimensional<Pressure> GetPatmos();

        public abstract List<long> GetLoopctData();

        public abstract List<long> GetLoopcoData();

        public abstract long GetNamedInt(string name);

        public abstract List<long> GetNamedIntArray(string name);

        public abstract List<string> GetThermalSubmodels();

        public abstract List<string> GetFluidSubmodels();

        public abstract List<string> GetRegisterNames();

        /// <summary>
        /// Returns the name's position in GetRegisterNames, or -1 when it is absent; List.IndexOf
        /// matches the string exactly, case included.
        /// </summary>
        public virtual long GetInternalIndex(string registerName)
        {
            return this.GetRegisterNames().IndexOf(registerName);
        }

        public abstract List<long> GetLumpIds(string submodel);
        public abstract List<long> GetPathIds(string submodel);
        public abstract List<long> GetTieIds(string submodel);
        public abstract List<long> GetFtieIds(string submodel);
        public abstract List<long> GetIfaceIds(string submodel);
        public abstract List<long> GetNodeIds(string submodel);
        public abstract List<long> GetConductorIds(string submodel);

        public abstract long GetInternalIndex(DataTypes dataType, string submodel, long id);

        public virtual string Source { get; protected set;}

        protected IUDFAManager UDFAManager { get; set; }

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
        /// Falls back to an empty string when Source is null or blank.
        /// </summary>
        protected virtual string GetSelfSuggestedName()
        {
            if (!String.IsNullOrWhiteSpace(Source)) { return Source; }
            return string.Empty;
        }

        #endregion

        #region toString

        public override string ToString()
        {
            return Name;
        }

        #endregion

        #region backingFields
        private UnitsData lastReadUnits;
        #endregion

        #region relaying helpers

        /// <summary>
        /// Each element is cast to T_item while it is copied, so an element of another type raises
        /// InvalidCastException. A null source gives an empty list rather than null.
        /// </summary>
        protected List<T_item> Relay<T_collection, T_item>(T_collection x)
            where T_collection : System.Collections.IEnumerable
        {
            var list = new List<T_item>();
            if (x == null) return list;
            foreach (T_item item in x)
            {
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Returns a new list holding the same elements, so callers can change the returned list
        /// without touching x; null gives an empty list.
        /// </summary>
        protected List<T_item> Relay<T_item>(List<T_item> x)
        {
            if (x == null) return new List<T_item>();
            return new List<T_item>(x);
        }
        #endregion
    }
}
