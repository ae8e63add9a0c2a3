using System.IO;
using OpenTDv63.Results.Dataset;
using Xunit;

namespace OpenTDv63.Tests
{
    public class ResultsReadTests
    {
        // Stand-in results text (layout at the top of stubs/Readers/ResultsText.cs). The file's
        // temperatures are in C (temperature digit 2) or F (3); the library hands back kelvin.
        private static string Results(string units, string items, string records)
        {
            return "ntdunits " + units + "\nntdunits2 111\nsigma 5.670374e-8\nabszro -273.15\npatmos 0\n" + items + records;
        }

        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void SaveFileGivesNodeTemperaturesInWorkingUnits()
        {
            var path = Path.Combine(NewFolder(), "run.sav");
            File.WriteAllText(path, Results("121111110",
                "thermal MAIN\nthermal WALL\nnodes MAIN 10 20\nnodes WALL 20\n",
                "record 1 0\nT 0 10 100\nrecord 2 60\nT 20 30 200\n"));

            var data = new SaveFile(path).GetData("WALL.T20", "MAIN.T20");

            Assert.Equal(new[] { 373.15, 473.15 }, data[0].GetValues(), new Near());
            Assert.Equal(new[] { 283.15, 303.15 }, data[1].GetValues(), new Near());
        }

        [Fact]
        public void CsrGivesLumpTemperaturesInWorkingUnits()
        {
            var folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "results.txt"), Results("131111110",
                "fluid LOOP\nlumps LOOP 1 2\n",
                "record 3 0\nTL 32 212\nrecord 4 10\nTL 50 -40\n"));

            var data = new CSR(folder).GetData(new ItemIdentifierCollection("LOOP.2"), StandardDataSubtypes.TL);

            Assert.Equal(new[] { 373.15, 233.15 }, data[0].GetValues(), new Near());
        }

        private class Near : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y) { return System.Math.Abs(x - y) < 1e-9; }
            public int GetHashCode(double x) { return 0; }
        }
    }
}
