/*
 * Defines one IDimension implementation per compound physical quantity, each a small stateless
 * class that pairs a unit conversion with display labels. ConvertFromSI hands the value to a Units
 * routine with Units.SI as the source and the caller's UnitsData as the target, and ConvertToSI
 * calls the same routine with the two unit sets swapped, so each pair converts out of and back
 * into SI. GetUnitsName builds a label from UnitsData.Text of the base units the quantity is made
 * of, and GetTitle wraps GetName and that label as "Name (units)". The two conversion methods take
 * their arguments in different orders: value first when leaving SI, units first when entering it.
 */
using System;
using System.Text;

namespace OpenTDv63.Dimension
{
    /// <summary>
    /// Energy per time per cubed model length. If Text gives J for energy, s for time and m for
    /// length, the label reads J/s/m^3 and GetTitle gives "Heat Rate / Volume (J/s/m^3)".
    /// </summary>
    public class HeatRatePerVolume : IDimension
    {
        /// <summary>
        /// Units.SI is passed as the source and units as the target, so x must already be in SI and
        /// the result is in the caller's units.
        /// </summary>
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertHeatRatePerVolume(Units.SI, x, units);
        }

        /// <summary>
        /// Same routine as ConvertFromSI with source and target swapped: x is read in the caller's
        /// units and the result is in SI.
        /// </summary>
        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertHeatRatePerVolume(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Heat Rate / Volume";
        }

        public string GetUnitsName(UnitsData units)
        {
            // Volume is written as modelLength raised to ^3 rather than as its own volume unit, so
            // the label follows whichever length unit the model uses.
            return UnitsData.Text(units.energy) + "/" + UnitsData.Text(units.time) + "/" + UnitsData.Text(units.modelLength) + "^3";
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Pressure divided by cubed model length. Both directions go through
    /// Units.ConvertPressurePerVolume with SI on the opposite side.
    /// </summary>
    public class PressurePerVolume : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertPressurePerVolume(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertPressurePerVolume(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Pressure/Volume";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.pressure) + "/" + UnitsData.Text(units.modelLength) + "^3";
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Mass per time per squared model length, which is a flow through an area. The label ends in
    /// ^2 for that reason, e.g. kg/s/m^2 if those are the unit texts.
    /// </summary>
    public class MassFlux : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertMassFlux(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertMassFlux(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Mass Flux";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.mass) + "/" + UnitsData.Text(units.time) + "/" + UnitsData.Text(units.modelLength) + "^2";
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Reciprocal of a volume. The label has no numerator unit, only "1/" in front of the cubed
    /// model length.
    /// </summary>
    public class InverseVolume : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertInverseVolume(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertInverseVolume(units, x, Units.SI);
        }

        public string GetName()
        {
            return "1/Volume";
        }

        public string GetUnitsName(UnitsData units)
        {
            // With a length text of m this yields "1/m^3", and GetTitle gives "1/Volume (1/m^3)".
            return "1/" + UnitsData.Text(units.modelLength) + "^3";
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Energy divided by squared model length, converted through Units.ConvertEnergyPerArea.
    /// </summary>
    public class EnergyPerArea : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertEnergyPerArea(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertEnergyPerArea(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Energy/Area";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.energy) + "/" + UnitsData.Text(units.modelLength) + "^2";
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Energy divided by a single power of model length, so the label has no exponent.
    /// </summary>
    public class EnergyPerLength : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertEnergyPerLength(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertEnergyPerLength(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Energy/Length";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.energy) + "/" + UnitsData.Text(units.modelLength);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Energy per unit mass. GetName reports "Specific Energy" rather than a name built from the
    /// two units.
    /// </summary>
    public class EnergyPerMass : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertEnergyPerMass(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertEnergyPerMass(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Specific Energy";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.energy) + "/" + UnitsData.Text(units.mass);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Handled as a plain energy: the conversion uses the energy unit alone and the label is just
    /// the energy text, so no per-mass factor is involved.
    /// </summary>
    public class Enthalpy : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            // Units.Convert is given the individual energy unit fields rather than whole UnitsData
            // objects, because only one base unit takes part.
            return Units.Convert(Units.SI.energy, x, units.energy);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.Convert(units.energy, x, Units.SI.energy);
        }

        public string GetName()
        {
            return "Enthalpy";
        }

        public string GetUnitsName(UnitsData units)
        {
            // A format with a single placeholder produces the same text as
            // UnitsData.Text(units.energy) on its own.
            return string.Format("{0}", UnitsData.Text(units.energy));
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Measured as energy per temperature. Conversion is delegated to ConvertEnergyPerTemperature,
    /// and the label is energy/temp, e.g. J/K.
    /// </summary>
    public class Entropy : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertEnergyPerTemperature(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertEnergyPerTemperature(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Entropy";
        }

        public string GetUnitsName(UnitsData units)
        {
            return string.Format("{0}/{1}", UnitsData.Text(units.energy), UnitsData.Text(units.temp));
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }
    
    /// <summary>
    /// A single base unit, like Enthalpy, so Units.Convert on the force field is enough and the
    /// label is the force text alone.
    /// </summary>
    public class Force : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.Convert(Units.SI.force, x, units.force);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.Convert(units.force, x, Units.SI.force);
        }

        public string GetName()
        {
            return "Force";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.force);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }
    
    /// <summary>
    /// Cubed model length per time. The ^3 sits before the slash in the label, e.g. m^3/s.
    /// </summary>
    public class VolumeFlowRate : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertVolumeFlowRate(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertVolumeFlowRate(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Volume Flow Rate";
        }

        public string GetUnitsName(UnitsData units)
        {
            // Both the label and the conversion routine depend on modelLength and time only.
            return UnitsData.Text(units.modelLength) + "^3/" + UnitsData.Text(units.time);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Mass per model length. GetName reports "Linear Mass Density".
    /// </summary>
    public class MassPerLength : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertMassPerLength(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertMassPerLength(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Linear Mass Density";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.mass) + "/" + UnitsData.Text(units.modelLength);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// The length part of the label uses orbitLength, not modelLength, so orbital speeds are
    /// labelled in their own length unit. GetName still reports plain "Velocity".
    /// </summary>
    public class OrbitVelocity : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertOrbitVelocity(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertOrbitVelocity(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Velocity";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.orbitLength) + "/" + UnitsData.Text(units.time);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Voltage per temperature, converted through Units.ConvertVoltsPerTemp. The label is
    /// voltage/temp, e.g. V/K.
    /// </summary>
    public class VoltsPerTemp : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertVoltsPerTemp(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertVoltsPerTemp(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Voltage/Temperature";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.voltage) + "/" + UnitsData.Text(units.temp);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Electrical resistivity expressed from base units as voltage times length over current.
    /// </summary>
    public class Resistivity : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertResistivity(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertResistivity(units, x, Units.SI);
        }

        public string GetName()
        {
            return "Electrical Resistivity";
        }

        public string GetUnitsName(UnitsData units)
        {
            // "." stands for multiplication here, so with V, m and A the label reads V.m/A.
            return UnitsData.Text(units.voltage) + "." + UnitsData.Text(units.modelLength)
                + "/" + UnitsData.Text(units.current);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// Reciprocal of a pressure. As with InverseVolume, the label has only "1/" before the pressure
    /// text.
    /// </summary>
    public class InversePressure : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertInversePressure(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertInversePressure(units, x, Units.SI);
        }

        public string GetName()
        {
            return "1/Pressure";
        }

        public string GetUnitsName(UnitsData units)
        {
            return "1/" + UnitsData.Text(units.pressure);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// GetName returns the short form "dFR/dP". The units are mass per time per pressure.
    /// </summary>
    public class MassFlowratePerPressure : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertMassFlowratePerPressure(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertMassFlowratePerPressure(units, x, Units.SI);
        }

        public string GetName()
        {
            return "dFR/dP";
        }

        public string GetUnitsName(UnitsData units)
        {
            return UnitsData.Text(units.mass) + "/" + UnitsData.Text(units.time) +
                "/" + UnitsData.Text(units.pressure);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

    /// <summary>
    /// GetName returns "dFR/dh". The denominator is the energy unit alone, matching how Enthalpy is
    /// converted and labelled in this file.
    /// </summary>
    public class MassFlowratePerEnthalpy : IDimension
    {
        public double ConvertFromSI(double x, UnitsData units)
        {
            return Units.ConvertMassFlowratePerEnthalpy(Units.SI, x, units);
        }

        public double ConvertToSI(UnitsData units, double x)
        {
            return Units.ConvertMassFlowratePerEnthalpy(units, x, Units.SI);
        }

        public string GetName()
        {
            return "dFR/dh";
        }

        public string GetUnitsName(UnitsData units)
        {
            // E.g. kg/s/J if those are the mass, time and energy texts.
            return UnitsData.Text(units.mass) + "/" + UnitsData.Text(units.time) +
                "/" + UnitsData.Text(units.energy);
        }

        public string GetTitle(UnitsData units)
        {
            return string.Format("{0} ({1})", GetName(), GetUnitsName(units));
        }
    }

}
