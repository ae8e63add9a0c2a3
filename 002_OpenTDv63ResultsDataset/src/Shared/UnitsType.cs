using Type = OpenTDv63.UnitsData.UnitsType;

namespace OpenTDv63.Shared.UnitsData
{
    /// <summary>
    /// The names DataSubtype's catalogue gives the unit types, each standing for the type of
    /// UnitsData.UnitsType with the same quantity. NOT_SET names dimensionless quantities and is
    /// DIMENSIONLESS; a quantity UnitsData.UnitsType has no type for is UNITS_NOT_SET. Values of
    /// either are never converted.
    /// </summary>
    public static class UnitsType
    {
        public const Type NOT_SET = Type.DIMENSIONLESS;
        public const Type TIME = Type.TIME;
        public const Type LENGTH = Type.MODEL_LENGTH;
        public const Type AREA = Type.AREA;
        public const Type VOLUME = Type.VOLUME;
        public const Type ANGLE = Type.ANGLE;
        public const Type MASS = Type.MASS;
        public const Type ENERGY = Type.ENERGY;
        public const Type ENERGY_PER_MASS = Type.ENERGY_PER_MASS;
        public const Type DENSITY = Type.DENSITY;
        public const Type PRESSURE = Type.PRESSURE;
        public const Type VELOCITY = Type.VELOCITY;
        public const Type TORQUE = Type.TORQUE;
        /// <summary>The catalogue gives this name to mass flow rates (FR, FRC, SMFR, ...), not to flow per area.</summary>
        public const Type MASS_FLUX = Type.MASS_FLOWRATE;
        public const Type TEMPERATURE = Type.TEMP;
        /// <summary>A difference of temperatures: scaled by degree size, with no offset.</summary>
        public const Type DELTA_TEMPERATURE = Type.TEMP_ABS;
        public const Type HEAT = Type.HEAT_RATE;
        public const Type CONDUCTANCE = Type.COND;
        public const Type THERMAL_CAPACITANCE = Type.THERMAL_MASS;
        public const Type HEAT_TRANSFER_COEFFICIENT = Type.COND_PER_AREA;
        public const Type VOLUMETRIC_FLOWRATE = Type.VOLUME_FLOWRATE;
        public const Type ROTATIONAL_VELOCITY = Type.ROTATION;
        public const Type ACCELERATION = Type.GRAVITY;
        /// <summary>Mass per length to the fourth power.</summary>
        public const Type INERTANCE = Type.INERTIAL;
        /// <summary>Fractional change of volume per pressure.</summary>
        public const Type COMPLIANCE = Type.INVERSE_PRESSURE;
        /// <summary>Change of pressure per volume.</summary>
        public const Type SPRING_CONSTANT = Type.PRESSUREPERVOLUME;
        public const Type PARTIAL_DERIVATIVE_FLOW_RATE = Type.MASS_FLOWRATE_PER_PRESSURE;
        public const Type FLOWRATE_ENTHALPY_DERIVATIVE = Type.MASS_FLOWRATE_PER_ENTHALPY;
        public const Type AREA_DIFFUSIVITY = Type.UNITS_NOT_SET;
        public const Type FLOWRATE_COEFFICIENT = Type.UNITS_NOT_SET;
        public const Type VOLUME_FLUX_PER_ENERGY = Type.UNITS_NOT_SET;
    }
}
