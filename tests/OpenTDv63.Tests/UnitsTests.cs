/*
 * Checks unit conversion in several forms: single kinds converted directly, a Dimensional value
 * read back in the current working units, a compound units string split into its parts, and
 * compound and electrical kinds converted between whole UnitsData sets.
 */
using OpenTDv63;
using OpenTDv63.Dimension;
using Xunit;

namespace OpenTDv63.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void ConvertsAndParsesUnits()
        {
            Assert.Equal(0.3048, Units.Convert(UnitsData.ModelLength.FEET, 1, UnitsData.ModelLength.MET), 9);
            Assert.Equal(273.15, Units.Convert(UnitsData.Temp.F, 32, UnitsData.Temp.K), 9);

            var length = new Dimensional<ModelLength>(2.5, Units.SI);
            // Working units are global state, so they are saved before the change and restored in
            // finally even when the assertion fails.
            Units.SaveWorkingUnits();
            try
            {
                Units.WorkingUnits.modelLength = UnitsData.ModelLength.MM;
                // The value was built as 2.5 in SI, and the cast reads it in the working units, so
                // with millimetres as the length unit it gives 2500.
                Assert.Equal(2500.0, (double)length, 9);
            }
            finally
            {
                Units.RestoreWorkingUnits();
            }

            var units = new UnitsData("BTU/hr-ft^2-F");
            Assert.Equal(UnitsData.Energy.BTU, units.energy);
            Assert.Equal(UnitsData.Time.HR, units.time);
            Assert.Equal(UnitsData.ModelLength.FEET, units.modelLength);
            Assert.Equal(UnitsData.Temp.F, units.temp);
            // The parsed parts drive the compound conversion, so 1 BTU/hr-ft^2-F comes out as
            // about 5.678263 in SI.
            Assert.Equal(5.678263, Units.ConvertCondPerArea(units, 1, Units.SI), 5);
            // A string that yields no unit names throws OpenTDException.
            Assert.Throws<OpenTDException>(() => new UnitsData("42"));

            // Gauge pressure scales like absolute in compound kinds; electrical kinds convert.
            var psi = new UnitsData(Units.SI) { pressure = UnitsData.Pressure.PSI };
            var psig = new UnitsData(Units.SI) { pressure = UnitsData.Pressure.PSIG };
            Assert.Equal(Units.Convert(UnitsData.UnitsType.MASS_FLOWRATE_PER_PRESSURE, psi, 1, Units.SI),
                Units.Convert(UnitsData.UnitsType.MASS_FLOWRATE_PER_PRESSURE, psig, 1, Units.SI), 9);
            Assert.Equal(0.001, Units.Convert(UnitsData.UnitsType.CURRENT, new UnitsData(Units.SI) { current = UnitsData.Current.MILLI_AMPS }, 1, Units.SI), 9);
        }
    }
}
