/*
 * Adds the input arrays element by element in SI units to build a derived array, and suggests the
 * inputs' name with " Sum" appended.
 */
using System.Collections.Generic;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Will work on any number of arrays, each with 1 or more values each. Output array will have length of the longest array.
    /// </summary>
    public class SumDataArray : OneSubtypeDerivedDataArray
    {
        public SumDataArray(DataArrayCollection inputCollection) : base(inputCollection) { }

        public SumDataArray() { }

        protected override string GetSelfSuggestedName()
        {
            string baseName = base.GetSelfSuggestedName();
            if (string.IsNullOrWhiteSpace(baseName))
            {
                return string.Empty;
            }
            else
            {
                return baseName + " Sum";
            }
        }

        protected override void SetDerivedData()
        {
            base.SetDerivedData();
            ValuesSI = new List<double>();
            List<List<double>> valuesSI = InputCollection.GetValues(Units.SI);
            // Starts below any length so the longest input sets it. With no inputs it stays
            // negative and the result is empty.
            int maxLength = int.MinValue;
            foreach (var item in valuesSI)
            {
                if (item.Count > maxLength)
                {
                    maxLength = item.Count;
                }
            }
            for (int i = 0; i < maxLength; i++)
            {
                ValuesSI.Add(0d);
                foreach (var item in valuesSI)
                {
                    // Shorter arrays add nothing past their end. With inputs [1,2,3] and [10,NaN],
                    // the result is [11,NaN,3], or [11,2,3] when IgnoreNaNInCalculations is set.
                    if (i <= item.Count - 1)
                    {
                        if (!IgnoreNaNInCalculations || !double.IsNaN(item[i]))
                        {
                            ValuesSI[i] += item[i];
                        }
                    }
                }
            }
        }
    }
}
