/*
 * Defines Exceedance and ExceedancePlot as plain value holders for comparing two datasets, and
 * ConcatenatedDataset, which presents several input datasets as one run. ConcatenatedDataset
 * appends time, constraint, reliability, record name and named-array data from each input in
 * order, and can shift each input's times to follow the previous input. Per-record queries use a
 * map from concatenated record numbers back to an input and its own record number, and that map is
 * built only by GetRecordNumbers. Until GetRecordNumbers has run, the map is null and those
 * queries take their empty-result or exception paths. Scalar constants must agree across all
 * inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Holds one compared point between two datasets. ToString returns only Name, so lists of these
    /// display by name.
    /// </summary>
    public struct Exceedance
    {
        /// <param name="name">Record name, parameter, and value away from expected value.</param>
        /// <param name="timeA">Exceedance time in the given Value A.</param>
        /// <param name="timeB">Exceedance time in the given Value B.</param>
        /// <param name="A">Value A</param>
        /// <param name="B">Value B</param>
        /// <param name="index">The index of the exceedance in a scattor plot with one array along the x axis and other along the y. (position in the vector)</param>
        /// <param name="percentDiff">The difference between the two values compared to Value A.  Positve means B is bigger than A.</param>
        public Exceedance(string name, double timeA, double timeB, double A, double B, int index, double percentDiff)
            : this()
        {
            Name = name;
            TimeA = timeA;
            TimeB = timeB;
            ValueA = A;
            ValueB = B;
            Index = index;
            PercentDifference = percentDiff;
        }

        public string Name;

        /// <summary>
        /// Exceedance time in Value A.
        /// </summary>
        public double TimeA;
        /// <summary>
        /// Exceedance time in Value B.
        /// </summary>
        public double TimeB;
        public double ValueA;
        public double ValueB;
        public int Index;
        public double PercentDifference;

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A Plot2d that shows the difference between two datasets during a suspected exceedance.
    /// </summary>
    public struct ExceedancePlot
    {
        /// <summary>
        /// Calls this() first so every field starts at its default before the assignments.
        /// </summary>
        public ExceedancePlot(DataSubtype subtype, int index, DataItemIdentifier dataItemId, OpenTDv63.Results.Plot.Plot2d plot, double percentDiff)
            : this()
        {
            Subtype = subtype;
            Index = index;
            DataItemId = dataItemId;
            this.Plot = plot;
            PercentDifference = percentDiff;
        }

        public DataSubtype Subtype;

        /// <summary>
        /// The index into the 1-d array when displayed in a scatter plot, one array along the x, and one array along the y.
        /// </summary>
        public int Index;

        public DataItemIdentifier DataItemId;

        public Plot.Plot2d Plot;
        public double PercentDifference;
    }

    public class ConcatenatedDataset : DerivedDataset, IDataset
    {
        /// <summary>
        /// Maps each concatenated record number to its input dataset and that input's own record
        /// number. It is replaced on every GetRecordNumbers call and is null before the first call.
        /// </summary>
        private Dictionary<long, Tuple<Dataset, long>> InputDatasetRecordNumber;

        /// <summary>
        /// Times are shifted by default, so each input's times continue from where the previous
        /// input ended.
        /// </summary>
        public ConcatenatedDataset()
        {
            ShiftTimes = true;
        }

        /// <summary>
        /// Reads every input's times in SI and appends them in input order. With ShiftTimes on,
        /// each later input is offset by the last time collected so far: inputs with times 0, 10
        /// and 0, 5 give 0, 10, 10, 15. The result is in SI whatever units the inputs use.
        /// </summary>
        public override DataArray GetTimes()
        {
            CheckInputDatasets();

            List<double> ans = new List<double>();

            foreach (var dataset in InputDatasets)
            {
                var times = dataset.GetTimes().GetValues(OpenTDv63.Units.SI);

                // The first input is never shifted, because nothing has been collected yet.
                if (ShiftTimes && ans.Count > 0)
                {
                    double lastTime = ans[ans.Count - 1];
                    for (int i = 0; i < times.Count; i++)
                    {
                        times[i] += lastTime;
                    }
                }

                ans.AddRange(times);
            }

            return new DataArray(StandardDataSubtypes.TIMEN, ans, OpenTDv63.Units.SI) { SourceDataset = this, SourceItem = new ItemIdentifier("TIMEN") };
        }

        public bool ShiftTimes { get; set; }

        /// <summary>
        /// Joins the inputs' string forms with " + " and then cuts off the trailing separator.
        /// </summary>
        public override string Source
        {
            get
            {
                var ans = "";
                foreach (var d in InputDatasets)
                {
                    ans += d + " + ";
                }

                ans = ans.Substring(0, ans.Length - 3);

                return ans;
            }
            protected set
            {
                base.Source = value;
            }
        }

        /// <summary>
        /// Asks each input for the constraint series with the given subtype and units, converts
        /// each result to SI, and appends the results in input order. A null subtype defaults to
        /// dimensionless and null units to SI. The combined array is labelled SI whatever units
        /// were passed, and an exception from any input propagates.
        /// </summary>
        public override DataArray GetConstraintData(long constraintNumber, DataSubtype subtype = null, UnitsData units = null)
        {
            CheckInputDatasets();

            if (subtype == null)
                subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);

            if (units == null)
                units = OpenTDv63.Units.SI;

            List<double> vals = new List<double>();

            foreach (var dataset in InputDatasets)
            {
                var data = dataset.GetConstraintData(constraintNumber, subtype, units).GetValues(OpenTDv63.Units.SI);
                vals.AddRange(data);
            }

            return new DataArray(subtype, vals, OpenTDv63.Units.SI) { SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.CONSTRAINT, String.Empty, constraintNumber, -1, String.Empty) };
        }

        /// <summary>
        /// Same pattern as GetConstraintData, applied to reliability series.
        /// </summary>
        public override DataArray GetReliabilityData(long reliabilityNumber, DataSubtype subtype = null, UnitsData units = null)
        {
            CheckInputDatasets();

            if (subtype == null)
                subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);

            if (units == null)
                units = OpenTDv63.Units.SI;

            List<double> vals = new List<double>();

            foreach (var dataset in InputDatasets)
            {
                var data = dataset.GetReliabilityData(reliabilityNumber, subtype, units).GetValues(OpenTDv63.Units.SI);
                vals.AddRange(data);
            }

            return new DataArray(subtype, vals, OpenTDv63.Units.SI) { SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.RELIABILITY, String.Empty, reliabilityNumber, -1, String.Empty) };
        }

        /// <summary>
        /// Forwards to the input that owns the record, using that input's own record number. A
        /// missing map entry or any failure in the input gives an empty DataArray for the record
        /// instead.
        /// </summary>
        public override DataArray GetRegisterDataAtRecord(long recordNum, DataSubtype subtype = null, UnitsData units = null)
        {
            CheckInputDatasets();

            if (subtype == null)
                subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);

            if (units == null)
                units = OpenTDv63.Units.SI;

            try
            {

                var t = InputDatasetRecordNumber[recordNum];

                return t.Item1.GetRegisterDataAtRecord(t.Item2, subtype, units);

            }
            catch
            {
                return new DataArray() { Subtype = subtype, SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1, recordNum, string.Empty) };
            }

        }

        /// <summary>
        /// Routes through the record map like the other per-record queries. Any lookup or input
        /// failure gives an empty list.
        /// </summary>
        public override List<string> GetUdcaDataAtRecord(DataSubtype subtype, long recordNum)
        {
            try
            {
                var t = InputDatasetRecordNumber[recordNum];

                return t.Item1.GetUdcaDataAtRecord(subtype, t.Item2);
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Same routing through the record map as GetRegisterDataAtRecord, with an empty DataArray
        /// on any failure.
        /// </summary>
        public override DataArray GetDataAtRecord(DataSubtype subtype, long recordNum)
        {
            CheckInputDatasets();

            try
            {
                var t = InputDatasetRecordNumber[recordNum];

                return t.Item1.GetDataAtRecord(subtype, t.Item2);
            }
            catch
            {
                return new DataArray() { Subtype = subtype, SourceDataset = this, SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1, recordNum, string.Empty) };
            }
        }

        /// <summary>
        /// Rebuilds the record map and returns the concatenated record numbers in input order. If
        /// an input's smallest record is not above the numbers already issued, all its records are
        /// offset by the largest issued number plus one; otherwise they keep their own numbers.
        /// Example: two inputs with records 1 to 3 give 1, 2, 3, 5, 6, 7 with an offset of 4, and
        /// record 5 maps to the second input's record 1.
        /// </summary>
        public override List<long> GetRecordNumbers()
        {
            CheckInputDatasets();

            InputDatasetRecordNumber = new Dictionary<long, Tuple<Dataset, long>>();
            List<long> recordNums = new List<long>();

            foreach (var dataset in InputDatasets)
            {
                long remap = 0;

                var records = dataset.GetRecordNumbers();

                // An input whose records all lie above those already issued, such as 10 to 12
                // after 1 to 3, keeps its numbers unchanged.
                if (recordNums.Count > 0 && records.Min() <= recordNums.Max())
                    remap = recordNums.Max() + 1;

                foreach (var r in records)
                {
                    // Dictionary.Add throws if one input lists the same record number twice.
                    InputDatasetRecordNumber.Add(r + remap, new Tuple<Dataset, long>(dataset, r));
                    recordNums.Add(r + remap);
                }
            }

            return recordNums;
        }

        /// <summary>
        /// Appends each input's record names in input order, with no deduplication.
        /// </summary>
        public override List<string> GetRecordNames()
        {
            CheckInputDatasets();

            var ans = new List<string>();

            foreach (var dataset in InputDatasets)
            {
                ans.AddRange(dataset.GetRecordNames());
            }

            return ans;
        }

        /// <summary>
        /// Any exception from the map lookup or the input is swallowed here, and the method ends in
        /// the OpenTDException below.
        /// </summary>
        public override List<DataSubtype> GetUdfasAtRecord(long recordNum)
        {
            CheckInputDatasets();

            // The record number is mapped back to its input set and that set's own record number.
            try
            {
                var t = InputDatasetRecordNumber[recordNum];

                return t.Item1.GetUdfasAtRecord(t.Item2);
            }
            catch
            {
            }

            // Reached when the record is not in the map or its input set threw.
            throw new OpenTDException(String.Format("There was a problem getting Udfas at record {0} from '{1}'.", recordNum, Name));
        }

        /// <summary>
        /// Routes to the owning input. Any lookup or input failure is swallowed and replaced by an
        /// OpenTDException naming this dataset.
        /// </summary>
        public override long GetNsol(long recordNum)
        {
            CheckInputDatasets();

            try
            {
                var t = InputDatasetRecordNumber[recordNum];

                return t.Item1.GetNsol(t.Item2);
            }
            catch
            {
            }

            throw new OpenTDException(String.Format("There was a problem getting Nsol from '{0}'.", Name));
        }

        /// <summary>
        /// Same routing and failure handling as GetNsol.
        /// </summary>
        public override long GetNpcsrec(long recordNum)
        {
            CheckInputDatasets();

            try
            {
                var t = InputDatasetRecordNumber[recordNum];

                return t.Item1.GetNpcsrec(t.Item2);
            }
            catch
            {
            }

            throw new OpenTDException(String.Format("There was a problem getting Npscrec from '{0}'.", Name));
        }

        /// <summary>
        /// Collects sigma from every input and returns the first value when all match it under
        /// DoubleUtility.AreEqual after conversion to double. Otherwise it throws.
        /// </summary>
        public override Dimensional<StefanBoltzmann> GetSigma()
        {
            CheckInputDatasets();

            var sigmas = new List<Dimensional<StefanBoltzmann>>();

            foreach (var dataset in InputDatasets)
            {
                sigmas.Add(dataset.GetSigma());
            }

            Dimensional<StefanBoltzmann> first = sigmas.First();

            if (sigmas.All((v) => { return DoubleUtility.AreEqual((double)v, (double)first); }))
                return first;
            else
                throw new OpenTDException("Sigma not equal for all InputDatasets.");
        }

        /// <summary>
        /// Same agreement check as GetSigma, applied to abszro.
        /// </summary>
        public override Dimensional<Temp> GetAbszro()
        {
            CheckInputDatasets();

            var abszro = new List<Dimensional<Temp>>();

            foreach (var dataset in InputDatasets)
            {
                abszro.Add(dataset.GetAbszro());
            }

            Dimensional<Temp> first = abszro.First();

            if (abszro.All((v) => { return DoubleUtility.AreEqual((double)v, (double)first); }))
                return first;
            else
                throw new OpenTDException("Abszro not equal for all InputDatasets.");
        }

        /// <summary>
        /// Same agreement check as GetSigma, applied to patmos.
        /// </summary>
        public override Dimensional<Pressure> GetPatmos()
        {
            CheckInputDatasets();

            var atmos = new List<Dimensional<Pressure>>();

            foreach (var dataset in InputDatasets)
            {
                atmos.Add(dataset.GetPatmos());
            }

            Dimensional<Pressure> first = atmos.First();

            if (atmos.All((v) => { return DoubleUtility.AreEqual((double)v, (double)first); }))
                return first;
            else
                throw new OpenTDException("Patmos not equal for all InputDatasets.");
        }

        /// <summary>
        /// Always throws NotSupportedException; loopct data is not combined across inputs.
        /// </summary>
        public override List<long> GetLoopctData()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException, the same as GetLoopctData.
        /// </summary>
        public override List<long> GetLoopcoData()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Tries the inputs in order and returns the value from the first one that answers without
        /// throwing. An OpenTDException is raised only if every input throws.
        /// </summary>
        public override long GetNamedInt(string name)
        {
            CheckInputDatasets();

            foreach (var dataset in InputDatasets)
            {
                try
                {
                    return dataset.GetNamedInt(name);
                }
                catch
                {
                }
            }

            throw new OpenTDException(String.Format("There was a problem getting named int '{0}' from '{1}'.", name, Name));
        }

        /// <summary>
        /// Appends each input's named array in input order. An exception from any input ends the
        /// whole call.
        /// </summary>
        public override List<long> GetNamedIntArray(string name)
        {
            CheckInputDatasets();

            var ans = new List<long>();

            foreach (var dataset in InputDatasets)
            {
                ans.AddRange(dataset.GetNamedIntArray(name));
            }

            return ans;
        }

        /// <summary>
        /// Returns the first input's internal index only if every input gives the same value for
        /// the data type, submodel and id. Any disagreement returns -1. The first input is queried
        /// twice: once for the reference value and again inside Any.
        /// </summary>
        public override long GetInternalIndex(DataTypes dataType, string submodel, long id)
        {
            CheckInputDatasets();

            var retval = InputDatasets.First().GetInternalIndex(dataType, submodel, id);

            if (InputDatasets.Any((d) =>
                                    d.GetInternalIndex(dataType, submodel, id) != retval))
                return -1;

            return retval;
        }
    }


}
