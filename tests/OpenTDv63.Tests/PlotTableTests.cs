/*
 * Checks the text tables SimplePlot writes. Each has an optional title line, a header giving each
 * column's name and unit, then one row per point. Series come from a save file, from bare arrays
 * indexed from 0, or from arrays plotted against record number. Numbers print with a period under
 * any thread culture, and mismatched or out-of-range data is refused with OpenTDException.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using OpenTDv63.Results.Dataset;
using OpenTDv63.Results.Plot;
using Xunit;
using static OpenTDv63.Tests.StandInResults;

namespace OpenTDv63.Tests
{
    public class PlotTableTests
    {
        // Only the tables: Mono's Chart control throws NotImplementedException, so no window or image.
        [Fact]
        public void PlotWritesItsTableInWorkingUnits()
        {
            // The file's times are 0 and 60 s, giving 0 and 1 in minutes. Its temperatures are
            // already in C, so 10 to 40 print unchanged in C working units.
            var run = new SaveFile(Write("thermal MAIN\nnodes MAIN 1 2\nrecord 1 0\nT 10 20\nrecord 2 60\nT 30 40\n"));
            var plot = new SimplePlot("Wall");
            plot.AddSeries(run.GetData("MAIN.T1", "MAIN.T2"));
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Units.SaveWorkingUnits();
            try
            {
                Units.WorkingUnits.temp = UnitsData.Temp.C;
                Units.WorkingUnits.time = UnitsData.Time.MIN;
                plot.SaveAsTable(path);
                Assert.Equal("Wall\nTime (min),MAIN.T1 from run.sav (C),MAIN.T2 from run.sav (C)\n0,10,20\n1,30,40\n",
                    File.ReadAllText(path).Replace("\r\n", "\n"));
            }
            finally
            {
                Units.RestoreWorkingUnits();
            }

            // The axes keep the units they were made with; unconsolidated, each series has its own x column.
            Assert.StartsWith("Wall\nTime (min);MAIN.T1 from run.sav (C);Time (min);MAIN.T2 from run.sav (C)\n0;10;0;20\n",
                plot.GetAsTable(";", false).Replace("\r\n", "\n"));
            var indexed = new SimplePlot { TitleEnabled = false };
            indexed.AddSeries(new double[] { 5, 7 });
            Assert.EndsWith("\n0,5\n1,7\n", indexed.GetAsTable().Replace("\r\n", "\n"));
            var half = new SimplePlot { TitleEnabled = false };
            half.AddSeries(new double[] { 2.5 });
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, yet the table still shows 2.5, so the number
            // format does not follow the thread culture. The culture is put back in finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.EndsWith("\n0,2.5\n", half.GetAsTable().Replace("\r\n", "\n"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            var byRecord = new SimplePlot { TitleEnabled = false };
            // An x array of subtype RECORDNUM makes the x header read "Record Number".
            byRecord.AddSeries(new DataArray(StandardDataSubtypes.RECORDNUM, new double[] { 1, 2 }, Units.SI), run.GetData("MAIN.T1")[0]);
            Assert.StartsWith("Record Number,", byRecord.GetAsTable());
            // After a 1e29 value is added, GetAsTable throws. A Series2d whose x and y arrays have
            // lengths 1 and 2 is refused in its constructor.
            indexed.AddSeries(new double[] { 1e29 });
            Assert.Throws<OpenTDException>(() => indexed.GetAsTable());
            Assert.Throws<OpenTDException>(() => new Series2d(new DataArray(new double[] { 1 }), new DataArray(new double[] { 1, 2 })));
        }
    }
}
