/*
 * Checks time windows cut from one run and the joining of two runs. The checks are traced through
 * record times, record numbers and per-record counters.
 */
using OpenTDv63.Results.Dataset;
using Xunit;
using static OpenTDv63.Tests.StandInResults;

namespace OpenTDv63.Tests
{
    public class DatasetSliceTests
    {
        [Fact]
        public void SlicesAndConcatenatesRuns()
        {
            var a = new SaveFile(Write("thermal MAIN\nnodes MAIN 1\nrecord 1 0\nT 10\nnsol 5\nrecord 2 10\nT 20\nnsol 6\n"
                + "record 3 20\nT 30\nnsol 7\nrecord 4 30\nT 40\nnsol 8\n"));
            var b = new SaveFile(Write("thermal MAIN\nnodes MAIN 1\nuserarray HX real 0\nrecord 1 0\nT 50\nnsol 9\nHX 1.5\n"
                + "record 2 5\nT 60\nnsol 11\nnpcsrec 4\n"));

            // The window 12 to 18 falls between times 10 and 20, and both of those records are
            // returned. A start before 0 begins at the first record.
            Assert.Equal(new double[] { 10, 20 }, new DatasetSlice(a, 12, 18).GetTimes().GetValues());
            Assert.Equal(new double[] { 0, 10, 20 }, new DatasetSlice(a, -5, 15).GetTimes().GetValues());
            var tail = new DatasetSlice(a, 15, 100);
            Assert.Equal(new long[] { 2, 3, 4 }, tail.GetRecordNumbers());
            Assert.Equal(new[] { 293.15, 303.15, 313.15 }, Round(tail.GetData("MAIN.T1")[0].GetValues()));
            // A reversed window throws, and so does a window lying wholly after the last time, 30.
            Assert.Throws<OpenTDException>(() => new DatasetSlice(a, 20, 10).GetTimes());
            Assert.Throws<OpenTDException>(() => new DatasetSlice(a, 40, 50).GetTimes());

            var both = new ConcatenatedDataset { InputDatasets = { a, b } };
            // b's times 0 and 5 continue from a's last time of 30, so they become 30 and 35. Its
            // two records are numbered 6 and 7, and record 6 is where b's counters and its user
            // array are found.
            Assert.Equal(new double[] { 0, 10, 20, 30, 30, 35 }, both.GetTimes().GetValues());
            Assert.Equal(new long[] { 1, 2, 3, 4, 6, 7 }, both.GetRecordNumbers());
            Assert.Equal(new[] { 283.15, 293.15, 303.15, 313.15, 323.15, 333.15 }, Round(both.GetData("MAIN.T1")[0].GetValues()));
            Assert.Equal(new long[] { 6, 9, 11, 4 }, new[] { both.GetNsol(2), both.GetNsol(6), both.GetNsol(7), both.GetNpcsrec(7) });
            Assert.Equal("HX", Assert.Single(both.GetUdfasAtRecord(6)).SindaDesignator);
        }
    }
}
