/*
 * Reads a results save file through the one static reader in SinapsXManager. Every direct use of
 * that reader here happens under the static saveLock, right after SinapsXManager.TryReopen with
 * this instance's Pathname, so several SaveFile objects can share it: whichever instance reads
 * next first switches the reader to its own file. The constructor reads the unit system from the
 * file and builds a UDFAManager. Its user-array reads come back through the private methods here
 * and follow the same lock-and-reopen steps. Results are returned as DataArray objects or plain
 * lists tagged with this dataset and an ItemIdentifier.
 */
using CRlog4net;
using OpenTDv63.Dimension;
using OpenTDv63.Results;
using OpenTDv63.Logging;
using OpenTDv63.Results.Utility;
using OpenTDv63.Utility;
using SinapsXNet;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace OpenTDv63.Results.Dataset
{
    public class SaveFile : RecordFocusedDataset, IDataset, IDisposable
    {
        private static readonly ICRLogger log = LoggerFactory.GetLogger(typeof(SaveFile).ToString());
        /// <summary>
        /// Static, so one lock covers every SaveFile instance. The reader it guards is a single
        /// static object, and a reopen and the read after it must not be split by another
        /// instance's reopen.
        /// </summary>
        private static readonly object saveLock = new object();
        private bool disposedValue;

        /// <summary>
        /// Full path handed to the reader on every reopen; Source keeps only its end, from
        /// FileUtility.GetEndOfPath.
        /// </summary>
        public string Pathname { get; private set; }

        public SaveFile(string pathToSave)
        {
            log.LogVerbose($"Constructing SaveFile for '{pathToSave}'...");

            this.Pathname = pathToSave;
            this.Source = FileUtility.GetEndOfPath(this.Pathname);

            // SetUnitsFromDisk takes saveLock again, which a C# lock allows on the same thread. It
            // also reopens this path, so a path the reader cannot open throws OpenTDException from
            // this constructor.
            lock (saveLock)
            {
                this.UDFAManager = this.GetUDFAManager();
                this.Units = new UnitsData();
                this.SetUnitsFromDisk();
            }

            log.LogVerbose($"Constructed SaveFile for '{pathToSave}'");
        }

        public override DataArrayCollection GetData(DataItemIdentifierCollection dataItems)
        {
            log.LogVerbose($"Calling GetData for '{dataItems}'");

            // The lock is held across the whole inherited call, so no other thread can switch the
            // shared reader to another file between its reads. If the base calls back into locked
            // members of this class, the same thread re-enters saveLock.
            lock (saveLock)
            {
                return base.GetData(dataItems);
            }
        }

        public override List<List<string>> GetUdcaData(DataItemIdentifierCollection dataItems)
        {
            lock (saveLock)
            {
                // Character UDFA data is read through UDFAManager, whose file reads use the locked
                // private methods below.
                return this.UDFAManager.GetCharUdcaData(dataItems);
            }
        }

        public override DataArray GetDataAtRecord(DataSubtype subtype, long recordNum)
        {
            long nwords;
            double[] values;

            // UDFA subtypes are read through UDFAManager. Register subtypes go to
            // GetRegisterDataAtRecord, which takes its own lock. All others are read from the
            // record by SindaDesignator.
            if (subtype.IsUDFA)
            {
                lock (saveLock)
                {
                    values = this.UDFAManager.GetAsDoubles(subtype, recordNum);
                }

                nwords = values.Length;
            }
            else
            {
                if (subtype.DataType == DataTypes.REGISTER)
                {
                    return this.GetRegisterDataAtRecord(recordNum, subtype);
                }

                lock (saveLock)
                {
                    SinapsXManager.TryReopen(this.Pathname);
                    // getAllAtRecord gives the word count and getXArray then fetches the array.
                    // Both run inside one lock, so no other call on the reader can come between
                    // them.
                    nwords = SinapsXManager.Reader.getAllAtRecord(subtype.SindaDesignator, recordNum);
                    values = SinapsXManager.Reader.getXArray();
                }
            }

            // Catch no data cases and return object with no data
            if (nwords < 1 || values == null || values.Length == 0)
                return new DataArray()
                {
                    Subtype = subtype,
                    SourceDataset = this,
                    SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1L, recordNum, string.Empty)
                };

            // Reached only when at least one word and a non-empty array came back; the empty case
            // above returns a DataArray with no values but the same source tags. In these
            // identifiers the fourth argument carries the record number and the third is -1, the
            // reverse of the constraint and reliability calls below.
            return new DataArray(subtype, new List<double>(values), this.Units)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1L, recordNum, string.Empty)
            };
        }

        public override DataArray GetRegisterDataAtRecord(long recordNum, DataSubtype subtype = null, UnitsData units = null)
        {
            if (subtype == null)
            {
                // With no subtype given the result is tagged DIMENSIONLESS, and with no units
                // given this file's units are used.
                subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);
            }

            if (units == null)
            {
                units = this.Units;
            }

            var values = new List<double>();
            var xtitles = new StringCollection();

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // The reader fills xtitles and values in place; the titles are not used after this
                // call, and values are copied into the result.
                SinapsXManager.Reader.get_registerDataAtRecord(this.Pathname, "PC", recordNum, xtitles, values);
            }

            return new DataArray(subtype, new List<double>(values), units)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1L, recordNum, string.Empty)
            };
        }

        public override List<string> GetUdcaDataAtRecord(DataSubtype subtype, long recordNum)
        {
            List<string> values;

            // Only a UDFA subtype whose value type is STRING is accepted; anything else throws
            // rather than returning an empty list.
            if (subtype.IsUDFA && subtype.ValueType == DataSubtype.ValueTypes.STRING)
            {
                lock (saveLock)
                {
                    values = this.UDFAManager.GetCharacterData(subtype.SindaDesignator, recordNum);
                }
            }
            else
            {
                throw new OpenTDException("GetUdcaDataAtRecord requires a UDFA subtype of value type string");
            }

            return values;
        }

        public override DataArray GetConstraintData(long constraintNumber, DataSubtype subtype = null, UnitsData units = null)
        {
            if (units == null)
            {
                units = this.Units;
            }

            double[] values;
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // The same reader call serves constraints and reliabilities, chosen by the second
                // argument. The subtype is passed on as given, so it may be null in the result.
                values = SinapsXManager.Reader.getTimeDataFor(string.Empty, "Constraint", constraintNumber);
            }

            // A null or empty array throws here, unlike GetDataAtRecord, which returns an empty
            // DataArray.
            if (values is null || values.Length == 0)
            {
                throw new OpenTDException($"There was a problem getting data for constraint number {constraintNumber} from '{this.Pathname}'.");
            }

            return new DataArray(subtype, new List<double>(values), units)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier(ItemIdentifier.Types.CONSTRAINT, string.Empty, constraintNumber, -1L, string.Empty)
            };
        }

        public override DataArray GetReliabilityData(long reliabilityNumber, DataSubtype subtype = null, UnitsData units = null)
        {
            if (units == null)
            {
                units = this.Units;
            }

            double[] values;
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // Differs from GetConstraintData only in the kind name passed to the reader and
                // the RELIABILITY identifier.
                values = SinapsXManager.Reader.getTimeDataFor(string.Empty, "Reliability", reliabilityNumber);
            }

            if (values == null || values.Length == 0)
            {
                throw new OpenTDException($"There was a problem getting data for reliability number {reliabilityNumber} from '{this.Pathname}'.");
            }

            return new DataArray(subtype, new List<double>(values), units)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier(ItemIdentifier.Types.RELIABILITY, string.Empty, reliabilityNumber, -1L, string.Empty)
            };
        }

        public override long GetInternalIndex(DataTypes dataType, string submodel, long id)
        {
            /* DocRef: PlottingCookbook, Section 2.2, nctrans() description after item 3 shows to decrement by 1: the array starts at 0
            */
            long index = -1;
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // Each case calls the reader's translation routine for that item kind. OTHER
                // returns the id unchanged with no decrement, and an unknown type throws, which
                // releases the lock as it leaves.
                switch (dataType)
                {
                    case DataTypes.CONDUCTOR:
                        index = SinapsXManager.Reader.condtrn(submodel, id);
                        break;
                    case DataTypes.FTIE:
                        index = SinapsXManager.Reader.ftietrn(submodel, id);
                        break;
                    case DataTypes.IFACE:
                        index = SinapsXManager.Reader.ifacetrn(submodel, id);
                        break;
                    case DataTypes.LUMP:
                        index = SinapsXManager.Reader.lmptrn(submodel, id);
                        break;
                    case DataTypes.NODE:
                        index = SinapsXManager.Reader.nodtrn(submodel, id);
                        break;
                    case DataTypes.PATH:
                        index = SinapsXManager.Reader.pthtrn(submodel, id);
                        break;
                    case DataTypes.TIE:
                        index = SinapsXManager.Reader.tietrn(submodel, id);
                        break;
                    case DataTypes.OTHER:
                        return id;
                    default:
                        throw new OpenTDException($"Unknown datatype: '{ dataType }'.");
                }
            }
            // Worked example: a reader result of 5 becomes 4, and a result of 0 becomes -1.
            index -= 1L;

            return index;
        }

        public override List<long> GetRecordNumbers()
        {
            lock (saveLock)
            {
                // Forces a reopen even when this same unchanged file is already open, so the
                // record list is read after a fresh open.
                SinapsXManager.TryReopen(this.Pathname, true);
                var result = SinapsXManager.Reader.getIntYArray();

                // A lone 0 is taken as no records, so [0] becomes an empty list; a longer list is
                // returned whole even if it starts with 0.
                if (result.Count() == 1 && result.First() == 0)
                {
                    return new List<long>();
                }

                return new List<long>(result);
            }
        }

        public override DataArray GetTimes()
        {
            double[] result;

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                result = SinapsXManager.Reader.getDoubleTime();
            }

            if (result is null || result.Length == 0)
            {
                throw new OpenTDException($"There was a problem getting time data from '{this.Pathname}'.");
            }

            // Tagged TIMEN both as the subtype and as the source item, in this file's units.
            return new DataArray(
                subtype: StandardDataSubtypes.TIMEN,
                values: new List<double>(result),
                units: this.Units)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier("TIMEN")
            };
        }


        public override List<string> GetThermalSubmodels()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<StringCollection, string>(SinapsXManager.Reader.getThermalModels());
            }
        }

        public override List<long> GetNodeIds(string submodel)
        {
            // The item lists below first check for any submodel of the matching kind, thermal here
            // and for conductors, fluid for lumps, paths, ties, ftie and iface.
            // GetThermalSubmodels locks and reopens on its own before the lock is taken again. The
            // submodel name itself is not checked against that list.
            if (this.GetThermalSubmodels().Count < 1)
            {
                return (new List<long>());
            }

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<long[], long>(SinapsXManager.Reader.nodesIn(submodel));
            }
        }

        public override List<string> GetRecordNames()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return SinapsXManager.Reader.GetRecordNames();
            }
        }

        public override List<DataSubtype> GetUdfasAtRecord(long recordNum)
        {
            lock (saveLock)
            {
                return
                    this.UDFAManager.GetDescriptorsAtRecord(recordNum)
                    .Select(d => d.Subtype)
                    .ToList();
            }
        }

        public override long GetNsol(long recordNum)
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // The record-level counts pass both the path and the record number to the reader.
                return SinapsXManager.Reader.get_nsol(this.Pathname, recordNum);
            }
        }

        public override long GetNpcsrec(long recordNum)
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return SinapsXManager.Reader.get_npcsrec(this.Pathname, recordNum);
            }
        }

        public override Dimensional<StefanBoltzmann> GetSigma()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // The reader's constant is wrapped with this file's units, so it is taken to be in
                // the unit system read from the file or in the fallback chosen by
                // SetUnitsFromDisk.
                return new Dimensional<StefanBoltzmann>(SinapsXManager.Reader.sigma, this.Units);
            }
        }

        public override Dimensional<Temp> GetAbszro()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return new Dimensional<Temp>(SinapsXManager.Reader.abszro, this.Units);
            }
        }

        public override Dimensional<Pressure> GetPatmos()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return new Dimensional<Pressure>(SinapsXManager.Reader.patmos, this.Units);
            }
        }

        public override List<long> GetLoopctData()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);

                var data = new List<long>();
                // The reader fills data and returns a count; a count below 1 throws, so an empty
                // list is never returned.
                if (SinapsXManager.Reader.get_getLoopctData(this.Pathname, data) < 1)
                    throw new OpenTDException($"Problem getting Loopct from '{this.Pathname}'.");

                return data;
            }
        }

        public override List<long> GetLoopcoData()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);

                var data = new List<long>();
                if (SinapsXManager.Reader.get_getLoopcoData(this.Pathname, data) < 1)
                    throw new OpenTDException($"Problem getting Loopco from '{this.Pathname}'.");

                return data;
            }
        }

        public override long GetNamedInt(string name)
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return SinapsXManager.Reader.getNamedInt(name);
            }
        }

        public override List<long> GetNamedIntArray(string name)
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // The reader's array is copied into a new list.
                return new List<long>(SinapsXManager.Reader.getNamedArray(name));
            }
        }

        public override List<string> GetFluidSubmodels()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<StringCollection, string>(SinapsXManager.Reader.getFluidModels());
            }
        }

        public override List<string> GetRegisterNames()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<StringCollection, string>(SinapsXManager.Reader.getRegisterNames());
            }
        }

        public override List<long> GetLumpIds(string submodel)
        {
            if (this.GetFluidSubmodels().Count < 1)
            {
                return (new List<long>());
            }

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<long[], long>(SinapsXManager.Reader.lumpsIn(submodel));
            }
        }

        public override List<long> GetPathIds(string submodel)
        {
            if (this.GetFluidSubmodels().Count < 1)
            {
                return (new List<long>());
            }

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<long[], long>(SinapsXManager.Reader.pathsIn(submodel));
            }
        }

        public override List<long> GetTieIds(string submodel)
        {
            if (this.GetFluidSubmodels().Count < 1)
            {
                return (new List<long>());
            }

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<long[], long>(SinapsXManager.Reader.tiesIn(submodel));
            }
        }

        public override List<long> GetFtieIds(string submodel)
        {
            if (this.GetFluidSubmodels().Count < 1)
            {
                return (new List<long>());
            }

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<long[], long>(SinapsXManager.Reader.ftiesIn(submodel));
            }
        }

        public override List<long> GetIfaceIds(string submodel)
        {
            if (this.GetFluidSubmodels().Count < 1)
            {
                return (new List<long>());
            }

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<long[], long>(SinapsXManager.Reader.ifacesIn(submodel));
            }
        }

        public override List<long> GetConductorIds(string submodel)
        {
            if (this.GetThermalSubmodels().Count < 1)
            {
                return (new List<long>());
            }

            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return this.Relay<long[], long>(SinapsXManager.Reader.conductorsIn(submodel));
            }
        }

        // DocRef:  PlottingCookbook, ntdunits()
        private void SetUnitsFromDisk()
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                if (this.Units is null)
                {
                    this.Units = new UnitsData();
                }

                // TryReopen above sits outside the try, so a file that cannot be opened still
                // throws. Only a failure while applying the two ntdunits values falls back to a
                // new UnitsData built from WorkingUnits.
                try
                {
                    this.Units.SetFromDataset(SinapsXManager.Reader.ntdunits, SinapsXManager.Reader.ntdunits2);
                }
                catch
                {
                    this.Units = new UnitsData(OpenTDv63.Units.WorkingUnits);
                }
            }
        }

        public void Close()
        {
            lock (saveLock)
            {
                log.LogVerbose($"Calling Close on '{this.Pathname}'");
                // Reopening first makes sure the file being closed is this instance's path, not
                // whatever another instance opened last.
                SinapsXManager.TryReopen(this.Pathname);
                SinapsXManager.Reader.closeSaveFile();
            }
        }

        // DocRef:  XLPU, UserArrayNr
        private bool GetUserArrayNames(
            long recordNum,
            List<string> realNames, List<long> realSizes, List<long> realTypes,
            List<string> intNames, List<long> intSizes, List<long> intTypes,
            List<string> charNames, List<long> charSizes, List<long> charTypes, List<long> charStrLen,
            List<string> logicalNames, List<long> logicalSizes, List<long> logicalTypes
            )
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // The reader fills the thirteen lists in place: names, sizes and types for real,
                // integer, character and logical arrays, plus string lengths for character arrays.
                // Its bool result is returned unchanged.
                return SinapsXManager.Reader.GetUserArrayNames(
                    recordNum,
                    realNames, realSizes, realTypes,
                    intNames, intSizes, intTypes,
                    charNames, charSizes, charTypes, charStrLen,
                    logicalNames, logicalSizes, logicalTypes
                );
            }
        }

        // DocRef:  XLPU, UserArray(), "true" overload
        private double[] GetRealUserArray(long recordNum, string name)
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // Each value kind has its own reader call, looked up by record number and array
                // name.
                return SinapsXManager.Reader.getUserArray(recordNum, name);
            }
        }

        // DocRef:  XLPU, UserArray(), "true" overload
        private long[] GetIntegerUserArray(long recordNum, string name)
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                return SinapsXManager.Reader.getIntUserArray(recordNum, name);
            }
        }

        // DocRef:  XLPU, UserArray(), "true" overload
        private string[] GetCharUserArray(long recordNum, string name)
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                var tempChars = SinapsXManager.Reader.getCharUserArray(recordNum, name);
                // The reader's collection is copied into a new string array of the same count.
                var values = new string[tempChars.Count];
                tempChars.CopyTo(values, 0);
                return values;
            }
        }

        // DocRef:  XLPU, UserArray(), "true" overload
        private bool[] GetLogicalUserArray(long recordNum, string name)
        {
            lock (saveLock)
            {
                SinapsXManager.TryReopen(this.Pathname);
                // Logical entries arrive as numbers, and any nonzero value maps to true, so [0, 1,
                // -1] gives [false, true, true].
                return SinapsXManager.Reader.getLogicalUserArray(recordNum, name).Select(x => (x != 0) ? true : false).ToArray();
            }
        }

        private UDFAManager GetUDFAManager()
        {
            // The five private methods above are handed over as delegates. Each locks saveLock and
            // reopens this path before using the reader, so UDFA reads follow the same steps as
            // the rest of this class.
            var udfaReader = new FunctionalUDFAReader(this.GetUserArrayNames, this.GetRealUserArray, this.GetIntegerUserArray, this.GetCharUserArray, this.GetLogicalUserArray);
            return new UDFAManager(this, udfaReader);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only records that Dispose ran; disposing is not consulted, and a second call changes
            // nothing.
            if (!this.disposedValue)
            {
                this.disposedValue = true;
            }
        }

        ~SaveFile()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // SuppressFinalize stops the finalizer from running again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
