using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Base class for a data array that selects an array from an input collection.
    /// </summary>
    public abstract class SelectOneDataArray : DerivedDataArray
    {
        /// <summary>
        /// Array selected from the input collection
        /// </summary>
        protected DataArray selectedArray;

        public SelectOneDataArray(DataArrayCollection inputCollection) : base(inputCollection) { }
        public SelectOneDataArray() { }

        // These 4 functions are the same, but make sure we do the calc
        //-----------------------------------------------------------------
        public override List<double> GetValues(UnitsData units)
        {
            // Every accessor below recomputes the selection before reading selectedArray, so the
            // result follows the current input collection and never a cached choice.
            SetDerivedData();
            return selectedArray.GetValues(units);
        }

        /// <summary>
        /// Source dataset for resulting selection.
        /// </summary>
        public override Dataset SourceDataset
        {
            get
            {
                SetDerivedData();
                return selectedArray.SourceDataset;
            }
            // The setter stores on the base only; the getter still reports the selected array's
            // source, so a set value is not what a later get returns.
            internal set
            {
                base.SourceDataset = value;
            }
        }

        /// <summary>
        /// Source item for resulting selection.
        /// </summary>
        public override ItemIdentifier SourceItem
        {
            get
            {
                SetDerivedData();
                return selectedArray.SourceItem;
            }
            // As with SourceDataset, a set value is stored on the base and the getter ignores it.
            internal set
            {
                base.SourceItem = value;
            }
        }

        public override int Count
        {
            get
            {
                SetDerivedData();
                return selectedArray.Count;
            }
        }
        //-----------------------------------------------------
        protected override string GetSelfSuggestedName()
        {
            SetDerivedData();
            return selectedArray.Name;
        }

        /// <summary>
        /// Only do custom checking if NaN is always present. Select arrays should not select
        /// on arrays who have NaN in them without the specific override flag set.
        /// </summary>
        protected override void CheckData()
        {
            base.CheckData();

            // Only do custom checking if NaN is always present,
            // select arrays should not select on arrays who have NaN
            // in them without the specific override flag set.
            if (!IgnoreNaNInCalculations)
            {
                // Values are read in SI, but only NaN is looked for, so the unit system does not
                // change the outcome.
                foreach(DataArray da in InputCollection)
                {
                    if (da.GetValues(Units.SI).Any(x => double.IsNaN(x)))
                    {
                        throw new OpenTDException("SelectOneDataArrays cannot select a "
                            + "data array if NaN is present in the InputCollection. NaN's can be "
                            + "ignored by setting DerivedDataArray.IgnoreNaNInCalculations to true.");
                    }
                }
            }
        }
    }
}
