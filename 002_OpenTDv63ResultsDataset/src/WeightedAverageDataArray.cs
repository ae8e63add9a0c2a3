/*
 * Computes a weighted average across several input data arrays at each item position, producing
 * one derived array of SI values. Weights come either from a single WeightingArray holding one
 * weight per input array, or from MultipleWeightingArrays holding one weight array per item
 * position. The dataset constructor loads the inputs and the weights for the same identifiers and
 * switches to per-position weights. CheckData rejects mismatched sizes and negative weights.
 * SetDerivedData then fills ValuesSI, one average per position.
 */
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
	public class WeightedAverageDataArray : OneSubtypeDerivedDataArray
	{
		public WeightedAverageDataArray(DataSubtype dataSubtype, DataSubtype weightingSubtype, ItemIdentifierCollection itemIdentifiers, Dataset dataset)
		{
			InputCollection = dataset.GetData(new DataItemIdentifierCollection(itemIdentifiers, dataSubtype));
			DataArrayCollection weightDataArrays = dataset.GetData(new DataItemIdentifierCollection(itemIdentifiers, weightingSubtype));
			// CheckData later requires one weighting array per item position, each sized to the
			// number of input arrays, so SetDerivedData can read weight [i][j].
			MultipleWeightingArrays = weightDataArrays.GetTranspose();
			UseMultipleWeightingArrays = true;
		}

		public WeightedAverageDataArray(DataArrayCollection inputCollection)
		: base(inputCollection)
		{
			// Single-array mode: WeightingArray must be assigned before data is derived, or
			// CheckData throws.
			UseMultipleWeightingArrays = false;
		}

		public WeightedAverageDataArray()
		: this(new DataArrayCollection())
		{
		}

		public DataArray WeightingArray
		{
			get;
			set;
		}

		public bool UseMultipleWeightingArrays
		{
			get;
			set;
		}

		public DataArrayCollection MultipleWeightingArrays
		{
			get;
			set;
		}

		protected override string GetSelfSuggestedName()
		{
			string baseNameExceptUnits = base.GetSelfSuggestedName();
			if (string.IsNullOrWhiteSpace(baseNameExceptUnits))
			{
				return string.Empty;
			}
			string weightNameInfo = "";
			// The weight dimension's name is added only when the weights are not dimensionless, so
			// plain weights give just "<base> Weighted Average".
			if (this.UseMultipleWeightingArrays == true && this.MultipleWeightingArrays.Dimension != UnitsData.UnitsType.DIMENSIONLESS)
			{
				weightNameInfo = Units.GetDimension(this.MultipleWeightingArrays.Dimension).GetName() + "-";
			}
			else if (this.UseMultipleWeightingArrays == false && this.WeightingArray.Dimension != UnitsData.UnitsType.DIMENSIONLESS)
			{
				weightNameInfo = Units.GetDimension(this.WeightingArray.Dimension).GetName() + "-";
			}
			return baseNameExceptUnits + " " + weightNameInfo + "Weighted Average";
		}

		protected override void SetDerivedData()
		{
			base.SetDerivedData();

			this.ValuesSI = new List<double>();
			List<List<double>> inputValues = this.InputCollection.GetValues(Units.SI);
			// m is the number of item positions, read from the first input array; each position
			// yields one output value.
			int m = inputValues.First().Count;

			List<double> assocWeights = new List<double>();
			List<List<double>> ArrWeights = new List<List<double>>();
			if (!this.UseMultipleWeightingArrays)
			{
				assocWeights = this.WeightingArray.GetValues(Units.SI);
			}
			else
			{
				ArrWeights = this.MultipleWeightingArrays.GetValues(Units.SI);
			}

			for (int i = 0; i < m; i++)
			{
				double sumNumerator = 0;
				double sumDenominator = 0;
				for (int j = 0; j < inputValues.Count; j++)
				{
					double inputValue = inputValues[j][i];
					double assocWeight = double.NaN;
					if (!this.UseMultipleWeightingArrays)
					{
						assocWeight = assocWeights[j];
					}
					else
					{
						assocWeight = ArrWeights[i][j];
					}
					double weightedInputValue = assocWeight * inputValue;
					// When IgnoreNaNInCalculations is true, a pair whose product is NaN is left
					// out of both sums. Otherwise the NaN flows into the numerator and the result.
					if (!double.IsNaN(weightedInputValue) || !this.IgnoreNaNInCalculations)
					{
						sumNumerator += weightedInputValue;
						sumDenominator += assocWeight;
					}
				}
				double weightedAverage = double.NaN;
				// Example: values 10 and 20 with weights 2 and 3 give (20+60)/5 = 16. A zero
				// numerator returns 0 even when the denominator is also 0, so all-zero weights
				// yield 0 rather than NaN.
				if (sumNumerator == 0.0)
				{
					weightedAverage = 0.0;
				}
				else if (sumDenominator == 0.0)
				{
					weightedAverage = double.NaN;
				}
				else
				{
					weightedAverage = sumNumerator / sumDenominator;
				}
				this.ValuesSI.Add(weightedAverage);
			}
		}

		protected override void CheckData()
		{
			base.CheckData();

			// At least one item per array is required before any weight check runs.
			if (this.InputCollection.DataItemCount < 1)
			{
				throw new OpenTDException("Input arrays must have the same number of items and it must be greater than 0.");
			}

			int dataArrayCount = this.InputCollection.Count;

			if (!this.UseMultipleWeightingArrays)
			{
				if (this.WeightingArray == null)
				{
					throw new OpenTDException("If UseMultipleWeightingArrays is false, then WeightingArray must not be null.");
				}

				if (this.WeightingArray.Count != dataArrayCount)
				{
					throw new OpenTDException("If UseMultipleWeightingArrays is false, then WeightingArray.Count must equal the number of data arrays in InputCollection.");
				}
				// Only negative weights are rejected; zero weights pass this check.
				if (this.WeightingArray.Any(w => w < 0))
				{
					throw new OpenTDException("If UseMultipleWeightingArrays is false, then all items in WeightingArray must be positive.");
				}
			}
			else
			{
				if (this.MultipleWeightingArrays == null)
				{
					throw new OpenTDException("If UseMultipleWeightingArrays is true, then MultipleWeightingArrays must not be null.");
				}

				foreach (DataArray weightsArray in this.MultipleWeightingArrays)
				{
					if (weightsArray.Count != dataArrayCount)
					{
						throw new OpenTDException("If UseMultipleWeightingArrays is true, then every weighting array in MultipleWeightingArrays must have the same number of items as the number of data arrays in InputCollection.");
					}
					if (weightsArray.Any(w => w < 0))
					{
						throw new OpenTDException("If UseMultipleWeightingArrays is true, then all items in every weighting array in MultipleWeightingArrays must be positive.");
					}
				}

				// The number of weighting arrays must equal the item count, since SetDerivedData
				// indexes them by item position.
				if (this.MultipleWeightingArrays.Count != this.InputCollection.DataItemCount)
				{
					throw new OpenTDException("If UseMultipleWeightingArrays is true, then the number of weighting arrays in MultipleWeightingArrays must be the same as the number of items in each data array.");
				}
			}

		}
	}
}
