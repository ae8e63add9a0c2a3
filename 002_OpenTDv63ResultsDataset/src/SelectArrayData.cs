/*
 * Two derived arrays that each pick one whole array out of an input collection: the one holding
 * the largest value, or the one holding the smallest. Each scans the collection once, keeps the
 * best array so far in selectedArray, and then takes that array's subtype as its own.
 */
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
	/// Takes an input DataArrayCollection and selects the array that has
	/// the max value.
    /// </summary>
    public class SelectMaxDataArray : SelectOneDataArray
    {
        public SelectMaxDataArray(DataArrayCollection inputCollection) : base (inputCollection) { }
        public SelectMaxDataArray() { }

        protected override void SetDerivedData()
        {
            base.SetDerivedData();

            // double.MinValue is the most negative finite double, so the first array with a finite
            // maximum is picked at once. The strict > keeps the earlier array on ties. An empty
            // array makes Max throw.
            double max = double.MinValue;
            foreach(DataArray array in InputCollection)
            {
                double arrayMax = array.GetValues().Max();
                if (arrayMax > max)
                {
                    max = arrayMax;
                    selectedArray = array;
                }
            }
            Subtype = selectedArray.Subtype;
        }
    }

    /// <summary>
    /// Takes an input DataArrayCollection and selects the array that has
    /// the min value.
    /// </summary>
    public class SelectMinDataArray : SelectOneDataArray
    {
        public SelectMinDataArray(DataArrayCollection inputCollection) : base(inputCollection) { }
        public SelectMinDataArray() { }

        protected override void SetDerivedData()
        {
            base.SetDerivedData();

            double min = double.MaxValue;
            foreach (DataArray array in InputCollection)
            {
                // NaN entries are dropped before taking the minimum. An empty or all-NaN array
                // gives NaN, and because NaN < min is false such an array is never selected.
                // Example: minima 4, NaN, 2 select the third array.
                double arrayMin = array.GetValues().Where(v => !double.IsNaN(v)).DefaultIfEmpty(double.NaN).Min();
                if (arrayMin < min)
                {
                    min = arrayMin;
                    selectedArray = array;
                }
            }
            Subtype = selectedArray.Subtype;
        }
    }
}
