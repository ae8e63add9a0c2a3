/*
 * Reads a delimited text file (comma or tab by default) and serves it through the SimpleDataset
 * queries. The first line names the items, the second gives units expressions, and each later line
 * holds one record of numbers. Each column becomes one DataArray in the values collection, kept in
 * file column order. Every query first calls ReadData, which parses on first use and again when
 * the file watcher reports a change, the units change or a read is forced. Between parses the
 * cached columns and numRecords are reused, and queries for data a spreadsheet lacks throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using OpenTDv63.Utility;
using System.IO;

namespace OpenTDv63.Results.Dataset
{
    public class SpreadsheetDataFile : SimpleDataset
    {
        /// <summary>
        /// CheckDelimiters rejects these characters before each parse; Delimiters may not contain
        /// any of them.
        /// </summary>
        public readonly char[] DisallowedDelimiters = new char[] {'/', '-', '(', ')', '^', ' '};

        #region Constructor
        /// <summary>
        /// Throws at once if the file is missing. Nothing is parsed here: mustRead makes the first
        /// query do the read. Source is the last part of the path and also serves as the suggested
        /// name.
        /// </summary>
        public SpreadsheetDataFile(string pathname)
        {
            Pathname = pathname;
            Source = FileUtility.GetEndOfPath(Pathname);
            Units = new OpenTDv63.UnitsData(OpenTDv63.Units.WorkingUnits);
            Delimiters = new char[] { ',', '\t'};

            if (!File.Exists(Pathname))
            {
                throw new OpenTDException("Could not find '" + Pathname + "'.");
            }

            fileWatcher = new Results.Utility.FileWatcher(Pathname);
            mustRead = true;
            numRecords = 0;
        }
        #endregion       
        #region Pathname
        public string Pathname { get; private set; }
        #endregion
        #region Delimiters
        /// <summary>
        /// Each character is a separator on its own. A new value is applied only at the next parse,
        /// and setting this property alone does not trigger one.
        /// </summary>
        public char[] Delimiters { get; set; }
        #endregion
        #region DataItems
        private DataItemIdentifierCollection dataItems { get; set; }
        #endregion
        #region SpreadsheetDataFile
        private DataArrayCollection values { get; set; }
        /// <summary>
        /// Count of data rows from the last parse; every column holds exactly this many values.
        /// </summary>
        private int numRecords { get; set; }
        /// <summary>
        /// Builds a NaN list as long as the columns, so the result for missing time or register
        /// data has the same length as real columns.
        /// </summary>
        private List<double> GetNaNArray()
        {
            List<double> returnVar = new List<double>();
            for (int i = 0; i < numRecords; i++)
            {
                returnVar.Add(double.NaN);
            }
            return returnVar;
        }
        #endregion
        #region fileWatcher
        private Results.Utility.FileWatcher fileWatcher { get; set; }
        #endregion
        #region mustRead
        /// <summary>
        /// Set by the constructor so the first query parses even though the watcher has seen no
        /// change; cleared only after a successful parse.
        /// </summary>
        private bool mustRead { get; set; }
        #endregion

        #region Implemented Abstract Methods

        /// <summary>
        /// Returns a new collection of the cached columns. With includeXDataAsFirstArray false, the
        /// first file column is removed, whatever item it holds.
        /// </summary>
        public override DataArrayCollection GetAllData(bool includeXDataAsFirstArray = true)
        {
            ReadData();
            if (includeXDataAsFirstArray)
            {
                return new DataArrayCollection(values);
            }
            else
            {
                var dac = new DataArrayCollection(values);
                if (dac.Count > 0)
                {
                    dac.RemoveAt(0);
                }
                return dac;
            }
        }

        public override List<long> GetConductorIds(string submodel)
        {
            ReadData();
            // Each Get...Ids method keeps the columns of one DataType in the given submodel and
            // returns their ids in ascending order, one entry per column. An item with two subtype
            // columns, for example T and Q of node 7, therefore yields its id twice.
            return values.Where(array => array.Subtype.DataType == DataTypes.CONDUCTOR && array.SourceItem.Submodel == submodel).OrderBy(array => array.SourceItem.Id).Select(array => array.SourceItem.Id).ToList();
        }

        public override List<string> GetFluidSubmodels()
        {
            ReadData();
            // Blank submodel names are skipped. Distinct keeps the first of each name, so the
            // sorted order survives.
            return values.Where(array => array.Subtype.DataTypeFamily == DataTypeFamilies.FLUID && array.SourceItem.Submodel != "").OrderBy(array => array.SourceItem.Submodel).Select(array => array.SourceItem.Submodel).Distinct().ToList();
        }

        public override List<long> GetFtieIds(string submodel)
        {
            ReadData();
            return values.Where(array => array.Subtype.DataType == DataTypes.FTIE && array.SourceItem.Submodel == submodel).OrderBy(array => array.SourceItem.Id).Select(array => array.SourceItem.Id).ToList();
        }

        public override List<long> GetIfaceIds(string submodel)
        {
            ReadData();
            return values.Where(array => array.Subtype.DataType == DataTypes.IFACE && array.SourceItem.Submodel == submodel).OrderBy(array => array.SourceItem.Id).Select(array => array.SourceItem.Id).ToList();
        }

        public override List<long> GetLumpIds(string submodel)
        {
            ReadData();
            return values.Where(array => array.Subtype.DataType == DataTypes.LUMP && array.SourceItem.Submodel == submodel).OrderBy(array => array.SourceItem.Id).Select(array => array.SourceItem.Id).ToList();
        }

        public override List<long> GetNodeIds(string submodel)
        {
            ReadData();
            return values.Where(array => array.Subtype.DataType == DataTypes.NODE && array.SourceItem.Submodel == submodel).OrderBy(array => array.SourceItem.Id).Select(array => array.SourceItem.Id).ToList();
        }

        public override List<long> GetPathIds(string submodel)
        {
            ReadData();
            return values.Where(array => array.Subtype.DataType == DataTypes.PATH && array.SourceItem.Submodel == submodel).OrderBy(array => array.SourceItem.Id).Select(array => array.SourceItem.Id).ToList();
        }

        public override List<long> GetRecordNumbers()
        {
            // Records are numbered by row position, 0 to numRecords - 1, starting at the first
            // data row.
            ReadData();
            List<long> returnVar = new List<long>();
            for (int i = 0; i < numRecords; i++)
            {
                returnVar.Add(i);
            }
            return returnVar;
        }

        public override List<string> GetThermalSubmodels()
        {
            ReadData();
            return values.Where(array => array.Subtype.DataTypeFamily == DataTypeFamilies.THERMAL && array.SourceItem.Submodel != "").OrderBy(array => array.SourceItem.Submodel).Select(array => array.SourceItem.Submodel).Distinct().ToList();
        }

        public override List<long> GetTieIds(string submodel)
        {
            ReadData();
            return values.Where(array => array.Subtype.DataType == DataTypes.TIE && array.SourceItem.Submodel == submodel).OrderBy(array => array.SourceItem.Id).Select(array => array.SourceItem.Id).ToList();
        }

        public override DataArray GetTimes()
        {
            ReadData();
            // The first TIMEN column is copied; headers "time" or "TIMEN" in any letter case map
            // to it. Without one, a TIMEN array of NaN in dataset units is returned.
            var times = values.Where(array => array.Subtype.StandardDataSubtype == StandardDataSubtypes.TIMEN);
            if (times.Count() > 0)
            {
                return new DataArray(times.First());
            }
            else
            {
                return new DataArray(StandardDataSubtypes.TIMEN, GetNaNArray(), Units, new ItemIdentifier("TIMEN")) { SourceDataset = this};
            }
        }

        public override List<string> GetRegisterNames()
        {
            ReadData();
            // Sorted by name with TIMEN left out, matching the order of values returned by
            // GetRegisterDataAtRecord.
            return values.Where(array => array.SourceItem.Type == ItemIdentifier.Types.REGISTER && array.SourceItem.RegisterName != "TIMEN").OrderBy(array => array.SourceItem.RegisterName).Select(array => array.SourceItem.RegisterName).ToList();
        }

        public override DataArray GetRegisterData(string registerName, DataSubtype subtype = null, OpenTDv63.UnitsData units = null)
        {
            ReadData();
            var regDatas = values.Where(array => array.SourceItem.Type == ItemIdentifier.Types.REGISTER && array.SourceItem.RegisterName == registerName);
            if (regDatas.Count() > 0)
            {
                var regData = regDatas.First();
                // With neither argument given, the stored column is copied as it is.
                if (subtype == null && units == null)
                {
                    return new DataArray(regData) {SourceDataset = this};
                }
                if (subtype == null)
                {
                    subtype = regData.Subtype;
                }
                if (units == null)
                {
                    units = Units;
                }
                // A register may take a new subtype only when it is stored as DIMENSIONLESS or the
                // subtype stays the same. A stored DIMENSIONLESS column can be read as a
                // temperature, but a stored temperature cannot be read as a pressure.
                if (regData.Subtype != StandardDataSubtypes.DIMENSIONLESS && subtype != regData.Subtype)
                {
                    throw new OpenTDException(string.Format("Cannot cast register '{0}' from subtype '{1}' to '{2}'. Can only cast from DIMENSIONLESS.", registerName, regData.Subtype, subtype));
                }
                // Values are taken in SI and wrapped with the chosen subtype and units.
                return new DataArray(subtype, regData.GetValues(OpenTDv63.Units.SI), units, new ItemIdentifier(registerName)) { SourceDataset = this };
            }
            else
            {
                // An unknown register name gives a DIMENSIONLESS NaN array of numRecords values,
                // not an error.
                return new DataArray(StandardDataSubtypes.DIMENSIONLESS, GetNaNArray(), Units, new ItemIdentifier(registerName)) { SourceDataset = this };
            }
        }

        public override DataArray GetRegisterDataAtRecord(long recordNum, DataSubtype subtype = null, UnitsData units = null)
        {
            ReadData();
            // A record past the last row gives an empty array; with 5 rows, recordNum 5 or more
            // takes this branch.
            if (recordNum > numRecords - 1)
            {
                return new DataArray(subtype, new List<double>(), Units) { SourceDataset = this };
            }
            // Takes one value per register column at that row, in register-name order, so index k
            // matches the k-th name from GetRegisterNames.
            var data = values.Where(array => array.SourceItem.Type == ItemIdentifier.Types.REGISTER && array.SourceItem.RegisterName != "TIMEN").OrderBy(array => array.SourceItem.RegisterName).Select(array => array[(int)recordNum]);
            if (subtype == null)
            {
                subtype = StandardDataSubtypes.DIMENSIONLESS;
            }
            if (units == null)
            {
                units = Units;
            }
            return new DataArray(subtype, new List<double>(data), units, null) { SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, "", -1, recordNum, string.Empty) };

        }

        public override List<string> GetUdcaDataAtRecord(DataSubtype subtype, long recordNum)
        {
            // Throws on every call, whatever the arguments.
            throw new OpenTDException("UDFAs are not supported by SpreadsheetDataFile");
        }

        public override DataArray GetDataAtRecord(DataSubtype subtype, long recordNum)
        {
            ReadData();
            // Out-of-range records and UDFA subtypes give an empty array instead of an error.
            if (recordNum > numRecords - 1 || subtype.IsUDFA)
            {
                return new DataArray(subtype, new List<double>(), Units);
            }
            // Result has one slot per column of the subtype's DataType, sorted by submodel then
            // id, so its indices match GetInternalIndex. Columns of another subtype give NaN: with
            // NODE columns MAIN.T1 then MAIN.Q1 in the file, asking for the temperature subtype
            // gives [T1 value, NaN].
            var array = _getAllOfType(subtype.DataType);
            // This local list hides the values field for the rest of the method.
            var values = new List<double>();
            foreach (var item in array)
            {
                if (item.Subtype == subtype)
                {
                    values.Add(item[(int)recordNum]);
                }
                else
                {
                    values.Add(double.NaN);
                }
            }
            return new DataArray(subtype, new List<double>(values), OpenTDv63.Units.WorkingUnits) { SourceDataset = this };
        }

        public override long GetInternalIndex(DataTypes dataType, string submodel, long id)
        {
            ReadData();
            // Searches the same submodel-then-id order used by GetDataAtRecord and returns the
            // first position whose submodel and id match, or -1. When an item has several subtype
            // columns, the first in file order is found.
            var array = _getAllOfType(dataType);
            for (int i = 0; i < array.Count; i++)
            {
                if (array[i].SourceItem.Submodel == submodel && array[i].SourceItem.Id == id)
                {
                    return i;
                }
            }
            return -1;
        }

        private List<DataArray> _getAllOfType(DataTypes dataType)
        {
            ReadData();
            // OrderBy and ThenBy keep the file column order among columns with equal submodel and
            // id.
            return values.Where(array => array.Subtype.DataType == dataType).OrderBy(array => array.SourceItem.Submodel).ThenBy(array => array.SourceItem.Id).ToList();
        }

        #endregion

        #region ReadData
        private void ReadData(bool forceRead = false)
        {
            // Any one of the four conditions triggers a full parse that replaces dataItems, values
            // and numRecords.
            if (fileWatcher.FileChanged || UnitsChangedSinceLastRead() || forceRead || mustRead)
            {
                if (!File.Exists(Pathname))
                {
                    throw new OpenTDException("Could not find '" + Pathname + "'.");
                }

                CheckDelimiters();

                try
                {
                    // FileShare.ReadWrite lets the file be opened while another process still has
                    // it open for writing.
                    using (var inputStream = new FileStream(Pathname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (var file = new StreamReader(inputStream))
                        {
                            _readData(file);
                        }
                    }
                    // The watcher is reset and mustRead cleared only after _readData completes. If
                    // parsing throws, neither happens. values is replaced only at the end of a
                    // parse, but dataItems and numRecords may already hold the failed parse's
                    // state.
                    fileWatcher.Reset();
                    mustRead = false;
                }
                catch (Exception e)
                {
                    // Every failure, including OpenTDExceptions thrown by _readData, is rewrapped
                    // with the path added to its message.
                    throw new OpenTDException("Problem reading '" + Pathname + "': " + e.Message, e);
                }
            }
        }

        private void CheckDelimiters()
        {
            if (Delimiters == null)
            {
                throw new OpenTDException("Delimiters list cannot be null.");
            }
            // For example, Delimiters {',', ' '} intersects to {' '}, so the message names ' ' and
            // then lists all six disallowed characters.
            IEnumerable<char> disallowedFound = Delimiters.Intersect(DisallowedDelimiters);
            if (disallowedFound.Count() > 0)
            {
                string message = "Cannot use the following delimiters: ";
                foreach (var item in disallowedFound)
                {
                    message += string.Format("'{0}', ", item);
                }
                // Remove(Count - 2) cuts the trailing ", " left by the loop.
                message = message.Remove(message.Count() - 2);
                message += ". To control what delimiters are used, update the Delimiters array. ";
                message += "There are " + DisallowedDelimiters.Count() + " disallowed delimiters: ";
                foreach (var item in DisallowedDelimiters)
                {
                    message += string.Format("'{0}', ", item);
                }
                message = message.Remove(message.Count() - 2);
                message += ".";
                throw new OpenTDException(message);
            }
        }

        private List<string> _splitLine(string line)
        {
            // Splitting on single characters keeps empty fields, so "1,,3" gives three fields with
            // an empty middle one.
            var returnVar = new List<string>(line.Split(Delimiters));
            _removeEmptyFinal(returnVar);
            return returnVar;
        }

        /// <summary>
        /// Only one trailing blank field is dropped: "1,2," becomes two fields and "1,2,," becomes
        /// three. A data row whose last column is empty therefore comes out one field short.
        /// </summary>
        private void _removeEmptyFinal(List<string> items)
        {
            if (items.Count > 0)
            {
                if (string.IsNullOrWhiteSpace(items[items.Count - 1]))
                {
                    items.RemoveAt(items.Count - 1);
                }
            }
        }

        private void _readData(StreamReader file)
        {
            string line = file.ReadLine();
            // A missing or blank first line stops the parse.
            if (string.IsNullOrWhiteSpace(line))
            {
                throw new OpenTDException("First line of file must contain item names.");
            }
            List<string> firstLine = _splitLine(line);
            dataItems = new DataItemIdentifierCollection();
            foreach (var item in firstLine)
            {
                DataItemIdentifier id;
                if (item.Equals("time", StringComparison.OrdinalIgnoreCase) || item.Equals("TIMEN", StringComparison.OrdinalIgnoreCase))
                {
                    id = new DataItemIdentifier("TIMEN");
                }
                else
                {
                    id = new DataItemIdentifier(item);
                    // Register columns are given the DIMENSIONLESS subtype, which GetRegisterData
                    // may later recast.
                    if (id.ItemIdentifier.Type == ItemIdentifier.Types.REGISTER)
                    {
                        id = new DataItemIdentifier(id.ItemIdentifier, StandardDataSubtypes.DIMENSIONLESS);
                    }
                }
                dataItems.Add(id);
            }

            line = file.ReadLine();
            var unitsData = new List<UnitsData>();
            // Units expressions are parsed per column, and a blank entry takes the dataset's
            // Units.
            foreach (var item in _splitLine(line))
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    unitsData.Add(Units);
                }
                else
                {
                    unitsData.Add(new UnitsData(item));
                }
            }

            if (unitsData.Count > 0 && unitsData[unitsData.Count - 1] == null)
            {
                unitsData.RemoveAt(unitsData.Count - 1);
            }
            // Fewer units than names is allowed: with names a,b,c and units "K,W", column c gets
            // the dataset Units. More units than names throws.
            if (dataItems.Count > unitsData.Count)
            {
                int missingUnits = dataItems.Count - unitsData.Count;
                for (int i = 0; i < missingUnits; i++)
                {
                    unitsData.Add(Units);
                }
            }
            else if (unitsData.Count > dataItems.Count)
            {
                throw new OpenTDException(string.Format("First line contains {0} names. Second line contains {1} units expressions. Number of units expressions should be equal to or less than the number of names.", dataItems.Count, unitsData.Count));
            }

            var valuesArrays = new List<List<double>>();
            for (int i = 0; i < dataItems.Count; i++)
            {
                valuesArrays.Add(new List<double>());
            }

            numRecords = 0;
            // Every remaining line is a record, including blank ones. A blank line splits to zero
            // fields and so fails the count check.
            while ((line = file.ReadLine()) != null)
            {
                var separated = _splitLine(line);
                // After the trailing blank is dropped, each row must have exactly as many fields
                // as there are names.
                if (separated.Count != dataItems.Count)
                {
                    throw new OpenTDException(string.Format("Wrong number of items in line: '{0}'. Expected {1} but found {2}.", line, dataItems.Count, separated.Count));
                }
                else
                {
                    double parsed;
                    for (int i = 0; i < separated.Count; i++)
                    {
                        // Parsing uses the invariant culture, so a point is the decimal separator
                        // whatever the machine's locale.
                        if (!double.TryParse(separated[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsed))
                        {
                            // A whitespace field becomes NaN; any other text that will not parse
                            // ends the parse.
                            if (string.IsNullOrWhiteSpace(separated[i]))
                            {
                                parsed = double.NaN;
                            }
                            else
                            {
                                throw new OpenTDException("Could not parse '" + separated[i] + "' as a double.");
                            }
                        }
                        valuesArrays[i].Add(parsed);
                    }
                }
                // Each accepted row adds one value to every column, keeping all columns as long as
                // numRecords.
                ++numRecords;
            }
            values = new DataArrayCollection();

            for (int i = 0; i < dataItems.Count; i++)
            {
                // Column i pairs the i-th name with the i-th units and the i-th values, preserving
                // file order.
                values.Add(new DataArray(dataItems[i], valuesArrays[i], unitsData[i]) { SourceDataset = this});
            }
        }
        #endregion

        protected override string GetSelfSuggestedName()
        {
            // Returns the file name taken from Pathname in the constructor, or empty.
            if (!string.IsNullOrWhiteSpace(Source))
            {
                return Source;
            }
            return string.Empty;
        }

        #region Implemented Methods

        /// <summary>
        /// From here on, each method throws NotImplementedException on every call.
        /// </summary>
        public override OpenTDv63.Dimension.Dimensional<OpenTDv63.Dimension.Temp> GetAbszro()
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override DataArray GetConstraintData(long constraintNumber, DataSubtype subtype = null, UnitsData units = null)
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override List<long> GetLoopcoData()
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override List<long> GetLoopctData()
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override long GetNamedInt(string name)
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override List<long> GetNamedIntArray(string name)
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override long GetNpcsrec(long recordNum)
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override long GetNsol(long recordNum)
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override OpenTDv63.Dimension.Dimensional<OpenTDv63.Dimension.Pressure> GetPatmos()
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override DataArray GetReliabilityData(long reliabilityNumber, DataSubtype subtype = null, UnitsData units = null)
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override OpenTDv63.Dimension.Dimensional<OpenTDv63.Dimension.StefanBoltzmann> GetSigma()
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override List<string> GetRecordNames()
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        public override List<DataSubtype> GetUdfasAtRecord(long recordNum)
        {
            throw new NotImplementedException("Not supported by SpreadsheetDataFiles.");
        }

        #endregion
    }
}
