/*
 * Carries the drawing units plus five calculation-units settings for the connected ThermalDesktop
 * over two channels. The UnitsData goes through td.SetDwgUnits and td.GetDwgUnits. The five int
 * properties go through td.TdProxy as an AdditionalUnitsSettings object, field for field. Unlike
 * the other preference classes it has no DataContract attribute and no parameterless constructor,
 * so every instance is bound to a ThermalDesktop from the start.
 */
using OpenTDv63;

namespace OpenTDv63.UserPreferences
{
    public class UnitsPreferences : TdConnected, IUpdatable, ITdDerived
    {
        public UnitsPreferences(ThermalDesktop _td) 
        {
            td = _td;
            Units = new UnitsData();
            DoNotScaleModelOnNextUpdate = false;
        }

        public void Update()
        {
            td.SetDwgUnits(Units, DoNotScaleModelOnNextUpdate);
            // Clearing the flag right after SetDwgUnits makes it apply to a single Update: set it
            // true and the next Update passes true, but a second Update passes false. If
            // SetDwgUnits throws, the flag stays set and the additional settings are not sent.
            DoNotScaleModelOnNextUpdate = false;

            td.TdProxy.SetPreferencesAdditionalUnitsSettings(new Internal.Communication.AdditionalUnitsSettings()
            {
                calculationEngUnitsPressurePSIAorGaugeCombo = EngUnitsPressurePSIAorGaugeIndex,
                calculationOutputUnits = calculationOutputUnits,
                calculationEngUnitsTemperatureForRCombo = EngUnitsTemperatureIndex,
                calculationSiUnitsTemperatureCorKCombo = SiUnitsTemperatureIndex,
                calculationUnitsThermalOnlyInterfaceOrENG_SI_controlled = UnitsThermalOnlyInterfaceOrENG_SI_controlled
            });
        }

        public void UpdateFromTD()
        {
            // Units is replaced by whatever GetDwgUnits returns. DoNotScaleModelOnNextUpdate is
            // left alone, so a pending no-scale request survives a refresh.
            Units = td.GetDwgUnits();

            var additional = td.TdProxy.GetPreferencesAdditionalUnitsSettings();
            EngUnitsPressurePSIAorGaugeIndex = additional.calculationEngUnitsPressurePSIAorGaugeCombo;
            calculationOutputUnits = additional.calculationOutputUnits;
            EngUnitsTemperatureIndex = additional.calculationEngUnitsTemperatureForRCombo;
            SiUnitsTemperatureIndex = additional.calculationSiUnitsTemperatureCorKCombo;
            UnitsThermalOnlyInterfaceOrENG_SI_controlled = additional.calculationUnitsThermalOnlyInterfaceOrENG_SI_controlled;
        }

        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git\src\MainUI\UnitsDialog.h"; } }
        string ITdDerived.TdClassName { get { return "UnitsDialog"; } }

        public UnitsData Units { get; set; }
        public bool DoNotScaleModelOnNextUpdate { get; set; }

        public int SiUnitsTemperatureIndex { get; set; }
        public int EngUnitsPressurePSIAorGaugeIndex { get; set; }
        public int EngUnitsTemperatureIndex { get; set; }
        public int calculationOutputUnits { get; set; }
        public int UnitsThermalOnlyInterfaceOrENG_SI_controlled { get; set; }
    }
}
