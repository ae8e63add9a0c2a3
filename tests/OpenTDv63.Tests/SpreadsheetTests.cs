/*
 * Writes small CSV files to one temp path and reads them through one SpreadsheetDataFile, checking
 * record numbers, times, node and register names, unit conversion, locale handling and bad cells.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using OpenTDv63.Results.Dataset;
using Xunit;

namespace OpenTDv63.Tests
{
    public class SpreadsheetTests
    {
        [Fact]
        public void SpreadsheetGivesColumnsInWorkingUnits()
        {
            // Names row, units row (a blank cell takes the working units), then one record a row.
            var path = Path.GetTempFileName();
            // The 2-minute time reads back as 120; the blank MAIN.T2 cell gives NaN, and TSINK has
            // no units cell.
            File.WriteAllText(path, "time,MAIN.T1,MAIN.T2,TSINK\nmin,F,C\n0,32,100,300\n2,212,,310\n");
            var sheet = new SpreadsheetDataFile(path);

            Assert.Equal(new long[] { 0, 1 }, sheet.GetRecordNumbers());
            Assert.Equal(new[] { 0.0, 120.0 }, sheet.GetTimes().GetValues());
            Assert.Equal(new long[] { 1, 2 }, sheet.GetNodeIds("MAIN"));
            Assert.Equal(new[] { "TSINK" }, sheet.GetRegisterNames());

            // Columns come back in the order asked for, not the order in the file.
            var data = sheet.GetData("MAIN.T2", "MAIN.T1", "TSINK");

            Assert.Equal(new[] { 373.15, double.NaN }, data[0].GetValues());
            // 32 F and 212 F are 273.15 K and 373.15 K.
            Assert.Equal(273.15, data[1].GetValues()[0], 9);
            Assert.Equal(373.15, data[1].GetValues()[1], 9);
            Assert.Equal(new[] { 300.0, 310.0 }, data[2].GetValues());

            Units.SaveWorkingUnits();
            try
            {
                Units.WorkingUnits.temp = UnitsData.Temp.F;
                // Under F working units, record 1's MAIN.T1 comes back as its written 212.
                Assert.Equal(212.0, sheet.GetDataAtRecord(StandardDataSubtypes.T, 1)[0], 9);
                Assert.Equal(310.0, sheet.GetRegisterDataAtRecord(1, StandardDataSubtypes.T, Units.WorkingUnits)[0], 9);
            }
            finally
            {
                // Working units are shared, so they are restored even when an assert fails.
                Units.RestoreWorkingUnits();
            }

            // Points are decimal points under a comma-decimal locale too.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The same sheet object sees the rewritten file.
                File.WriteAllText(path, "MAIN.T1\nK\n2.5\n");
                Assert.Equal(new[] { 2.5 }, sheet.GetData("MAIN.T1")[0].GetValues(Units.SI));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            File.WriteAllText(path, "MAIN.T1\nK\nwarm\n");
            // A non-numeric cell fails even a call that asks only for record numbers.
            Assert.Throws<OpenTDException>(() => sheet.GetRecordNumbers());
        }
    }
}
