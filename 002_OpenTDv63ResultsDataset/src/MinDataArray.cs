/*
 * Builds an element-wise minimum over the arrays of InputCollection, recomputed in SI by
 * SetDerivedData each time values or Count are read.
 */
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset {
	/// <summary>
	/// Calculates min vals
	/// values[index] = min (inputVals0[index], inputVals1[index], ... ) 
	/// </summary>
	public class MinDataArray : OneSubtypeDerivedDataArray {

		public MinDataArray(DataArrayCollection inputCollection)
			: base(inputCollection) { }

		public MinDataArray() { }

		protected override string GetSelfSuggestedName() {
			var name = base.GetSelfSuggestedName();
			if (string.IsNullOrWhiteSpace(name)) {
				return string.Empty;
			}
			// A blank base name gives a blank suggestion rather than a bare " Min".
			return name + " Min";
		}

		protected override void SetDerivedData() {
			base.SetDerivedData();

			ValuesSI = new List<double>();
			var inputVals = InputCollection.GetValues(Units.SI);
			// The output length is taken from the first input array.
			var count = inputVals.First().Count;
			for (var i = 0; i < count; i++) {
				// With NaN ignored, a position where every value is NaN stays at double.MaxValue.
				var min = double.MaxValue;
				foreach (var inArr in inputVals) {
					// Example: [3, 1] and [2, NaN] give [2, NaN]. Later comparisons against NaN
					// are false, so the NaN persists. With IgnoreNaNInCalculations set, the result
					// is [2, 1].
					if (!IgnoreNaNInCalculations && double.IsNaN(inArr[i])) {
						min = double.NaN;
					} else {
						if (inArr[i] < min) {
							min = inArr[i];
						}
					}
				}
				ValuesSI.Add(min);
			}
		}

		protected override void CheckData() {
			base.CheckData();
			if (InputCollection.DataItemCount < 1) {
				throw new OpenTDException("Input arrays must have the same number of items and it must be greater than 0.");
			}
		}
	}
}
