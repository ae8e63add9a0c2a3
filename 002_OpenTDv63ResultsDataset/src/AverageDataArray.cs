/*
 * Averages several equal-length input arrays point by point and stores the result in ValuesSI,
 * reading every input in SI first. The suggested name is the base suggestion with " Average"
 * appended. CheckData rejects inputs whose common item count is below one, and SetDerivedData
 * relies on that when it takes the first array's length as the loop bound.
 */
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    public class AverageDataArray : OneSubtypeDerivedDataArray
    {
        public AverageDataArray(DataArrayCollection inputCollection)
            : base(inputCollection)
        {
        }

        public AverageDataArray()
            : base()
        {
        }

        protected override string GetSelfSuggestedName()
        {
            var baseString = base.GetSelfSuggestedName();

            // A blank base suggestion gives an empty name rather than a bare " Average".
            return string.IsNullOrWhiteSpace(baseString) ? string.Empty : baseString + " Average";
        }

        protected override void SetDerivedData()
        {
            base.SetDerivedData();

            ValuesSI = new List<double>();

            var inputValuesSI = InputCollection.GetValues(units: Units.SI);
            // The first array's length bounds the loop, which relies on CheckData having required
            // a common item count of at least one.
            int numValues = inputValuesSI.First().Count;
            for (int i = 0; i < numValues; i++)
            {
                double workingValue = 0.0;
                int numWithoutNaNs = 0;
                foreach (var dataArray in inputValuesSI)
                {
                    // With IgnoreNaNInCalculations set, NaN points are skipped. Otherwise they
                    // enter the sum and turn it into NaN. For inputs 2, NaN, 4 the result is 3
                    // when NaN is ignored and NaN when it is not.
                    if (IgnoreNaNInCalculations && double.IsNaN(dataArray[i]))
                    {
                        continue;
                    }

                    workingValue += dataArray[i];
                    numWithoutNaNs++;
                }

                // If every point at this index was skipped as NaN, the divisor would be zero, so
                // the result is NaN instead.
                if (numWithoutNaNs > 0)
                {
                    workingValue /= (double)numWithoutNaNs;
                }
                else
                {
                    workingValue = double.NaN;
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
