/*
 * Takes the point-by-point maximum across several equal-length input arrays read in SI and stores
 * it in ValuesSI, suggesting a name with " Max" appended. CheckData requires a common item count
 * of at least one before the first array's length is used as the loop bound.
 */
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    public class MaxDataArray : OneSubtypeDerivedDataArray
    {
        public MaxDataArray(DataArrayCollection inputCollection)
            : base(inputCollection)
        {
        }

        public MaxDataArray()
            : base()
        {
        }

        protected override string GetSelfSuggestedName()
        {
            var baseString = base.GetSelfSuggestedName();

            // A blank base suggestion gives an empty name rather than a bare " Max".
            return string.IsNullOrWhiteSpace(baseString) ? string.Empty : baseString + " Max";
        }

        protected override void SetDerivedData()
        {
            base.SetDerivedData();

            ValuesSI = new List<double>();

            var inputValuesSI = InputCollection.GetValues(units: Units.SI);
            int numValues = inputValuesSI.First().Count;
            for (int i = 0; i < numValues; i++)
            {
                // Starting at double.MinValue lets the first real value replace it.
                double workingValue = double.MinValue;
                foreach (var dataArray in inputValuesSI)
                {
                    // When NaN is not ignored, one NaN makes the point NaN, because every later
                    // comparison against NaN is false and nothing overwrites it. When NaN is
                    // ignored, NaN inputs simply fail the comparison and are passed over.
                    if (!IgnoreNaNInCalculations && double.IsNaN(dataArray[i]))
                    {
                        workingValue = double.NaN;
                        continue;
                    }

                    if (dataArray[i] > workingValue)
                    {
                        workingValue = dataArray[i];
                    }
                }

                ValuesSI.Add(workingValue);
            }
        }

        protected override void CheckData()
        {
            base.CheckData();

            if (InputCollection.DataItemCount < 1)
            {
                throw new OpenTDException("Input arrays must have the same number of items and it must be greater than 0.");
            }
        }
    }
}
