/*
 * Reads results from a folder on disk through a CSRReader and serves them as dataset queries. The
 * constructor points the reader at the folder, opens it at once, builds a UDFA manager from the
 * private adapter methods, and loads units. Most queries call TryReopen first, so the reader
 * reloads model info and sizes whenever the directory watcher reports a change. Time, constraint,
 * reliability and per-record data come back as DataArray objects tagged with this dataset and an
 * item identifier, while id and name lists pass through Relay. User arrays are read through
 * delegates given to a FunctionalUDFAReader, and each delegate refreshes the reader first.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using OpenTDv63.Results.Utility;
using OpenTDv63.Utility;
using SFCSRReader;
using OpenTDv63.Dimension;
#endregion

namespace OpenTDv63.Results.Dataset
{
    public class CSR : RecordFocusedDataset, IDataset
    {
        /// <summary>
        /// Single reader for the folder. Its FolderName is set once in the constructor, and
        /// TryReopen rereads it in place.
        /// </summary>
        private CSRReader reader;
        /// <summary>
        /// Watches the results folder. TryReopen reads DirectoryChanged and resets it only after a
        /// successful reload.
        /// </summary>
        private DirectoryWatcher csrWatcher;

        /// <summary>
        /// Order matters here: the reader must be opened before GetUDFAManager and setUnitsFromDisk
        /// use it. Units gets a default before setUnitsFromDisk, so that method's null check is
        /// only a fallback. Throws OpenTDException if the folder cannot be read.
        /// </summary>
        public CSR(string pathToCSR)
        {
            Pathname = pathToCSR;

            // Source holds the last segment of the path as returned by FileUtility.GetEndOfPath,
            // while Pathname keeps the full path.
            Source = FileUtility.GetEndOfPath(Pathname);

            csrWatcher = new DirectoryWatcher(pathToCSR);

            reader = new CSRReader();
            reader.FolderName = Pathname;

            // Forced so that model info and sizes are read even if the watcher reports no change
            // yet.
            TryReopen(true);

            UDFAManager = GetUDFAManager();
            Units = new UnitsData();

            setUnitsFromDisk();
        }

        public string Pathname { get; private set; }

        /// <summary>
        /// Reloads model info and sizes when forced or when the watcher reports a change, and
        /// otherwise does nothing. Both reads must succeed, or an OpenTDException naming the path
        /// is thrown.
        /// </summary>
        private void TryReopen(bool forceReopen = false)
        {
            if (forceReopen || csrWatcher.DirectoryChanged)
            {
                if (!reader.ReadModelInfo() || !reader.ReadSizes())
                {
                    throw new OpenTDException("Problem accessing '" + Pathname + "'.");
                }
                // Reset only after both reads succeed, so a failed reload is tried again on the
                // next query.
                csrWatcher.Reset();
            }
        }
        
        /// <summary>
        /// Fills Units from the two unit tables the reader returns. If that throws, Units falls
        /// back to a new UnitsData built from the working units instead of failing the constructor.
        /// </summary>
        private void setUnitsFromDisk()
        {
            TryReopen();
            // Guard for a call made while Units is unset. The constructor assigns it before
            // calling, so this branch only matters for other callers.
            if (Units == null)
            {
                Units = new UnitsData();
            }

            try
            {
                Units.SetFromDataset(reader.getTDUnits(), reader.getTDUnits2());
            }
            catch
            {
                Units = new UnitsData(OpenTDv63.Units.WorkingUnits);
            }
        }


        #region IDataReader implementation

            /// <summary>
            /// Wraps the reader's abszro value in a Dimensional of Temp tagged with this dataset's
            /// Units.
            /// </summary>
            public override Dimensional<Temp> GetAbszro()
            {
                TryReopen();
                return new Dimensional<Temp>(reader.getAbszro(), Units);
            }

            public override List<long> GetConductorIds(string submodel)
            {
                TryReopen();
                // Relay turns the reader's long array into the returned list. The other id queries
                // below follow the same pattern.
                return Relay<long[], long>(reader.CondsIn(submodel));
            }

            /// <summary>
            /// Reads the full series for one constraint by asking the reader for the
            /// "OptConstraint" item under an empty submodel name. A null subtype defaults to
            /// dimensionless and null units to this dataset's Units. A null or empty result throws
            /// rather than returning an empty array, unlike GetDataAtRecord.
            /// </summary>
            public override DataArray GetConstraintData(long constraintNumber, DataSubtype subtype = null, UnitsData units = null)
            {
                TryReopen();

                if (subtype == null)
                    subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);

                if (units == null)
                    units = Units;

                var retval = reader.GetTimeDataFor(String.Empty, "OptConstraint", constraintNumber);

                if (retval == null || retval.Length == 0)
                {
                    throw new OpenTDException(String.Format("There was a problem getting data for constraint number {0} from '{1}'.", constraintNumber, Pathname));
                }

                var list = new List<double>(retval);

                // The identifier carries the constraint number in the id slot and -1 for the
                // record number, because the series spans all records.
                return new DataArray(subtype, list, units) { SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.CONSTRAINT, string.Empty, constraintNumber, -1, string.Empty) };
            }

            /// <summary>
            /// Picks a source by subtype: UDFA subtypes are read through UDFAManager, and REGISTER
            /// subtypes go to GetRegisterDataAtRecord with this dataset's Units. All other subtypes
            /// are read from the reader by SindaDesignator. A null or empty result gives an empty
            /// DataArray tagged with the subtype and record instead of an exception.
            /// </summary>
            public override DataArray GetDataAtRecord(DataSubtype subtype, long recordNum)
            {
                double[] retval;

                if (subtype.IsUDFA)
                {
                    retval = UDFAManager.GetAsDoubles(subtype, recordNum);
                }
                else if (subtype.DataType == DataTypes.REGISTER)
                {
                    return GetRegisterDataAtRecord(recordNum, subtype);
                }
                else
                {
                    // The reader is refreshed here only for direct reads; the register branch
                    // refreshes inside GetRegisterDataAtRecord.
                    TryReopen();
                    retval = reader.GetAllAtRecord(subtype.SindaDesignator, recordNum);
                }

                if (retval == null || retval.Length == 0)
                {
                    return new DataArray() { Subtype = subtype, SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1, recordNum, string.Empty) };
                }

                var list = new List<double>(retval);

                return new DataArray(subtype, list, Units) { SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1, recordNum, string.Empty) };
            }

            public override List<string> GetFluidSubmodels()
            {
                TryReopen();
                return Relay(reader.getFluidModels());
            }

            public override List<long> GetFtieIds(string submodel)
            {
                TryReopen();
                return Relay<long[], long>(reader.FtiesIn(submodel));
            }

            public override List<long> GetIfaceIds(string submodel)
            {
                TryReopen();
                return Relay<long[], long>(reader.IfacesIn(submodel));
            }

            /// <summary>
            /// Maps an id within a submodel to an internal index by calling the reader's
            /// translation method for the data type and subtracting one. Data types other than the
            /// seven listed throw OpenTDException.
            /// </summary>
            public override long GetInternalIndex(DataTypes dataType, string submodel, long id)
            {
                TryReopen();

                long retval = -1;

                switch (dataType)
                {
                    case DataTypes.CONDUCTOR:
                        retval = reader.condtrn(submodel, id);
                        break;
                    case DataTypes.FTIE:
                        retval = reader.ftietrn(submodel, id);
                        break;
                    case DataTypes.IFACE:
                        retval = reader.ifacetrn(submodel, id);
                        break;
                    case DataTypes.LUMP:
                        retval = reader.lmptrn(submodel, id);
                        break;
                    case DataTypes.NODE:
                        retval = reader.nodtrn(submodel, id);
                        break;
                    case DataTypes.PATH:
                        retval = reader.pthtrn(submodel, id);
                        break;
                    case DataTypes.TIE:
                        retval = reader.tietrn(submodel, id);
                        break;
                    default:
                        throw new OpenTDException("Unknown datatype: '" + dataType.ToString() + "'.");
                }

                // Shifted down by one, so a reader value of 5 is returned as 4 and a value of 1 as
                // 0.
                return retval - 1;
            }

            public override List<long> GetLoopcoData()
            {
                TryReopen();
                var loopco = reader.GetLoopcoData();
                return new List<long>(loopco);
            }

            public override List<long> GetLoopctData()
            {
                TryReopen();
                var loopct = reader.GetLoopctData();
                return new List<long>(loopct);
            }

            public override List<long> GetLumpIds(string submodel)
            {
                TryReopen();
                return Relay<long[], long>(reader.LumpsIn(submodel));
            }

            public override long GetNamedInt(string name)
            {
                TryReopen();
                return reader.getNamedInt(name);
            }

            public override List<long> GetNamedIntArray(string name)
            {
                TryReopen();
                return Relay<long[], long>(reader.getNamedArray(name));
            }

            public override List<long> GetNodeIds(string submodel)
            {
                TryReopen();
                return Relay<long[], long>(reader.NodesIn(submodel));
            }

            public override long GetNpcsrec(long recordNum)
            {
                TryReopen();
                return reader.GetNpcsrec(recordNum);
            }

            public override long GetNsol(long recordNum)
            {
                TryReopen();
                return reader.GetNsol(recordNum);
            }

            public override List<long> GetPathIds(string submodel)
            {
                TryReopen();
                return Relay<long[], long>(reader.PathsIn(submodel));
            }

            public override Dimensional<Pressure> GetPatmos()
            {
                TryReopen();
                return new Dimensional<Pressure>(reader.getPatmos(), Units);
            }

            /// <summary>
            /// Returns an empty list if the reader fails to supply names. A failure in TryReopen
            /// still throws, because that call sits outside the try.
            /// </summary>
            public override List<string> GetRecordNames()
            {
                TryReopen();
                try
                {
                    return Relay(reader.GetRecordNames());
                }
                catch
                {
                    return new List<string>();
                }
            }

            /// <summary>
            /// Served by UDFAManager without a refresh here, and only each descriptor's Subtype is
            /// kept.
            /// </summary>
            public override List<DataSubtype> GetUdfasAtRecord(long recordNum)
            {
                return UDFAManager.GetDescriptorsAtRecord(recordNum).Select((d) => { return d.Subtype; }).ToList();
            }

            /// <summary>
            /// Lists every record number from the reader's NFIRST to NLAST inclusive. For example,
            /// NFIRST 1 and NLAST 3 give 1, 2, 3, and an NLAST below NFIRST gives an empty list.
            /// </summary>
            public override List<long> GetRecordNumbers()
            {
                TryReopen();

                var retval = new List<long>();

                for (var i = reader.PileSizes.NFIRST; i <= reader.PileSizes.NLAST; i++)
                {
                    retval.Add(i);
                }

                return retval;
            }

            /// <summary>
            /// Returns all register values at one record as a single array. A null subtype defaults
            /// to dimensionless and null units to this dataset's Units. Unlike the constraint and
            /// reliability reads, the reader's result is not checked for null or empty.
            /// </summary>
            public override DataArray GetRegisterDataAtRecord(long recordNum, DataSubtype subtype = null, UnitsData units = null)
            {
                TryReopen();
                if (subtype == null)
                    subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);

                if (units == null)
                    units = Units;

                var retval = reader.getAllRegisterValues(recordNum);

                var list = new List<double>(retval);

                return new DataArray(subtype, list, units) { SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1, recordNum, string.Empty) };
            }

            /// <summary>
            /// Accepts only string-valued UDFA subtypes and looks them up in UDFAManager by
            /// SindaDesignator. Any other subtype throws.
            /// </summary>
            public override List<string> GetUdcaDataAtRecord(DataSubtype subtype, long recordNum)
            {
                if (subtype.IsUDFA && subtype.ValueType == DataSubtype.ValueTypes.STRING)
                {
                    return UDFAManager.GetCharacterData(subtype.SindaDesignator, recordNum);
                }
                else
                    throw new OpenTDException("GetUdcaDataAtRecord requires a UDFA subtype of value type string");
            }

            public override List<string> GetRegisterNames()
            {
                TryReopen();
                return Relay(reader.getRegisterNames());
            }

            /// <summary>
            /// Same flow as GetConstraintData, but reads the "RelConstraint" item and tags the
            /// result as RELIABILITY with the given number.
            /// </summary>
            public override DataArray GetReliabilityData(long reliabilityNumber, DataSubtype subtype = null, UnitsData units = null)
            {
                TryReopen();

                if (subtype == null)
                    subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);

                if (units == null)
                    units = Units;

                var retval = reader.GetTimeDataFor(String.Empty, "RelConstraint", reliabilityNumber);

                if (retval == null || retval.Length == 0)
                {
                    throw new OpenTDException(String.Format("There was a problem getting data for reliability number {0} from '{1}'.", reliabilityNumber, Pathname));
                }

                var list = new List<double>(retval);

                return new DataArray(subtype, list, units) { SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.RELIABILITY, string.Empty, reliabilityNumber, -1, string.Empty) };
            }

            public override Dimensional<StefanBoltzmann> GetSigma()
            {
                TryReopen();
                return new Dimensional<StefanBoltzmann>(reader.getSigma(), Units);
            }

            public override List<string> GetThermalSubmodels()
            {
                TryReopen();
                return Relay(reader.getThermalModels());
            }

            public override List<long> GetTieIds(string submodel)
            {
                TryReopen();
                return Relay<long[], long>(reader.TiesIn(submodel));
            }

            /// <summary>
            /// Reads the time axis for the whole run, throws if it is null or empty, and tags it as
            /// TIMEN in this dataset's Units.
            /// </summary>
            public override DataArray GetTimes()
            {
                TryReopen();

                var retval = reader.GetTimeData();

                if (retval == null || retval.Length == 0)
                {
                    throw new OpenTDException(String.Format("There was a problem getting time data from '{0}'.", Pathname));
                }

                var list = new List<double>(retval);

                return new DataArray(StandardDataSubtypes.TIMEN, list, Units) { SourceDataset = this, SourceItem = new ItemIdentifier("TIMEN") };
            }

            #region UserDataFunctionArrayHelpers

            // These adapt the function delegate's signatures to the functions available

            private bool GetUserArrayNames(long recordNum
                , List<string> realNames, List<long> realSizes, List<long> realTypes
                , List<string> intNames, List<long> intSizes, List<long> intTypes
                , List<string> charNames, List<long> charSizes, List<long> charTypes, List<long> charStrLen
                , List<string> logicalNames, List<long> logicalSizes, List<long> logicalTypes)
            {
                // Passes the caller's lists and the record number through to the reader unchanged
                // and returns the reader's result.
                TryReopen();

                return reader.GetUserArrayNames(recordNum, realNames, realSizes, realTypes, intNames, intSizes, intTypes,
                    charNames, charSizes, charTypes, charStrLen, logicalNames, logicalSizes, logicalTypes);
            }

            private double[] GetRealUserArray(long recordNum, string name)
            {
                TryReopen();
                // Real arrays use the three-argument GetAllAtRecord overload, unlike the integer
                // and logical reads.
                return reader.GetAllAtRecord(name, recordNum, 0);
            }

            private long[] GetIntegerUserArray(long recordNum, string name)
            {
                TryReopen();
                // Integer arrays come from the reader as doubles and are cast to long, which
                // truncates any fractional part toward zero.
                return reader.GetAllAtRecord(name, recordNum).Select((d) => { return (long)d; }).ToArray();
            }

            private string[] GetCharUserArray(long recordNum, string name)
            {
                TryReopen();
                return reader.GetUserStrArray(name, recordNum).ToArray();
            }

            private bool[] GetLogicalUserArray(long recordNum, string name)
            {
                TryReopen();
                // Logical arrays also come as doubles: exactly zero maps to false, and any other
                // value, NaN included, maps to true.
                return reader.GetAllAtRecord(name, recordNum).Select((d) => { if (d == 0) { return false; } else { return true; } }).ToArray();
            }

            /// <summary>
            /// Wires the name lister and the four typed array readers into a FunctionalUDFAReader,
            /// then hands it with this dataset to a new UDFAManager. Called from the constructor
            /// after the reader is opened.
            /// </summary>
            private UDFAManager GetUDFAManager()
            {
                var userArrayHandler = new FunctionalUDFAReader(GetUserArrayNames, GetRealUserArray, GetIntegerUserArray, GetCharUserArray, GetLogicalUserArray);
                return new UDFAManager(this, userArrayHandler);
            }

            #endregion UserDataFunctionArrayHelpers

        #endregion IDataReader implementation
    }
}
