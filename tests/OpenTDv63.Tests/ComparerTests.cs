/*
 * Compares two result sets read from text, where B holds an extra node and slightly shifted
 * values. The test checks which differences the comparer reports at two tolerances.
 */
using System.Linq;
using OpenTDv63.Results.Dataset;
using Xunit;
using static OpenTDv63.Tests.StandInResults;

namespace OpenTDv63.Tests
{
    public class ComparerTests
    {
        [Fact]
        public void ComparerFindsTheDifferenceAboveTolerance()
        {
            var a = new SaveFile(Write("thermal MAIN\nnodes MAIN 1 2\nrecord 1 0\nT 10 20\nrecord 2 60\nT 30 40\n"));
            // B lists an extra node first, so its items sit at other indices; MAIN.1 differs by
            // 0.07% at record 1 and MAIN.2 by 0.32% at record 2 (in kelvin).
            var b = new SaveFile(Write("thermal MAIN\nnodes MAIN 3 1 2\nrecord 1 0\nT 0 10.2 20\nrecord 2 60\nT 0 30 41\n"));

            var comparer = new Comparer(a, b) { PercentTol = 0.1 };
            Assert.False(comparer.Run());

            // At record 2 the values 40 and 41 read as 313.15 and 314.15, a gap of 1/313.15 =
            // 0.319%, which is over 0.1%. MAIN.1 at record 1 differs by 0.2/283.15 = 0.071% and
            // stays under the tolerance.
            var exceedance = Assert.Single(Assert.Single(comparer.Exceedances).Value);
            Assert.Equal("MAIN.2", exceedance.Name);
            Assert.Equal(1, exceedance.Index);
            Assert.Equal(60, exceedance.TimeB);
            Assert.Equal(new[] { 313.15, 314.15 }, Round(new[] { exceedance.ValueA, exceedance.ValueB }));
            Assert.Equal(100.0 / 313.15, exceedance.PercentDifference, 9);
            Assert.Contains("*D1: MAIN node ID '3' appears in B but not A.", comparer.Message);
            Assert.Contains("*D2: T diff exceeds 0.1% tolerance. Exceedances:", comparer.Message);
            Assert.Contains("Found 2 differences.", comparer.Message);

            // At 1% no value exceeds the tolerance, but Run stays false because the node that
            // appears only in B still counts as a difference.
            comparer.PercentTol = 1;
            Assert.False(comparer.Run());
            Assert.Empty(comparer.Exceedances);
            Assert.True(new Comparer(a, a).Run());
            Assert.False(new Comparer(a, null).Run());
        }
    }
}
