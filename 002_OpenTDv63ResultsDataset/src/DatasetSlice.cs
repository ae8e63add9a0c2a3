using System;
using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Dimension;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// An dataset that is a sliced portion of another dataset. Will automatically
    /// determine the indices that match the BeginTime and EndTime.
    /// </summary>
    public class DatasetSlice : DerivedDataset, IDataset
    {
        /// <summary>
        /// Creates a new instance of <see cref="DatasetSlice"/>. If this constructor is used, it is
        /// assumed that the user will set <see cref="DerivedDataset.InputDatasets"/> and this class
        /// will constrain the data to the provided indices.
        /// </summary>
        public DatasetSlice()
        {
            // Begin and end are both zero, so checkTimes rejects this instance until EndTime is
            // set greater than BeginTime.
            BeginTime = (Dimension.Dimensional<Dimension.Time>)0.0;
            EndTime = (Dimension.Dimensional<Dimension.Time>)0.0;
        }

        /// <summary>
        /// Creates a new instance of <see cref="DatasetSlice"/>.
        /// </summary>
        public DatasetSlice(Dataset inputDataset, double beginTime, double endTime)
        {
            InputDatasets.Add(inputDataset);
            BeginTime = (Dimension.Dimensional<Dimension.Time>)beginTime;
            EndTime = (Dimension.Dimensional<Dimension.Time>)endTime;
        }

        /// <summary>
        /// The beginning time of the sliced off dataset.
        /// </summary>
        public Dimension.Dimensional<Dimension.Time> BeginTime { get; set; }

        /// <summary>
        /// The ending time of the sliced of dataset.
        /// </summary>
        public Dimension.Dimensional<Dimension.Time> EndTime { get; set; }

        //-------------------------------------
        // Overrides
        //-------------------------------------
        /// <summary>
        /// Returns the times plus data from the input dataset within the specified bounds
        /// </summary>
        public override DataArray GetTimes()
        {
            // Indices are recomputed on every call, so changes to BeginTime, EndTime or the input
            // dataset take effect on the next read.
            SetIndices();
            List<double> fullTimes = dataset.GetTimes().GetValues(OpenTDv63.Units.SI);
            List<double> sliceTimes = new List<double>();

            // Both bounds are inclusive; with times 0,10,20,30, a begin of 15 and an end of 25
            // yield indices 1..3, that is times 10,20,30.
            for(int i=beginIndex; i<=endIndex; i++)
            {
                sliceTimes.Add(fullTimes[i]);
            }
            // Times are always returned in SI, whatever units the input dataset uses.
            return new DataArray(StandardDataSubtypes.TIMEN, sliceTimes, OpenTDv63.Units.SI)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier("TIMEN")
            };
        }

        private int beginIndex;
        private int endIndex;

        /// <summary>
        /// Gets the underlying dataset.
        /// </summary>
        private Dataset dataset { get { return InputDatasets[0]; } }

        /// <summary>
        /// Sets the begin and end index based on the times provided
        /// </summary>
        private void SetIndices()
        {
            checkTimes();
            CheckInputDatasets();
            List<double> times = dataset.GetTimes().GetValues(OpenTDv63.Units.SI);

            double beginTime = BeginTime.GetValueSI();
            double endTime = EndTime.GetValueSI();

            bool foundBegin = false;
            bool foundEnd = false;

            // Times are expected in ascending order; the first match in each test wins.
            for(int i=0; i<times.Count; i++)
            {
                // Strictly greater, so a begin time equal to a stored time starts one step
                // earlier; with times 0,10,20 and a begin of 10, index 2 matches and the start is
                // index 1.
                if (!foundBegin && times[i] > beginTime)
                {
                    // Subtract 1 because we always want to start with the step before the time given,
                    // but never before the first step
                    beginIndex = Math.Max(i - 1, 0);
                    foundBegin = true;
                }
                // The end is the first time at or past EndTime, so the slice always reaches
                // EndTime when the data covers it.
                if (!foundEnd && times[i] >= endTime)
                {
                    endIndex = i;
                    foundEnd = true;
                    // Break happens only after the end is found; a begin past every end-qualifying
                    // time is never looked at.
                    break;
                }
            }

            // An error is raised only when neither bound is found. An EndTime past the last time
            // ends the slice at the last time.
            if (!foundBegin && !foundEnd)
            {
                throw new OpenTDException(string.Format("Could not find indices that " +
                    "encompass BeginTime ({0}) and EndTime ({1}) in array of times from {2} " +
                    "to {3}.", BeginTime, EndTime, times[0], times[times.Count-1]));
            }
            if (!foundEnd)
            {
                endIndex = times.Count - 1;
            }
        }

        private void checkTimes()
        {
            // Equal times are rejected too, so a slice always spans a nonzero interval.
            if ((double)EndTime <= (double)BeginTime)
            {
                throw new OpenTDException(string.Format("EndTime ({0}) must be greater than "
                    +"BeginTime ({1}).", EndTime, BeginTime));
            }
        }

        /// <summary>
        /// Returns source trace that the DatasetSlice is based on.
        /// </summary>
        public override string Source
        {
            get
            {
                // Example result: the input dataset name followed by "(0..100)" for a slice from 0
                // to 100.
                return string.Format("{2} ({0}..{1})", BeginTime, EndTime, InputDatasets[0]);
            }
            protected set
            {
                base.Source = value;
            }
        }


        /// <summary>
        /// A DatasetSlice must have an input dataset
        /// </summary>
        protected override void CheckInputDatasets()
        {
            base.CheckInputDatasets();

            // only 1 dataset per requirements
            if (InputDatasets.Count != 1)
            {
                throw new OpenTDException("DatasetSlice must contain only 1 Input Dataset.");
            }
        }

        /// <summary>
        /// Returns a register data array from the given record number. Subtype passed in
        /// must be a register subtype and units must be size 3 or 0.
        /// </summary>
        public override DataArray GetRegisterDataAtRecord(long recordNum, DataSubtype subtype = null, UnitsData units = null)
        {
            // A record outside the slice is answered with an empty array carrying record number -1
            // instead of an error.
            if (GetRecordNumbers().Contains(recordNum))
            {
                return dataset.GetRegisterDataAtRecord(recordNum, subtype, units);
            }
            else
            {
                // Null implies a -1
                return new DataArray()
                {
                    Subtype = subtype,
                    SourceDataset = this,
                    SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1, recordNum, string.Empty)
                };
            }
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets a udca array
        /// </summary>
        public override List<string> GetUdcaDataAtRecord(DataSubtype subtype, long recordNum)
        {
            // A set makes the membership test constant time after building it from the slice's
            // records.
            HashSet<long> indexSet = new HashSet<long>(GetRecordNumbers());
            if (indexSet.Contains(recordNum))
            {
                return dataset.GetUdcaDataAtRecord(subtype, recordNum);
            }
            else
            {
                // A record outside the slice yields an empty list, not an error.
                return new List<string>();
            }
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets a generic time varying data array. 
        /// </summary>
        public override DataArray GetDataAtRecord(DataSubtype subtype, long recordNum)
        {
            if (GetRecordNumbers().Contains(recordNum))
            {
                return dataset.GetDataAtRecord(subtype, recordNum);
            }
            else
            {
                // Null implies a -1
                return new DataArray()
                {
                    Subtype = subtype,
                    SourceDataset = this,
                    SourceItem = new ItemIdentifier(ItemIdentifier.Types.RECORDNUM, string.Empty, -1, recordNum, string.Empty)
                };
            }
        }  

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets the data for an input constraint number as a length NTIMES
        /// DataArray. Subtype and units arguments are optional.
        /// </summary>
        public override DataArray GetConstraintData(long constraintNumber, DataSubtype subtype = null, UnitsData units = null)
        {
            // Indices must be set before slicing the full series below.
            SetIndices();

            if (subtype == null) { subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS); }
            if (units == null) { units = OpenTDv63.Units.SI; }

            // The full series is read in SI regardless of the requested units, and the slice is
            // labeled SI, so the units argument does not change the returned values.
            List<double> fullValues = dataset.GetConstraintData(constraintNumber, subtype, units).GetValues(OpenTDv63.Units.SI);
            List<double> sliceValues = new List<double>();

            for (int i = beginIndex; i <= endIndex; i++)
            {
                sliceValues.Add(fullValues[i]);
            }

            return new DataArray(subtype, sliceValues, OpenTDv63.Units.SI)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier(ItemIdentifier.Types.CONSTRAINT, string.Empty, constraintNumber, -1, string.Empty)
            };
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets the data for an input reliability number (timing number) as a length NTIMES
        /// DataArray. Subtype and units arguments are optional.
        /// </summary>
        public override DataArray GetReliabilityData(long reliabilityNumber, DataSubtype subtype = null, UnitsData units = null)
        {
            SetIndices();

            if (subtype == null) { subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS); }
            if (units == null) { units = OpenTDv63.Units.SI; }

            // As with constraint data, values come back in SI whatever units were requested.
            List<double> fullValues = dataset.GetReliabilityData(reliabilityNumber, subtype, units).GetValues(OpenTDv63.Units.SI);
            List<double> sliceValues = new List<double>();

            for (int i = beginIndex; i <= endIndex; i++)
            {
                sliceValues.Add(fullValues[i]);
            }

            return new DataArray(subtype, sliceValues, OpenTDv63.Units.SI)
            {
                SourceDataset = this,
                SourceItem = new ItemIdentifier(ItemIdentifier.Types.RELIABILITY, string.Empty, reliabilityNumber, -1, string.Empty)
            };
        }  
        
        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Get the record numbers (ascending order) associated with 
        /// this dataset instance.
        /// </summary>
        /// <returns> 
        /// Array of ascending integers. Indices correspond directly to 
        /// the record number in the result file.
        /// </returns>
        public override List<long> GetRecordNumbers()
        {
            // The input dataset's record list is assumed to be parallel to its times, so the same
            // indices apply.
            SetIndices();
            List<long> fullList = dataset.GetRecordNumbers();
            List<long> sliceList = new List<long>();

            for (int i = beginIndex; i <= endIndex; i++)
            {
                sliceList.Add(fullList[i]);
            }

            return sliceList;
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets the record names associated with the record numbers in this dataset.
        /// </summary>
        /// <returns>
        /// Array of ascending strings. Indices correspond directly to the 
        /// record number in the result file.
        /// </returns>
        public override List<string> GetRecordNames()
        {
            SetIndices();
            List<string> fullList = dataset.GetRecordNames();
            List<string> sliceList = new List<string>();

            for (int i = beginIndex; i <= endIndex; i++)
            {
                sliceList.Add(fullList[i]);
            }

            return sliceList;
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets a list of udfas within the given timestep of each record number for this 
        /// dataset.
        /// </summary>
        public override List<DataSubtype> GetUdfasAtRecord(long recordNum)
        {
            // Unlike the data getters, a record outside the slice raises an error here.
            HashSet<long> indexSet = new HashSet<long>(GetRecordNumbers());
            if (indexSet.Contains(recordNum))
            {
                return dataset.GetUdfasAtRecord(recordNum);
            }
            else
            {
                string exceptionString = string.Format("Could not find record number '{0}' in DatasetSlice '{1}'.",
                    recordNum, Name);

                // Check if it exists in underlying dataset so we can provide more detailed info
                // in the exception
                if (dataset.GetRecordNumbers().Contains(recordNum))
                {
                    exceptionString += " It does exist in input dataset '" + dataset.Name + "', however.";
                }
                throw new OpenTDException(exceptionString);
            }        
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets the number of solution points for an element with provided record number in a given dataset.
        /// </summary>
        public override long GetNsol(long recordNum)
        {
            if (GetRecordNumbers().Contains(recordNum))
            {
                return dataset.GetNsol(recordNum);
            }
            else
            {
                string exceptionString = string.Format("Could not find record number '{0}' in DatasetSlice '{1}'.",
                    recordNum, Name);

                // Check if it exists in underlying dataset so we can provide more detailed info
                // in the exception
                if (dataset.GetRecordNumbers().Contains(recordNum))
                {
                    exceptionString += " It does exist in input dataset '" + dataset.Name + "', however.";
                }
                throw new OpenTDException(exceptionString);
            }
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets the Npcsrec for the element with the provided record number.
        /// </summary>
        public override long GetNpcsrec(long recordNum)
        {
            if (GetRecordNumbers().Contains(recordNum))
            {
                return dataset.GetNpcsrec(recordNum);
            }
            else
            {
                string exceptionString = string.Format("Could not find record number '{0}' in DatasetSlice '{1}'.",
                    recordNum, Name);

                // Check if it exists in underlying dataset so we can provide more detailed info
                // in the exception
                if (dataset.GetRecordNumbers().Contains(recordNum))
                {
                    exceptionString += " It does exist in input dataset '" + dataset.Name + "', however.";
                }
                throw new OpenTDException(exceptionString);
            }
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets Sigma.
        /// </summary>
        public override Dimension.Dimensional<Dimension.StefanBoltzmann> GetSigma()
        {
            // Scalar model constants do not depend on time, so these pass straight through without
            // slicing.
            CheckInputDatasets();
            return dataset.GetSigma();
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets Abszro.
        /// </summary>
        public override Dimension.Dimensional<Dimension.Temp> GetAbszro()
        {
            CheckInputDatasets();
            return dataset.GetAbszro();
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets Patmos.
        /// </summary>
        public override Dimension.Dimensional<Dimension.Pressure> GetPatmos()
        {
            CheckInputDatasets();
            return dataset.GetPatmos();
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets List corresponding to LOOPCT array in sunrgs text file.
        /// </summary>
        public override List<long> GetLoopctData()
        {
            SetIndices();
            List<long> fullList = dataset.GetLoopctData();
            List<long> sliceList = new List<long>();

            for (int i = beginIndex; i <= endIndex; i++)
            {
                sliceList.Add(fullList[i]);
            }

            return sliceList;
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets List corresponding to LOOPCO array in sunrgs text file.
        /// </summary>
        public override List<long> GetLoopcoData()
        {
            SetIndices();
            List<long> fullList = dataset.GetLoopcoData();
            List<long> sliceList = new List<long>();

            for (int i = beginIndex; i <= endIndex; i++)
            {
                sliceList.Add(fullList[i]);
            }

            return sliceList;
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets the integer with the provided name. 
        /// </summary>
        public override long GetNamedInt(string name)
        {
            CheckInputDatasets();
            return dataset.GetNamedInt(name);
        }

        // full documentation gets repeated if xml is used here
        /// <summary>
        /// Gets the integer array with the provided name at the given record index. 
        /// </summary>
        public override List<long> GetNamedIntArray(string name)
        {
            // The named array is sliced by time index, so it must have one entry per time step of
            // the input dataset.
            SetIndices();
            List<long> fullList = dataset.GetNamedIntArray(name);
            List<long> sliceList = new List<long>();

            for (int i = beginIndex; i <= endIndex; i++)
            {
                sliceList.Add(fullList[i]);
            }

            return sliceList;
        }

        /// <summary>
        /// Internal indices belong to the model, not to time, so no slicing is needed.
        /// </summary>
        public override long GetInternalIndex(DataTypes dataType, string submodel, long id)
        {
            CheckInputDatasets();
            return dataset.GetInternalIndex(dataType, submodel, id);
        }
    }
}
