/*
 * Exercises DataArray unit handling, the regrouping of arrays read from a result file,
 * element-wise statistics across arrays, and formulas evaluated row by row. The expected values
 * below are traced from their input units to SI or to the requested unit system.
 */
using System.Linq;
using OpenTDv63.Results.Dataset;
using Xunit;
using static OpenTDv63.Tests.StandInResults;

namespace OpenTDv63.Tests
{
    public class DataArrayTests
    {
        [Fact]
        public void ArraysKeepSiAndCollectionsRegroup()
        {
            // WorkingUnits is shared state, so saving it here lets the finally block restore it
            // even when an assertion fails.
            Units.SaveWorkingUnits();
            try
            {
                Units.WorkingUnits.temp = UnitsData.Temp.C;
                // With null units, both the constructor and the indexer use working units, here
                // Celsius. The values 0 and 50 are therefore held as 273.15 and 323.15, and they
                // read back as 32 and 122 in Eng.
                var t = new DataArray(StandardDataSubtypes.T, new double[] { 0, 100 }, null);
                t[1] = 50;
                Assert.Equal(new[] { 273.15, 323.15 }, Round(t.GetValues(Units.SI)));
                Assert.Equal(new[] { 32.0, 122.0 }, Round(t.GetValues(Units.Eng)));
                Assert.Equal(50, t[1], 9);
            }
            finally
            {
                Units.RestoreWorkingUnits();
            }
            // Dimensional only when positive: a negative coefficient is kept as it is.
            var uli = new DataArray(StandardDataSubtypes.ULI, new double[] { -1, 1 }, Units.Eng);
            Assert.Equal(new[] { -1, 5.678263 }, Round(uli.GetValues(Units.SI)));

            // The requested order is kept, so item 0 is MAIN.T2 and item 1 is MAIN.T1. Row 1 of
            // the transpose is therefore record 2, where the source values 40 and 30 read as
            // 313.15 and 303.15.
            var data = new SaveFile(Write("thermal MAIN\nnodes MAIN 1 2\nrecord 1 0\nT 10 20\nrecord 2 60\nT 30 40\n")).GetData("MAIN.T2", "MAIN.T1");
            Assert.Equal(new[] { 313.15, 303.15 }, Round(data.GetTranspose()[1].GetValues()));
            // MAIN.T9 is not in the file, yet it still yields an array, with NaN for each record.
            var picked = data.Filter(new DataItemIdentifierCollection("MAIN.T1", "MAIN.T9"));
            Assert.Equal(new[] { 283.15, 303.15 }, Round(picked[0].GetValues()));
            Assert.Equal(2, picked[1].Count(double.IsNaN));
            // A one-value array beside two-value arrays leaves no common length, so the item count
            // becomes -1 and transposing throws.
            data.Add(new DataArray(new double[] { 1 }));
            Assert.Equal(-1, data.DataItemCount);
            Assert.Throws<OpenTDException>(() => data.GetTranspose());
        }

        [Fact]
        public void StatisticsCombineArraysInSi()
        {
            // In SI, a is 283.15, 323.15 and 303.15, and b, given in Eng, is 293.15, 303.15 and
            // 333.15. Each statistic works point by point on these values.
            var a = new DataArray(StandardDataSubtypes.T, new double[] { 10, 50, 30 }, new UnitsData(Units.SI) { temp = UnitsData.Temp.C });
            var b = new DataArray(StandardDataSubtypes.T, new double[] { 68, 86, 140 }, Units.Eng);
            var both = new DataArrayCollection { a, b };

            Assert.Equal(new[] { 283.15, 303.15, 303.15 }, Round(new MinDataArray(both).GetValues(Units.SI)));
            Assert.Equal(new[] { 293.15, 323.15, 333.15 }, Round(new MaxDataArray(both).GetValues(Units.SI)));
            Assert.Equal(new[] { 576.3, 626.3, 636.3 }, Round(new SumDataArray(both).GetValues(Units.SI)));
            Assert.Equal(new[] { 288.15, 313.15, 318.15 }, Round(new AverageDataArray(both).GetValues(Units.SI)));
            // With weights 1 and 3, the first point is (283.15 + 3 × 293.15) / 4 = 290.65.
            var weighted = new WeightedAverageDataArray(both) { WeightingArray = new DataArray(new double[] { 1, 3 }) };
            Assert.Equal(new[] { 290.65, 308.15, 325.65 }, Round(weighted.GetValues(Units.SI)));
            var run = new SaveFile(Write("thermal MAIN\nnodes MAIN 1 2\nrecord 1 0\nT 10 20\nC 1 3\nrecord 2 60\nT 30 40\nC 3 1\n"));
            // The weights come from each record's C values for the same nodes. At record 2 that
            // gives (3 × 303.15 + 1 × 313.15) / 4 = 305.65.
            var byCapacitance = new WeightedAverageDataArray(StandardDataSubtypes.T, StandardDataSubtypes.C, new ItemIdentifierCollection("MAIN.1", "MAIN.2"), run);
            Assert.Equal(new[] { 290.65, 305.65 }, Round(byCapacitance.GetValues(Units.SI)));
            var byShare = new WeightedAverageDataArray(run.GetData("MAIN.T1", "MAIN.T2")) { WeightingArray = new DataArray(new double[] { 1, 3 }) };
            Assert.Equal("MAIN T from run.sav Weighted Average", byShare.Name);
            // A select array returns one input whole and in its own units, so b comes back as 68,
            // 86 and 140.
            Assert.Equal(b.GetValues(), new SelectMaxDataArray(both).GetValues());
            Assert.Equal(a.GetValues(), new SelectMinDataArray(both).GetValues());

            // NaN spoils a point unless told to be ignored; select arrays refuse it; bad inputs throw.
            var gap = new DataArrayCollection { a, new DataArray(StandardDataSubtypes.T, new[] { double.NaN, 400, 400 }, Units.SI) };
            Assert.True(double.IsNaN(new MinDataArray(gap).GetValues(Units.SI)[0]));
            Assert.True(double.IsNaN(new MaxDataArray(gap).GetValues(Units.SI)[0]));
            Assert.Equal(283.15, new SumDataArray(gap) { IgnoreNaNInCalculations = true }.GetValues(Units.SI)[0], 9);
            Assert.Equal(283.15, new AverageDataArray(gap) { IgnoreNaNInCalculations = true }.GetValues(Units.SI)[0], 9);
            // Without IgnoreNaNInCalculations a NaN makes selection throw. With it set, the 400
            // array is chosen as the maximum, and below the 200 array is chosen as the minimum
            // over a.
            Assert.Throws<OpenTDException>(() => new SelectMaxDataArray(gap).GetValues());
            Assert.Equal(new double[] { 400, 400 }, new SelectMaxDataArray(gap) { IgnoreNaNInCalculations = true }.GetValues().Skip(1));
            var lowGap = new DataArrayCollection { a, new DataArray(StandardDataSubtypes.T, new[] { double.NaN, 200, 200 }, Units.SI) };
            Assert.Equal(new double[] { 200, 200 }, new SelectMinDataArray(lowGap) { IgnoreNaNInCalculations = true }.GetValues().Skip(1));
            Assert.Throws<OpenTDException>(() => new MinDataArray(new DataArrayCollection { a, new DataArray(StandardDataSubtypes.T, new double[] { 1 }, Units.SI) }).GetValues());
            Assert.Throws<OpenTDException>(() => new WeightedAverageDataArray(both) { WeightingArray = new DataArray(new double[] { 1, -3 }) }.GetValues());
        }

        [Fact]
        public void FormulaEvaluatesInputsRowByRow()
        {
            var x0 = new DataArray(StandardDataSubtypes.T, new double[] { 300, 310, 320 }, Units.SI);
            var x1 = new DataArray(StandardDataSubtypes.T, new double[] { 20, 30 }, new UnitsData(Units.SI) { temp = UnitsData.Temp.C });

            // X1 has only two rows, so row 3 gives NaN while the result keeps the longer length.
            // Rows 1 and 2 are 300 − 293.15 and 310 − 303.15, both 6.85.
            var difference = new FormulaDataArray(new DataArrayCollection { x0, x1 }) { Formula = "X0-X1" }.GetValues(Units.SI);
            Assert.Equal(new[] { 6.85, 6.85 }, Round(difference.Take(2)));
            Assert.Equal(3, difference.Count);
            Assert.True(double.IsNaN(difference[2]));

            var celsius = new UnitsData(Units.SI) { temp = UnitsData.Temp.C };
            // With Celsius formula units, X0 reads as 20 and 30 and doubles to 40 and 60. The
            // Subtype then lets the result convert to 313.15 and 333.15 in SI.
            var doubled = new FormulaDataArray(new DataArrayCollection { x1 }) { Formula = "X0*2", FormulaUnits = celsius, Subtype = StandardDataSubtypes.T };
            Assert.Equal(new[] { 313.15, 333.15 }, Round(doubled.GetValues(Units.SI)));

            // A result that is no number (here DBNull) is NaN; a formula that does not parse, or none, throws.
            var upper = new FormulaDataArray(new DataArrayCollection { x0 }) { Formula = "IIF(X0 > 305, X0, Null)" }.GetValues(Units.SI);
            Assert.True(double.IsNaN(upper[0]));
            Assert.Equal(new double[] { 310, 320 }, upper.Skip(1));
            Assert.Throws<OpenTDException>(() => new FormulaDataArray(new DataArrayCollection { x0 }) { Formula = "X0-" }.GetValues());
            Assert.Throws<OpenTDException>(() => new FormulaDataArray(new DataArrayCollection { x0 }).GetValues());
        }
    }
}
