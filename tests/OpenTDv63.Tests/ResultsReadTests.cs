/*
 * Writes small results texts to fresh temp folders and reads them back through SaveFile and CSR.
 * It checks record numbers, times, record names, submodels, ids and data, all converted to working
 * units. Results puts a fixed header ahead of the item and record text. Converted doubles are
 * compared through Near.
 */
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
            // The units code, the item declarations and the records vary between tests; the
            // remaining header lines are fixed.
            return "ntdunits " + units + "\nntdunits2 111\nsigma 5.670374e-8\nabszro -273.15\npatmos 0\n" + items + records;
        }

        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void SaveFileGivesRecordsTimesIdsAndDataInWorkingUnits()
        {
            // Temperatures in C, times in minutes (time digit 2).
            var path = Path.Combine(NewFolder(), "run.sav");
            File.WriteAllText(path, Results("121211110",
                "thermal MAIN\nthermal WALL\nnodes MAIN 10 20\nnodes WALL 20\nregisters TSUM\n",
                "record 1 0 START\nT 0 10 100\nregisters 5\nrecord 2 1.5 END\nT 20 30 200\nregisters 7\n"));
            var save = new SaveFile(path);

            Assert.Equal(new long[] { 1, 2 }, save.GetRecordNumbers());
            // Record 2's time of 1.5 min becomes 90 s.
            Assert.Equal(new[] { 0.0, 90.0 }, save.GetTimes().GetValues(), new Near());
            Assert.Equal(new[] { "START", "END" }, save.GetRecordNames());
            Assert.Equal(new[] { "MAIN", "WALL" }, save.GetThermalSubmodels());
            Assert.Equal(new long[] { 10, 20 }, save.GetNodeIds("MAIN"));
            Assert.True(save.GetRecordNumbersAsDataArray().IsInteger);

            var data = save.GetData("WALL.T20", "MAIN.T20", "MAIN.T99", "TSUM");

            // Each T row lists MAIN.10, MAIN.20, then WALL.20. WALL.T20 is 100 and 200 C, giving
            // 373.15 and 473.15 K. MAIN.T20 is 10 and 30 C, giving 283.15 and 303.15 K.
            Assert.Equal(new[] { 373.15, 473.15 }, data[0].GetValues(), new Near());
            Assert.Equal(new[] { 283.15, 303.15 }, data[1].GetValues(), new Near());
            // MAIN.T99 names no node in the file, so it comes back as an all-NaN array instead of
            // throwing. TSUM's register values 5 and 7 come back as written.
            Assert.All(data[2].GetValues(), v => Assert.True(double.IsNaN(v)));
            Assert.Equal(new[] { 5.0, 7.0 }, data[3].GetValues());
            // A path that does not exist throws OpenTDException on construction.
            Assert.Throws<OpenTDException>(() => new SaveFile(path + ".missing"));
            Assert.Equal(new long[] { 20 }, save.GetNodeIds("WALL"));
        }

        [Fact]
        public void CsrGivesRecordsTimesIdsAndDataInWorkingUnits()
        {
            // Temperatures in F, times in hours (time digit 3).
            var folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "results.txt"), Results("131311110",
                "fluid LOOP\nlumps LOOP 1 2\npaths LOOP 5\n",
                "record 3 0\nTL 32 212\nFR 3600\nnsol 1\nrecord 4 0.5\nTL 50 -40\nFR 3600\nnsol 2\n"));
            var csr = new CSR(folder);

            Assert.Equal(new long[] { 3, 4 }, csr.GetRecordNumbers());
            // Record 4's time of 0.5 h becomes 1800 s.
            Assert.Equal(new[] { 0.0, 1800.0 }, csr.GetTimes().GetValues(), new Near());
            Assert.Equal(new long[] { 1, 2 }, csr.GetLumpIds("LOOP"));
            // GetNsol takes a record number, not a position, so record 4 gives 2.
            Assert.Equal(2, csr.GetNsol(4));

            // Arrays follow the requested order. LOOP.2 comes first: 212 and -40 F give 373.15 and
            // 233.15 K. LOOP.1 follows: 32 and 50 F give 273.15 and 283.15 K.
            var data = csr.GetData(new ItemIdentifierCollection("LOOP.2", "LOOP.1"), StandardDataSubtypes.TL);

            Assert.Equal(new[] { 373.15, 233.15 }, data[0].GetValues(), new Near());
            Assert.Equal(new[] { 273.15, 283.15 }, data[1].GetValues(), new Near());
            // A new, empty folder has no results file, so the CSR constructor throws.
            Assert.Throws<OpenTDException>(() => new CSR(NewFolder()));

            // A flow rate of 3600 kg/hr is 1 kg/s, 7936.64 lbm/hr in English working units.
            Units.SaveWorkingUnits();
            try
            {
                Units.WorkingUnits.SetToEng();
                Assert.Equal(7936.64, csr.GetData(new ItemIdentifierCollection("LOOP.5"), StandardDataSubtypes.FR)[0].GetValues()[0], 2);
            }
            finally
            {
                Units.RestoreWorkingUnits();
            }
        }

        /// <summary>
        /// Treats doubles less than 1e-9 apart as equal. GetHashCode returns 0 for every value, so
        /// a hash-based comparison cannot separate values that Equals would match.
        /// </summary>
        private class Near : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y) { return System.Math.Abs(x - y) < 1e-9; }
            public int GetHashCode(double x) { return 0; }
        }
    }
}
