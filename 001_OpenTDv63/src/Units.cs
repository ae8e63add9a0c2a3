/*
 * Converts numeric values between unit systems described by UnitsData, and wraps raw doubles in
 * objects tagged with a dimension chosen from a UnitsData.UnitsType. Each thread keeps its own
 * working UnitsData, created lazily as SI. Each thread also keeps its own stack, so callers can
 * save the current units, switch, and restore them in last-in, first-out order. Convert(type,
 * from, val, to) looks at the quantity type. It either sends the value to a base converter, which
 * scales through a pivot unit such as meters, seconds, joules, kelvin or pascals, or to a derived
 * converter that converts 1 in each base unit and combines those factors with the right powers.
 * Temperature and PSIG are the only units here with zero offsets. For that reason the derived
 * converters ask for degree size only and for gauge-free pressure, which keeps every derived
 * factor a pure multiplier.
 */
using OpenTDv63.Dimension;
using System;
using System.Collections.Generic;

namespace OpenTDv63
{
    /// <summary>
    /// Holds per-thread unit state and stateless conversion and wrapping helpers. The static
    /// constructor builds the SI and Eng instances once for the whole process, and every thread
    /// shares them.
    /// </summary>
    public static class Units
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy of this field. The null initializer only
        /// runs on the thread that runs the static constructor; other threads start with the
        /// default null anyway, and the WorkingUnits getter fills it on first read.
        /// </summary>
        [ThreadStatic]
        private static UnitsData _WorkingUnits = null;

        /// <summary>
        /// The unit system for the calling thread. The getter never returns null. A null field,
        /// whether never set or cleared through the setter, is replaced by a fresh UnitsData set to
        /// SI on that thread, so a new thread starts in SI and not in Eng.
        /// </summary>
        public static UnitsData WorkingUnits
        {
            get
            {
                // Lazy creation happens once per thread, because the field is thread-local. Two
                // threads reading this at the same time each build their own instance and do not
                // race.
                if (_WorkingUnits == null)
                {
                    _WorkingUnits = new UnitsData();
                    _WorkingUnits.SetToSI();
                }

                return _WorkingUnits;
            }
            // Stores the reference as given, with no copy. Later calls that mutate WorkingUnits,
            // such as SaveWorkingUnitsAndSetToSI, therefore change the caller's own object as
            // well.
            set
            {
                _WorkingUnits = value;
            }
        }

        /// <summary>
        /// readonly fixes these references, not the contents of the objects. Calling a mutating
        /// method such as SetToSI on SI or Eng would change them for every thread in the process.
        /// </summary>
        public static readonly UnitsData SI;
        public static readonly UnitsData Eng;
        
        /// <summary>
        /// The save stack is per thread. Units saved on one thread can only be restored on that
        /// same thread, and a restore on another thread sees a different stack.
        /// </summary>
        [ThreadStatic]
        private static Stack<UnitsData> _workingUnitsStack = null;

        /// <summary>
        /// Lazy accessor for the thread-local stack. Threads other than the one that ran the static
        /// constructor get their own empty stack on first use, instead of a null field.
        /// </summary>
        private static Stack<UnitsData> workingUnitsStack { get { if (_workingUnitsStack == null) { _workingUnitsStack = new Stack<UnitsData>(); } return _workingUnitsStack; } set { _workingUnitsStack = value; } }

        /// <summary>
        /// Runs once per process, before the first member of Units is used, and prepares the two
        /// fixed unit systems.
        /// </summary>
        static Units()
        {
            // Because the backing field is ThreadStatic, this assignment only reaches the thread
            // that runs the static constructor. The lazy getter covers every other thread.
            workingUnitsStack = new Stack<UnitsData>();
            SI = new UnitsData();
            // Each instance is created with the default constructor and then set to its system, so
            // SI and Eng are separate objects from any thread's working units.
            SI.SetToSI();
            Eng = new UnitsData();
            Eng.SetToEng();
        }

        /// <summary>
        /// Pushes a new UnitsData built from the current working units. The stack entry is
        /// therefore a different object from the live one that later code may change. Each call
        /// must be matched by one RestoreWorkingUnits on the same thread.
        /// </summary>
        public static void SaveWorkingUnits() { workingUnitsStack.Push(new UnitsData(WorkingUnits)); }

        /// <summary>
        /// Saves first and switches second. Restoring afterwards brings back the units that were
        /// active before the call.
        /// </summary>
        public static void SaveWorkingUnitsAndSetToSI()
        {
            SaveWorkingUnits();
            // SetToSI mutates the live WorkingUnits object, not the pushed one. If a caller
            // supplied that object through the setter, the caller's instance also becomes SI, and
            // RestoreWorkingUnits swaps in the pushed object rather than undoing the change on the
            // original.
            WorkingUnits.SetToSI();
        }

        /// <summary>
        /// Pops the most recent save and makes it the working units by reference.
        /// Stack&lt;T&gt;.Pop throws InvalidOperationException on an empty stack, so each restore
        /// must follow a matching save on this thread. Keeping the two calls in a try/finally pair
        /// keeps the stack balanced when an exception escapes.
        /// </summary>
        public static void RestoreWorkingUnits() { WorkingUnits = workingUnitsStack.Pop(); }

        #region Dimensional Stuff
        /// <summary>
        /// Returns a new dimension object for a quantity type, with no value attached. COND and
        /// HEAT_RATE_PER_DEG both give Conductance, and UNITS_NOT_SET gives Unknown instead of
        /// throwing. Any enum value not listed reaches the default branch, which throws
        /// OpenTDException naming the value. A new UnitsType must therefore be added here, in the
        /// four wrapping methods and in Convert.
        /// </summary>
        public static IDimension GetDimension(UnitsData.UnitsType type)
        {
            switch (type)
            {
                case UnitsData.UnitsType.ANGLE: return new Angle();
                case UnitsData.UnitsType.AREA: return new Area();
                case UnitsData.UnitsType.COND: return new Conductance();
                case UnitsData.UnitsType.COND_PER_AREA: return new CondPerArea();
                case UnitsData.UnitsType.COND_PER_LENGTH: return new CondPerLength();
                case UnitsData.UnitsType.CURRENT: return new Current();
                case UnitsData.UnitsType.DENSITY: return new Density();
                case UnitsData.UnitsType.DIMENSIONLESS: return new Dimensionless();
                case UnitsData.UnitsType.ENERGY: return new Energy();
                case UnitsData.UnitsType.ENERGY_PER_AREA: return new EnergyPerArea();
                case UnitsData.UnitsType.ENERGY_PER_LENGTH: return new EnergyPerLength();
                case UnitsData.UnitsType.ENERGY_PER_MASS: return new EnergyPerMass();
                case UnitsData.UnitsType.ENTHALPY: return new Enthalpy();
                case UnitsData.UnitsType.ENTROPY: return new Entropy();
                case UnitsData.UnitsType.FLUX: return new Flux();
                case UnitsData.UnitsType.FORCE: return new Force();
                case UnitsData.UnitsType.GRAVITY: return new Gravity();
                case UnitsData.UnitsType.HEAT_RATE: return new HeatRate();
                // Shares the Conductance class with COND, so a caller cannot tell these two types
                // apart from the returned object alone.
                case UnitsData.UnitsType.HEAT_RATE_PER_DEG: return new Conductance();
                case UnitsData.UnitsType.INERTIAL: return new Inertial();
                case UnitsData.UnitsType.INVERSE_PRESSURE: return new InversePressure();
                case UnitsData.UnitsType.INVERSE_VOLUME: return new InverseVolume();
                case UnitsData.UnitsType.MASS: return new Mass();
                case UnitsData.UnitsType.MASS_FLOWRATE: return new MassFlowRate();
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_ENTHALPY: return new MassFlowratePerEnthalpy();
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_PRESSURE: return new MassFlowratePerPressure();
                case UnitsData.UnitsType.MASS_FLUX: return new MassFlux();
                case UnitsData.UnitsType.MASS_PER_LENGTH: return new MassPerLength();
                case UnitsData.UnitsType.MODEL_LENGTH: return new ModelLength();
                case UnitsData.UnitsType.MOMENTOFINERTIA: return new MomentOfInertia();
                case UnitsData.UnitsType.MULTIUNITS: throw new NotImplementedException();
                case UnitsData.UnitsType.ORBIT_LENGTH: return new OrbitLength();
                case UnitsData.UnitsType.PRESSURE: return new Pressure();
                case UnitsData.UnitsType.PRESSUREPERVOLUME: return new PressurePerVolume();
                case UnitsData.UnitsType.RESISTIVITY: return new Resistivity();
                case UnitsData.UnitsType.ROTATION: return new Rotation();
                case UnitsData.UnitsType.SPEC_HEAT: return new SpecificHeat();
                case UnitsData.UnitsType.SURFACE_TENSION: return new SurfaceTension();
                case UnitsData.UnitsType.TEMP: return new Temp();
                case UnitsData.UnitsType.TEMP_ABS: return new TempAbs();
                case UnitsData.UnitsType.THERMAL_MASS: return new ThermalMass();
                case UnitsData.UnitsType.TIME: return new Time();
                case UnitsData.UnitsType.TORQUE: return new Torque();
                // UNITS_NOT_SET still yields an object, tagged Unknown, so callers that accept any
                // IDimension keep working.
                case UnitsData.UnitsType.UNITS_NOT_SET: return new Unknown();

                case UnitsData.UnitsType.VELOCITY: return new Velocity();
                case UnitsData.UnitsType.VISCOSITY: return new DynamicViscosity();
                case UnitsData.UnitsType.VOLTAGE: return new Voltage();
                case UnitsData.UnitsType.VOLTS_PER_TEMP: return new VoltsPerTemp();
                case UnitsData.UnitsType.VOLUME: return new Volume();
                case UnitsData.UnitsType.VOLUME_FLOWRATE: return new VolumeFlowRate();
                case UnitsData.UnitsType.VOLUME_Q: return new HeatRatePerVolume();
                default: throw new OpenTDException("Unkonwn UnitsType: '" + type.ToString() + "'.");
            }
        }
        /// <summary>
        /// Wraps x in Dimensional&lt;T&gt;, with T picked from type using the same type-to-class
        /// pairing as GetDimension. The return type is object because DIMENSIONLESS returns the
        /// bare double instead of a wrapper. Callers must check the runtime type before casting;
        /// for example, DIMENSIONLESS with 3.5 gives a boxed double, not a Dimensional.
        /// </summary>
        public static object GetDimensional(UnitsData.UnitsType type, double x)
        {
            switch (type)
            {
                case UnitsData.UnitsType.ANGLE: return new Dimensional<Angle>(x);
                case UnitsData.UnitsType.AREA: return new Dimensional<Area>(x);
                case UnitsData.UnitsType.COND: return new Dimensional<Conductance>(x);
                case UnitsData.UnitsType.COND_PER_AREA: return new Dimensional<CondPerArea>(x);
                case UnitsData.UnitsType.COND_PER_LENGTH: return new Dimensional<CondPerLength>(x);
                case UnitsData.UnitsType.CURRENT: return new Dimensional<Current>(x);
                case UnitsData.UnitsType.DENSITY: return new Dimensional<Density>(x);
                // No wrapper class is used for dimensionless values. The caller gets x itself,
                // boxed.
                case UnitsData.UnitsType.DIMENSIONLESS: return x;
                case UnitsData.UnitsType.ENERGY: return new Dimensional<Energy>(x);
                case UnitsData.UnitsType.ENERGY_PER_AREA: return new Dimensional<EnergyPerArea>(x);
                case UnitsData.UnitsType.ENERGY_PER_LENGTH: return new Dimensional<EnergyPerLength>(x);
                case UnitsData.UnitsType.ENERGY_PER_MASS: return new Dimensional<EnergyPerMass>(x);
                case UnitsData.UnitsType.ENTHALPY: return new Dimensional<Enthalpy>(x);
                case UnitsData.UnitsType.ENTROPY: return new Dimensional<Entropy>(x);
                case UnitsData.UnitsType.FLUX: return new Dimensional<Flux>(x);
                case UnitsData.UnitsType.FORCE: return new Dimensional<Force>(x);
                case UnitsData.UnitsType.GRAVITY: return new Dimensional<Gravity>(x);
                case UnitsData.UnitsType.HEAT_RATE: return new Dimensional<HeatRate>(x);
                // HEAT_RATE_PER_DEG is paired with Conductance, so its result has the same generic
                // type as COND.
                case UnitsData.UnitsType.HEAT_RATE_PER_DEG: return new Dimensional<Conductance>(x);
                case UnitsData.UnitsType.INERTIAL: return new Dimensional<Inertial>(x);
                case UnitsData.UnitsType.INVERSE_PRESSURE: return new Dimensional<InversePressure>(x);
                case UnitsData.UnitsType.INVERSE_VOLUME: return new Dimensional<InverseVolume>(x);
                case UnitsData.UnitsType.MASS: return new Dimensional<Mass>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE: return new Dimensional<MassFlowRate>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_ENTHALPY: return new Dimensional<MassFlowratePerEnthalpy>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_PRESSURE: return new Dimensional<MassFlowratePerPressure>(x);
                case UnitsData.UnitsType.MASS_FLUX: return new Dimensional<MassFlux>(x);
                case UnitsData.UnitsType.MASS_PER_LENGTH: return new Dimensional<MassPerLength>(x);
                case UnitsData.UnitsType.MODEL_LENGTH: return new Dimensional<ModelLength>(x);
                case UnitsData.UnitsType.MOMENTOFINERTIA: return new Dimensional<MomentOfInertia>(x);
                case UnitsData.UnitsType.MULTIUNITS: throw new NotImplementedException();
                case UnitsData.UnitsType.ORBIT_LENGTH: return new Dimensional<OrbitLength>(x);
                case UnitsData.UnitsType.PRESSURE: return new Dimensional<Pressure>(x);
                case UnitsData.UnitsType.PRESSUREPERVOLUME: return new Dimensional<PressurePerVolume>(x);
                case UnitsData.UnitsType.RESISTIVITY: return new Dimensional<Resistivity>(x);
                case UnitsData.UnitsType.ROTATION: return new Dimensional<Rotation>(x);
                case UnitsData.UnitsType.SPEC_HEAT: return new Dimensional<SpecificHeat>(x);
                case UnitsData.UnitsType.SURFACE_TENSION: return new Dimensional<SurfaceTension>(x);
                case UnitsData.UnitsType.TEMP: return new Dimensional<Temp>(x);
                case UnitsData.UnitsType.TEMP_ABS: return new Dimensional<TempAbs>(x);
                case UnitsData.UnitsType.THERMAL_MASS: return new Dimensional<ThermalMass>(x);
                case UnitsData.UnitsType.TIME: return new Dimensional<Time>(x);
                case UnitsData.UnitsType.TORQUE: return new Dimensional<Torque>(x);
                // Unset units still get a wrapper, tagged Unknown, rather than an exception.
                case UnitsData.UnitsType.UNITS_NOT_SET: return new Dimensional<Unknown>(x);

                case UnitsData.UnitsType.VELOCITY: return new Dimensional<Velocity>(x);
                case UnitsData.UnitsType.VISCOSITY: return new Dimensional<DynamicViscosity>(x);
                case UnitsData.UnitsType.VOLTAGE: return new Dimensional<Voltage>(x);
                case UnitsData.UnitsType.VOLTS_PER_TEMP: return new Dimensional<VoltsPerTemp>(x);
                case UnitsData.UnitsType.VOLUME: return new Dimensional<Volume>(x);
                case UnitsData.UnitsType.VOLUME_FLOWRATE: return new Dimensional<VolumeFlowRate>(x);
                case UnitsData.UnitsType.VOLUME_Q: return new Dimensional<HeatRatePerVolume>(x);
                default: throw new OpenTDException("Unkonwn UnitsType: '" + type.ToString() + "'.");
            }
        }
        /// <summary>
        /// Same pairing as GetDimensional, but builds DimensionalIfPositive&lt;T&gt; around x.
        /// DIMENSIONLESS again returns the raw double, so the result must be type-checked before it
        /// is cast.
        /// </summary>
        public static object GetDimensionalIfPositive(UnitsData.UnitsType type, double x)
        {
            switch (type)
            {
                case UnitsData.UnitsType.ANGLE: return new DimensionalIfPositive<Angle>(x);
                case UnitsData.UnitsType.AREA: return new DimensionalIfPositive<Area>(x);
                case UnitsData.UnitsType.COND: return new DimensionalIfPositive<Conductance>(x);
                case UnitsData.UnitsType.COND_PER_AREA: return new DimensionalIfPositive<CondPerArea>(x);
                case UnitsData.UnitsType.COND_PER_LENGTH: return new DimensionalIfPositive<CondPerLength>(x);
                case UnitsData.UnitsType.CURRENT: return new DimensionalIfPositive<Current>(x);
                case UnitsData.UnitsType.DENSITY: return new DimensionalIfPositive<Density>(x);
                // The dimensionless case skips the wrapper here too, so no positivity handling
                // applies to it.
                case UnitsData.UnitsType.DIMENSIONLESS: return x;
                case UnitsData.UnitsType.ENERGY: return new DimensionalIfPositive<Energy>(x);
                case UnitsData.UnitsType.ENERGY_PER_AREA: return new DimensionalIfPositive<EnergyPerArea>(x);
                case UnitsData.UnitsType.ENERGY_PER_LENGTH: return new DimensionalIfPositive<EnergyPerLength>(x);
                case UnitsData.UnitsType.ENERGY_PER_MASS: return new DimensionalIfPositive<EnergyPerMass>(x);
                case UnitsData.UnitsType.ENTHALPY: return new DimensionalIfPositive<Enthalpy>(x);
                case UnitsData.UnitsType.ENTROPY: return new DimensionalIfPositive<Entropy>(x);
                case UnitsData.UnitsType.FLUX: return new DimensionalIfPositive<Flux>(x);
                case UnitsData.UnitsType.FORCE: return new DimensionalIfPositive<Force>(x);
                case UnitsData.UnitsType.GRAVITY: return new DimensionalIfPositive<Gravity>(x);
                case UnitsData.UnitsType.HEAT_RATE: return new DimensionalIfPositive<HeatRate>(x);
                // Kept in step with the other tables: HEAT_RATE_PER_DEG maps to Conductance.
                case UnitsData.UnitsType.HEAT_RATE_PER_DEG: return new DimensionalIfPositive<Conductance>(x);
                case UnitsData.UnitsType.INERTIAL: return new DimensionalIfPositive<Inertial>(x);
                case UnitsData.UnitsType.INVERSE_PRESSURE: return new DimensionalIfPositive<InversePressure>(x);
                case UnitsData.UnitsType.INVERSE_VOLUME: return new DimensionalIfPositive<InverseVolume>(x);
                case UnitsData.UnitsType.MASS: return new DimensionalIfPositive<Mass>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE: return new DimensionalIfPositive<MassFlowRate>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_ENTHALPY: return new DimensionalIfPositive<MassFlowratePerEnthalpy>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_PRESSURE: return new DimensionalIfPositive<MassFlowratePerPressure>(x);
                case UnitsData.UnitsType.MASS_FLUX: return new DimensionalIfPositive<MassFlux>(x);
                case UnitsData.UnitsType.MASS_PER_LENGTH: return new DimensionalIfPositive<MassPerLength>(x);
                case UnitsData.UnitsType.MODEL_LENGTH: return new DimensionalIfPositive<ModelLength>(x);
                case UnitsData.UnitsType.MOMENTOFINERTIA: return new DimensionalIfPositive<MomentOfInertia>(x);
                case UnitsData.UnitsType.MULTIUNITS: throw new NotImplementedException();
                case UnitsData.UnitsType.ORBIT_LENGTH: return new DimensionalIfPositive<OrbitLength>(x);
                case UnitsData.UnitsType.PRESSURE: return new DimensionalIfPositive<Pressure>(x);
                case UnitsData.UnitsType.PRESSUREPERVOLUME: return new DimensionalIfPositive<PressurePerVolume>(x);
                case UnitsData.UnitsType.RESISTIVITY: return new DimensionalIfPositive<Resistivity>(x);
                case UnitsData.UnitsType.ROTATION: return new DimensionalIfPositive<Rotation>(x);
                case UnitsData.UnitsType.SPEC_HEAT: return new DimensionalIfPositive<SpecificHeat>(x);
                case UnitsData.UnitsType.SURFACE_TENSION: return new DimensionalIfPositive<SurfaceTension>(x);
                case UnitsData.UnitsType.TEMP: return new DimensionalIfPositive<Temp>(x);
                case UnitsData.UnitsType.TEMP_ABS: return new DimensionalIfPositive<TempAbs>(x);
                case UnitsData.UnitsType.THERMAL_MASS: return new DimensionalIfPositive<ThermalMass>(x);
                case UnitsData.UnitsType.TIME: return new DimensionalIfPositive<Time>(x);
                case UnitsData.UnitsType.TORQUE: return new DimensionalIfPositive<Torque>(x);
                case UnitsData.UnitsType.UNITS_NOT_SET: return new DimensionalIfPositive<Unknown>(x);

                case UnitsData.UnitsType.VELOCITY: return new DimensionalIfPositive<Velocity>(x);
                case UnitsData.UnitsType.VISCOSITY: return new DimensionalIfPositive<DynamicViscosity>(x);
                case UnitsData.UnitsType.VOLTAGE: return new DimensionalIfPositive<Voltage>(x);
                case UnitsData.UnitsType.VOLTS_PER_TEMP: return new DimensionalIfPositive<VoltsPerTemp>(x);
                case UnitsData.UnitsType.VOLUME: return new DimensionalIfPositive<Volume>(x);
                case UnitsData.UnitsType.VOLUME_FLOWRATE: return new DimensionalIfPositive<VolumeFlowRate>(x);
                case UnitsData.UnitsType.VOLUME_Q: return new DimensionalIfPositive<HeatRatePerVolume>(x);
                default: throw new OpenTDException("Unkonwn UnitsType: '" + type.ToString() + "'.");
            }
        }
        /// <summary>
        /// Array version of GetDimensional: the whole array goes into one DimensionalList&lt;T&gt;,
        /// with T chosen by the same pairing.
        /// </summary>
        public static object GetDimensionalList(UnitsData.UnitsType type, double[] x)
        {
            switch (type)
            {
                case UnitsData.UnitsType.ANGLE: return new DimensionalList<Angle>(x);
                case UnitsData.UnitsType.AREA: return new DimensionalList<Area>(x);
                case UnitsData.UnitsType.COND: return new DimensionalList<Conductance>(x);
                case UnitsData.UnitsType.COND_PER_AREA: return new DimensionalList<CondPerArea>(x);
                case UnitsData.UnitsType.COND_PER_LENGTH: return new DimensionalList<CondPerLength>(x);
                case UnitsData.UnitsType.CURRENT: return new DimensionalList<Current>(x);
                case UnitsData.UnitsType.DENSITY: return new DimensionalList<Density>(x);
                // Returns the same array reference that was passed in. Changes made through the
                // result are seen in the caller's array, and the reverse also holds.
                case UnitsData.UnitsType.DIMENSIONLESS: return x;
                case UnitsData.UnitsType.ENERGY: return new DimensionalList<Energy>(x);
                case UnitsData.UnitsType.ENERGY_PER_AREA: return new DimensionalList<EnergyPerArea>(x);
                case UnitsData.UnitsType.ENERGY_PER_LENGTH: return new DimensionalList<EnergyPerLength>(x);
                case UnitsData.UnitsType.ENERGY_PER_MASS: return new DimensionalList<EnergyPerMass>(x);
                case UnitsData.UnitsType.ENTHALPY: return new DimensionalList<Enthalpy>(x);
                case UnitsData.UnitsType.ENTROPY: return new DimensionalList<Entropy>(x);
                case UnitsData.UnitsType.FLUX: return new DimensionalList<Flux>(x);
                case UnitsData.UnitsType.FORCE: return new DimensionalList<Force>(x);
                case UnitsData.UnitsType.GRAVITY: return new DimensionalList<Gravity>(x);
                case UnitsData.UnitsType.HEAT_RATE: return new DimensionalList<HeatRate>(x);
                // HEAT_RATE_PER_DEG again shares Conductance with COND.
                case UnitsData.UnitsType.HEAT_RATE_PER_DEG: return new DimensionalList<Conductance>(x);
                case UnitsData.UnitsType.INERTIAL: return new DimensionalList<Inertial>(x);
                case UnitsData.UnitsType.INVERSE_PRESSURE: return new DimensionalList<InversePressure>(x);
                case UnitsData.UnitsType.INVERSE_VOLUME: return new DimensionalList<InverseVolume>(x);
                case UnitsData.UnitsType.MASS: return new DimensionalList<Mass>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE: return new DimensionalList<MassFlowRate>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_ENTHALPY: return new DimensionalList<MassFlowratePerEnthalpy>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_PRESSURE: return new DimensionalList<MassFlowratePerPressure>(x);
                case UnitsData.UnitsType.MASS_FLUX: return new DimensionalList<MassFlux>(x);
                case UnitsData.UnitsType.MASS_PER_LENGTH: return new DimensionalList<MassPerLength>(x);
                case UnitsData.UnitsType.MODEL_LENGTH: return new DimensionalList<ModelLength>(x);
                case UnitsData.UnitsType.MOMENTOFINERTIA: return new DimensionalList<MomentOfInertia>(x);
                case UnitsData.UnitsType.MULTIUNITS: throw new NotImplementedException();
                case UnitsData.UnitsType.ORBIT_LENGTH: return new DimensionalList<OrbitLength>(x);
                case UnitsData.UnitsType.PRESSURE: return new DimensionalList<Pressure>(x);
                case UnitsData.UnitsType.PRESSUREPERVOLUME: return new DimensionalList<PressurePerVolume>(x);
                case UnitsData.UnitsType.RESISTIVITY: return new DimensionalList<Resistivity>(x);
                case UnitsData.UnitsType.ROTATION: return new DimensionalList<Rotation>(x);
                case UnitsData.UnitsType.SPEC_HEAT: return new DimensionalList<SpecificHeat>(x);
                case UnitsData.UnitsType.SURFACE_TENSION: return new DimensionalList<SurfaceTension>(x);
                case UnitsData.UnitsType.TEMP: return new DimensionalList<Temp>(x);
                case UnitsData.UnitsType.TEMP_ABS: return new DimensionalList<TempAbs>(x);
                case UnitsData.UnitsType.THERMAL_MASS: return new DimensionalList<ThermalMass>(x);
                case UnitsData.UnitsType.TIME: return new DimensionalList<Time>(x);
                case UnitsData.UnitsType.TORQUE: return new DimensionalList<Torque>(x);
                case UnitsData.UnitsType.UNITS_NOT_SET: return new DimensionalList<Unknown>(x);

                case UnitsData.UnitsType.VELOCITY: return new DimensionalList<Velocity>(x);
                case UnitsData.UnitsType.VISCOSITY: return new DimensionalList<DynamicViscosity>(x);
                case UnitsData.UnitsType.VOLTAGE: return new DimensionalList<Voltage>(x);
                case UnitsData.UnitsType.VOLTS_PER_TEMP: return new DimensionalList<VoltsPerTemp>(x);
                case UnitsData.UnitsType.VOLUME: return new DimensionalList<Volume>(x);
                case UnitsData.UnitsType.VOLUME_FLOWRATE: return new DimensionalList<VolumeFlowRate>(x);
                case UnitsData.UnitsType.VOLUME_Q: return new DimensionalList<HeatRatePerVolume>(x);
                default: throw new OpenTDException("Unkonwn UnitsType: '" + type.ToString() + "'.");
            }
        }
        /// <summary>
        /// Array version of GetDimensionalIfPositive: one DimensionalIfPositiveList&lt;T&gt; wraps
        /// the whole array, with T chosen by the same pairing as the scalar methods.
        /// </summary>
        public static object GetDimensionalIfPositiveList(UnitsData.UnitsType type, double[] x)
        {
            switch (type)
            {
                case UnitsData.UnitsType.ANGLE: return new DimensionalIfPositiveList<Angle>(x);
                case UnitsData.UnitsType.AREA: return new DimensionalIfPositiveList<Area>(x);
                case UnitsData.UnitsType.COND: return new DimensionalIfPositiveList<Conductance>(x);
                case UnitsData.UnitsType.COND_PER_AREA: return new DimensionalIfPositiveList<CondPerArea>(x);
                case UnitsData.UnitsType.COND_PER_LENGTH: return new DimensionalIfPositiveList<CondPerLength>(x);
                case UnitsData.UnitsType.CURRENT: return new DimensionalIfPositiveList<Current>(x);
                case UnitsData.UnitsType.DENSITY: return new DimensionalIfPositiveList<Density>(x);
                // As in GetDimensionalList, the caller's own array comes back unwrapped, with no
                // copy.
                case UnitsData.UnitsType.DIMENSIONLESS: return x;
                case UnitsData.UnitsType.ENERGY: return new DimensionalIfPositiveList<Energy>(x);
                case UnitsData.UnitsType.ENERGY_PER_AREA: return new DimensionalIfPositiveList<EnergyPerArea>(x);
                case UnitsData.UnitsType.ENERGY_PER_LENGTH: return new DimensionalIfPositiveList<EnergyPerLength>(x);
                case UnitsData.UnitsType.ENERGY_PER_MASS: return new DimensionalIfPositiveList<EnergyPerMass>(x);
                case UnitsData.UnitsType.ENTHALPY: return new DimensionalIfPositiveList<Enthalpy>(x);
                case UnitsData.UnitsType.ENTROPY: return new DimensionalIfPositiveList<Entropy>(x);
                case UnitsData.UnitsType.FLUX: return new DimensionalIfPositiveList<Flux>(x);
                case UnitsData.UnitsType.FORCE: return new DimensionalIfPositiveList<Force>(x);
                case UnitsData.UnitsType.GRAVITY: return new DimensionalIfPositiveList<Gravity>(x);
                case UnitsData.UnitsType.HEAT_RATE: return new DimensionalIfPositiveList<HeatRate>(x);
                case UnitsData.UnitsType.HEAT_RATE_PER_DEG: return new DimensionalIfPositiveList<Conductance>(x);
                case UnitsData.UnitsType.INERTIAL: return new DimensionalIfPositiveList<Inertial>(x);
                case UnitsData.UnitsType.INVERSE_PRESSURE: return new DimensionalIfPositiveList<InversePressure>(x);
                case UnitsData.UnitsType.INVERSE_VOLUME: return new DimensionalIfPositiveList<InverseVolume>(x);
                case UnitsData.UnitsType.MASS: return new DimensionalIfPositiveList<Mass>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE: return new DimensionalIfPositiveList<MassFlowRate>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_ENTHALPY: return new DimensionalIfPositiveList<MassFlowratePerEnthalpy>(x);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_PRESSURE: return new DimensionalIfPositiveList<MassFlowratePerPressure>(x);
                case UnitsData.UnitsType.MASS_FLUX: return new DimensionalIfPositiveList<MassFlux>(x);
                case UnitsData.UnitsType.MASS_PER_LENGTH: return new DimensionalIfPositiveList<MassPerLength>(x);
                case UnitsData.UnitsType.MODEL_LENGTH: return new DimensionalIfPositiveList<ModelLength>(x);
                case UnitsData.UnitsType.MOMENTOFINERTIA: return new DimensionalIfPositiveList<MomentOfInertia>(x);
                case UnitsData.UnitsType.MULTIUNITS: throw new NotImplementedException();
                case UnitsData.UnitsType.ORBIT_LENGTH: return new DimensionalIfPositiveList<OrbitLength>(x);
                case UnitsData.UnitsType.PRESSURE: return new DimensionalIfPositiveList<Pressure>(x);
                case UnitsData.UnitsType.PRESSUREPERVOLUME: return new DimensionalIfPositiveList<PressurePerVolume>(x);
                case UnitsData.UnitsType.RESISTIVITY: return new DimensionalIfPositiveList<Resistivity>(x);
                case UnitsData.UnitsType.ROTATION: return new DimensionalIfPositiveList<Rotation>(x);
                case UnitsData.UnitsType.SPEC_HEAT: return new DimensionalIfPositiveList<SpecificHeat>(x);
                case UnitsData.UnitsType.SURFACE_TENSION: return new DimensionalIfPositiveList<SurfaceTension>(x);
                case UnitsData.UnitsType.TEMP: return new DimensionalIfPositiveList<Temp>(x);
                case UnitsData.UnitsType.TEMP_ABS: return new DimensionalIfPositiveList<TempAbs>(x);
                case UnitsData.UnitsType.THERMAL_MASS: return new DimensionalIfPositiveList<ThermalMass>(x);
                case UnitsData.UnitsType.TIME: return new DimensionalIfPositiveList<Time>(x);
                case UnitsData.UnitsType.TORQUE: return new DimensionalIfPositiveList<Torque>(x);
                case UnitsData.UnitsType.UNITS_NOT_SET: return new DimensionalIfPositiveList<Unknown>(x);

                case UnitsData.UnitsType.VELOCITY: return new DimensionalIfPositiveList<Velocity>(x);
                case UnitsData.UnitsType.VISCOSITY: return new DimensionalIfPositiveList<DynamicViscosity>(x);
                case UnitsData.UnitsType.VOLTAGE: return new DimensionalIfPositiveList<Voltage>(x);
                case UnitsData.UnitsType.VOLTS_PER_TEMP: return new DimensionalIfPositiveList<VoltsPerTemp>(x);
                case UnitsData.UnitsType.VOLUME: return new DimensionalIfPositiveList<Volume>(x);
                case UnitsData.UnitsType.VOLUME_FLOWRATE: return new DimensionalIfPositiveList<VolumeFlowRate>(x);
                case UnitsData.UnitsType.VOLUME_Q: return new DimensionalIfPositiveList<HeatRatePerVolume>(x);
                default: throw new OpenTDException("Unkonwn UnitsType: '" + type.ToString() + "'.");
            }
        }
        #endregion

        /// <summary>
        /// Converts one value of the given quantity type from one unit system to another. Base
        /// quantities call a single-unit overload with the matching fields of from and to; compound
        /// quantities call a ConvertXxx helper that combines factors. Example: VELOCITY with
        /// modelLength MET to FEET and time SEC to SEC turns 10 into 10 * 3.2808 / 1, about 32.81.
        /// </summary>
        public static double Convert(UnitsData.UnitsType type, UnitsData from, double val, UnitsData to)
        {
            switch (type)
            {
                case UnitsData.UnitsType.ANGLE: return Convert(from.angle, val, to.angle);
                case UnitsData.UnitsType.AREA: return ConvertArea(from, val, to);
                case UnitsData.UnitsType.COND: return ConvertConductance(from, val, to);
                case UnitsData.UnitsType.COND_PER_AREA: return ConvertCondPerArea(from, val, to);
                case UnitsData.UnitsType.COND_PER_LENGTH: return ConvertCondPerLength(from, val, to);
                case UnitsData.UnitsType.CURRENT: return Convert(from.current, val, to.current);
                case UnitsData.UnitsType.DENSITY: return ConvertDensity(from, val, to);
                // Dimensionless values carry no units, so val is returned unchanged whatever from
                // and to hold.
                case UnitsData.UnitsType.DIMENSIONLESS: return val;
                case UnitsData.UnitsType.ENERGY: return Convert(from.energy, val, to.energy);
                case UnitsData.UnitsType.ENERGY_PER_AREA: return ConvertEnergyPerArea(from, val, to);
                case UnitsData.UnitsType.ENERGY_PER_LENGTH: return ConvertEnergyPerLength(from, val, to);
                case UnitsData.UnitsType.ENERGY_PER_MASS: return ConvertEnergyPerMass(from, val, to);
                // ENTHALPY is converted with the energy unit alone, exactly like ENERGY, with no
                // mass term.
                case UnitsData.UnitsType.ENTHALPY: return Convert(from.energy, val, to.energy);
                // ENTROPY and THERMAL_MASS both go through energy per temperature degree, so they
                // convert identically.
                case UnitsData.UnitsType.ENTROPY: return ConvertEnergyPerTemperature(from, val, to);
                case UnitsData.UnitsType.FLUX: return ConvertFlux(from, val, to);
                case UnitsData.UnitsType.FORCE: return Convert(from.force, val, to.force);
                case UnitsData.UnitsType.GRAVITY: return ConvertGravity(from, val, to);
                case UnitsData.UnitsType.HEAT_RATE: return ConvertHeatRate(from, val, to);
                // HEAT_RATE_PER_DEG is converted as conductance, in line with the Conductance
                // class it is paired with above.
                case UnitsData.UnitsType.HEAT_RATE_PER_DEG: return ConvertConductance(from, val, to);
                case UnitsData.UnitsType.INERTIAL: return ConvertInertial(from, val, to);
                case UnitsData.UnitsType.INVERSE_PRESSURE: return ConvertInversePressure(from, val, to);
                case UnitsData.UnitsType.INVERSE_VOLUME: return ConvertInverseVolume(from, val, to);
                case UnitsData.UnitsType.MASS: return Convert(from.mass, val, to.mass);
                case UnitsData.UnitsType.MASS_FLOWRATE: return ConvertMassFlowRate(from, val, to);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_ENTHALPY: return ConvertMassFlowratePerEnthalpy(from, val, to);
                case UnitsData.UnitsType.MASS_FLOWRATE_PER_PRESSURE: return ConvertMassFlowratePerPressure(from, val, to);
                case UnitsData.UnitsType.MASS_FLUX: return ConvertMassFlux(from, val, to);
                case UnitsData.UnitsType.MASS_PER_LENGTH: return ConvertMassPerLength(from, val, to);
                case UnitsData.UnitsType.MODEL_LENGTH: return Convert(from.modelLength, val, to.modelLength);
                case UnitsData.UnitsType.MOMENTOFINERTIA: return ConvertMomentOfInertia(from, val, to);
                case UnitsData.UnitsType.MULTIUNITS: throw new NotImplementedException();
                case UnitsData.UnitsType.ORBIT_LENGTH: return Convert(from.orbitLength, val, to.orbitLength);
                // PRESSURE keeps the default IgnoreGauge false, so the PSIG offset applies: 0 PSIG
                // converted to PA gives about 101325.
                case UnitsData.UnitsType.PRESSURE: return Convert(from.pressure, val, to.pressure);
                case UnitsData.UnitsType.PRESSUREPERVOLUME: return ConvertPressurePerVolume(from, val, to);
                case UnitsData.UnitsType.RESISTIVITY: return ConvertResistivity(from, val, to);
                case UnitsData.UnitsType.ROTATION: return ConvertRotation(from, val, to);
                case UnitsData.UnitsType.SPEC_HEAT: return ConvertSpecificHeat(from, val, to);
                // SURFACE_TENSION is converted as force per model length.
                case UnitsData.UnitsType.SURFACE_TENSION: return ConvertForcePerLength(from, val, to);
                // TEMP converts points on the scale, through kelvin with offsets. For example, 100
                // C to F gives 1.8 * 373.15 - 459.67 = 212.
                case UnitsData.UnitsType.TEMP: return Convert(from.temp, val, to.temp);
                // TEMP_ABS passes OnlyConvertDegreeSize true, so only the degree size is scaled,
                // with no zero offset. For example, 100 from C to F gives 180 here, not 212.
                case UnitsData.UnitsType.TEMP_ABS: return Convert(from.temp, val, to.temp, true);
                case UnitsData.UnitsType.THERMAL_MASS: return ConvertEnergyPerTemperature(from, val, to);
                case UnitsData.UnitsType.TIME: return Convert(from.time, val, to.time);
                case UnitsData.UnitsType.TORQUE: return ConvertTorque(from, val, to);
                // Unset units return val unchanged, the same as DIMENSIONLESS.
                case UnitsData.UnitsType.UNITS_NOT_SET: return val;

                case UnitsData.UnitsType.VELOCITY: return ConvertVelocity(from, val, to);
                case UnitsData.UnitsType.VISCOSITY: return ConvertViscosity(from, val, to);
                case UnitsData.UnitsType.VOLTAGE: return Convert(from.voltage, val, to.voltage);
                case UnitsData.UnitsType.VOLTS_PER_TEMP: return ConvertVoltsPerTemp(from, val, to);
                case UnitsData.UnitsType.VOLUME: return ConvertVolume(from, val, to);
                case UnitsData.UnitsType.VOLUME_FLOWRATE: return ConvertVolumeFlowRate(from, val, to);
                case UnitsData.UnitsType.VOLUME_Q: return ConvertHeatRatePerVolume(from, val, to);
                // Types not listed throw a plain Exception here, unlike the OpenTDException thrown
                // by the wrapping methods.
                default: throw new Exception("Unknown UnitsType: " + type.ToString());
            }
        }
        /// <summary>
        /// Runs the scalar Convert on each element and returns a new list in the same order; vals
        /// itself is not changed. With ConvertOnlyIfPositive true, elements that are zero, negative
        /// or NaN are copied as they are. For example, [-1, 0, 2] converts only the 2. A null vals
        /// throws as soon as the foreach starts.
        /// </summary>
        public static List<double> Convert(UnitsData.UnitsType type, UnitsData from, List<double> vals, UnitsData to, bool ConvertOnlyIfPositive = false)
        {
            List<double> toReturn = new List<double>();
            foreach (double val in vals)
            {
                // NaN > 0 is false, so NaN takes the copy branch when the flag is set.
                if (ConvertOnlyIfPositive == false || val > 0)
                {
                    toReturn.Add(Convert(type, from, val, to));
                }
                else
                {
                    toReturn.Add(val);
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Multiplies by the size of the from unit in meters, then by the number of to units per
        /// meter. Example: 12 INCH to FEET gives 0.0254 * 12 * 3.28084, about 1.0. Both factors
        /// start at 0, so an enum value missing from either switch makes the result 0 instead of
        /// throwing.
        /// </summary>
        public static double Convert(UnitsData.ModelLength from, double val, UnitsData.ModelLength to)
        {
            double fconv = 0;
            switch (from)
            {
                case UnitsData.ModelLength.MET: fconv = 1; break;
                case UnitsData.ModelLength.CM: fconv = 0.01; break;
                case UnitsData.ModelLength.MM: fconv = 0.001; break;
                case UnitsData.ModelLength.FEET: fconv = 0.3048; break;
                case UnitsData.ModelLength.INCH: fconv = 0.0254; break;
            }

            double tconv = 0;
            switch (to)
            {
                case UnitsData.ModelLength.MET: tconv = 1; break;
                // These to-factors are written as literal reciprocals of the from-factors, for
                // example 3.280839895013123 standing for 1 / 0.3048, so a round trip may differ in
                // the last digits.
                case UnitsData.ModelLength.CM: tconv = 100; break;
                case UnitsData.ModelLength.MM: tconv = 1000; break;
                case UnitsData.ModelLength.FEET: tconv = 3.280839895013123; break;
                case UnitsData.ModelLength.INCH: tconv = 39.37007874015748; break;
            }
            return fconv * val * tconv;
        }

        /// <summary>
        /// Uses kilometers as the pivot. Unlike ModelLength, both factors default to 1, so an enum
        /// value not listed passes through unscaled instead of giving 0. Example: 1 MILE to M gives
        /// 1.609344 * 1 * (1 / 0.001) = 1609.344.
        /// </summary>
        public static double Convert(UnitsData.OrbitLength from, double val, UnitsData.OrbitLength to)
        {
            double FT_conv = 0.00030480000000000004;
            double M_conv = 0.001;
            double MI_conv = 1.609344;
            double NM_conv = 1.852;

            double fconv = 1;
            switch (from)
            {
                case UnitsData.OrbitLength.KM: fconv = 1; break;
                case UnitsData.OrbitLength.FT: fconv = FT_conv; break;
                case UnitsData.OrbitLength.M: fconv = M_conv; break;
                case UnitsData.OrbitLength.MILE: fconv = MI_conv; break;
                case UnitsData.OrbitLength.NM: fconv = NM_conv; break;
            }

            double tconv = 1;
            switch (to)
            {
                case UnitsData.OrbitLength.KM: tconv = 1; break;
                // The to-factors are computed as reciprocals at run time, so each pair is exact
                // inverses in floating point up to one division.
                case UnitsData.OrbitLength.FT: tconv = 1 / FT_conv; break;
                case UnitsData.OrbitLength.M: tconv = 1 / M_conv; break;
                case UnitsData.OrbitLength.MILE: tconv = 1 / MI_conv; break;
                case UnitsData.OrbitLength.NM: tconv = 1 / NM_conv; break;
            }

            return fconv * val * tconv;
        }

        /// <summary>
        /// Uses seconds as the pivot. Example: 90 MIN to HR gives 60 * 90 * 0.00027778 = 1.5. An
        /// enum value not listed leaves a factor of 0, and the result is 0.
        /// </summary>
        public static double Convert(UnitsData.Time from, double val, UnitsData.Time to)
        {
            double fconv = 0;
            switch (from)
            {
                case UnitsData.Time.SEC: fconv = 1; break;
                case UnitsData.Time.MIN: fconv = 60; break;
                case UnitsData.Time.HR: fconv = 3600; break;
            }

            double tconv = 0;
            switch (to)
            {
                case UnitsData.Time.SEC: tconv = 1; break;
                case UnitsData.Time.MIN: tconv = 0.016666666666666666; break;
                case UnitsData.Time.HR: tconv = 0.0002777777777777778; break;
            }
            return fconv * val * tconv;
        }

        /// <summary>
        /// Uses joules as the pivot; 1 WATT_HOUR counts as 3600 J. Example: 1 BTU to KJ gives
        /// 1055.05585262 * 1 * 0.001, about 1.0551. A missing enum value gives 0.
        /// </summary>
        public static double Convert(UnitsData.Energy from, double val, UnitsData.Energy to)
        {
            double fconv = 0;
            switch (from)
            {
                case UnitsData.Energy.J: fconv = 1; break;
                case UnitsData.Energy.KJ: fconv = 1000; break;
                case UnitsData.Energy.BTU: fconv = 1055.05585262; break;
                case UnitsData.Energy.MILLI_J: fconv = 0.001; break;
                case UnitsData.Energy.WATT_HOUR: fconv = 3600; break;
            }

            double tconv = 0;
            switch (to)
            {
                case UnitsData.Energy.J: tconv = 1; break;
                case UnitsData.Energy.KJ: tconv = 0.001; break;
                case UnitsData.Energy.BTU: tconv = 0.0009478171203133172; break;
                case UnitsData.Energy.MILLI_J: tconv = 1000; break;
                case UnitsData.Energy.WATT_HOUR: tconv = 0.0002777777777777778; break;
            }

            return fconv * val * tconv;
        }

        /// <summary>
        /// Has two modes. Degree-size mode scales a temperature difference; full mode maps a point
        /// on one scale to the same point on another, through kelvin.
        /// </summary>
        public static double Convert(UnitsData.Temp from, double val, UnitsData.Temp to, bool OnlyConvertDegreeSize = false)
        {
            // Degree-size mode first divides by 1.8 when the source is F or R, then multiplies by
            // 1.8 when the target is F or R. The factor is therefore 1 for C and K pairs and for F
            // and R pairs, and 1.8 from K to F. For example, a span of 10 K is 18 F degrees. The
            // derived converters use this mode with val 1 to get a per-degree factor.
            if (OnlyConvertDegreeSize)
            {
                if (from == UnitsData.Temp.F || from == UnitsData.Temp.R) { val = val * 0.5555555555555556; }
                if (to == UnitsData.Temp.F || to == UnitsData.Temp.R) { val = val * 1.8; }
                return val;
            }

            // Full conversion through kelvin. Example: 212 F becomes (212 + 459.67) / 1.8 = 373.15
            // K, which becomes 100 C. A source not listed leaves kelvin at 0, and a target not
            // listed returns 0.
            double kelvin = 0;
            switch (from)
            {
                case UnitsData.Temp.K: kelvin = val; break;
                case UnitsData.Temp.C: kelvin = val + 273.15; break;
                case UnitsData.Temp.F: kelvin = (val + 459.67) / 1.8; break;
                case UnitsData.Temp.R: kelvin = val / 1.8; break;
            }

            double toReturn = 0;
            switch (to)
            {
                case UnitsData.Temp.K: toReturn = kelvin; break;
                case UnitsData.Temp.C: toReturn = kelvin - 273.15; break;
                case UnitsData.Temp.F: toReturn = 1.8 * kelvin - 459.67; break;
                case UnitsData.Temp.R: toReturn = 1.8 * kelvin; break;
            }

            return toReturn;
        }
        /// <summary>
        /// Uses kilograms as the pivot. Example: 1 SLUG to LBM gives 14.5938809 * 2.20462262, about
        /// 32.174. A missing enum value gives 0.
        /// </summary>
        public static double Convert(UnitsData.Mass from, double val, UnitsData.Mass to)
        {
            double fconv = 0;
            switch (from)
            {
                case UnitsData.Mass.KG: fconv = 1; break;
                case UnitsData.Mass.GRAM: fconv = 0.001; break;
                case UnitsData.Mass.LBM: fconv = 0.45359237; break;
                case UnitsData.Mass.SLUG: fconv = 14.593880912380001; break;
            }

            double tconv = 0;
            switch (to)
            {
                case UnitsData.Mass.KG: tconv = 1; break;
                case UnitsData.Mass.GRAM: tconv = 1000; break;
                case UnitsData.Mass.LBM: tconv = 2.2046226218487757; break;
                case UnitsData.Mass.SLUG: tconv = 0.06852186926862608; break;
            }
            return fconv * val * tconv;
        }

        /// <summary>
        /// Uses pascals as the pivot. With IgnoreGauge false, the default, the gauge offset in psi
        /// is added when reading PSIG and subtracted when writing it. With true, the offset is 0
        /// and PSIG scales exactly like PSI, which the derived converters need for a pure factor.
        /// </summary>
        public static double Convert(UnitsData.Pressure unitsFrom, double val, UnitsData.Pressure unitsTo, bool IgnoreGauge  = false)
        {

            double GAUGE_PRESSURE = 0;

            if (IgnoreGauge == false)
            {
                // The offset is in psi; 6894.757 times this value is about 101325. So 0 PSIG reads
                // as about one ATM.
                GAUGE_PRESSURE = 14.695949400392212;
            }


            double toPa = 0;
            switch (unitsFrom)
            {
                case UnitsData.Pressure.PA:
                    toPa = (1.0) * val;
                    break;
                case UnitsData.Pressure.PSI:
                    toPa = 6894.757 * val;
                    break;
                case UnitsData.Pressure.PSF:
                    toPa = 47.88025694444444 * val;
                    break;
                case UnitsData.Pressure.ATM:
                    toPa = 101325.0 * val;
                    break;
                case UnitsData.Pressure.TORR:
                    toPa = 133.3224 * val;
                    break;
                case UnitsData.Pressure.INHG:
                    toPa = 3386.3889599999993 * val;
                    break;
                case UnitsData.Pressure.INH2O:
                    toPa = 248.84 * val;
                    break;
                case UnitsData.Pressure.BAR:
                    toPa = 100000.0 * val;
                    break;
                case UnitsData.Pressure.KPA:
                    toPa = 1000.0 * val;
                    break;
                case UnitsData.Pressure.MPA:
                    toPa = 1.0e6 * val;
                    break;
                case UnitsData.Pressure.GPA:
                    toPa = 1.0e9 * val;
                    break;
                case UnitsData.Pressure.MPSI:
                    toPa = 6.894757e9 * val;
                    break;
                case UnitsData.Pressure.PSIG:
                    // The offset is added while still in psi, before scaling to pascals.
                    toPa = 6894.757 * (val + GAUGE_PRESSURE);
                    break;
            }
            // fromPa starts as the pascal value, so a target not listed gets pascals back
            // unchanged. A source not listed leaves toPa at 0.
            double fromPa = toPa;
            switch (unitsTo)
            {
                case UnitsData.Pressure.PA:
                    fromPa = toPa;
                    break;
                case UnitsData.Pressure.PSI:
                    fromPa = toPa / 6894.757;
                    break;
                case UnitsData.Pressure.PSF:
                    fromPa = toPa / 47.88025694444444;
                    break;
                case UnitsData.Pressure.ATM:
                    fromPa = toPa / 101325.0;
                    break;
                case UnitsData.Pressure.TORR:
                    fromPa = toPa / 133.3224;
                    break;
                case UnitsData.Pressure.INHG:
                    fromPa = toPa / 3386.3889599999993;
                    break;
                case UnitsData.Pressure.INH2O:
                    fromPa = toPa / 248.84;
                    break;
                case UnitsData.Pressure.BAR:
                    fromPa = toPa / 100000.0;
                    break;
                case UnitsData.Pressure.KPA:
                    fromPa = toPa / 1000.0;
                    break;
                case UnitsData.Pressure.MPA:
                    fromPa = toPa / 1.0e6;
                    break;
                case UnitsData.Pressure.GPA:
                    fromPa = toPa / 1.0e9;
                    break;
                case UnitsData.Pressure.MPSI:
                    fromPa = toPa / 6.894757e9;
                    break;
                case UnitsData.Pressure.PSIG:
                    // The offset is subtracted after scaling back to psi. Example: 1 ATM to PSIG
                    // gives 101325 / 6894.757 - 14.6959, about 0.
                    fromPa = (toPa / 6894.757) - GAUGE_PRESSURE;
                    break;
            }
            return fromPa;
        }

        /// <summary>
        /// Uses radians as the pivot. Both factors default to 1, so an enum value not listed passes
        /// through unscaled. Example: 180 DEGREES to RADIANS gives 0.017453292519943 * 180, about
        /// 3.14159.
        /// </summary>
        public static double Convert(UnitsData.Angle unitsFrom, double val, UnitsData.Angle unitsTo)
        {
            double toRad = 1;
            switch (unitsFrom)
            {
                case UnitsData.Angle.DEGREES:
                    toRad = 0.017453292519943;
                    break;
                case UnitsData.Angle.RADIANS:
                    toRad = 1;
                    break;
            }

            double fromRad = 1;
            switch (unitsTo)
            {
                case UnitsData.Angle.DEGREES:
                    fromRad = 57.29577951308329;
                    break;
                case UnitsData.Angle.RADIANS:
                    fromRad = 1;
                    break;
            }
            return toRad * val * fromRad;
        }

        /// <summary>
        /// Uses pounds-force as the pivot rather than an SI unit; the factors default to 1.
        /// Example: 10 N to LBF gives 0.22480892 * 10 * 1, about 2.248, and LBF to N multiplies by
        /// 4.448222.
        /// </summary>
        public static double Convert(UnitsData.Force unitsFrom, double val, UnitsData.Force unitsTo)
        {
            double toLbf = 1;
            switch (unitsFrom)
            {
                case UnitsData.Force.N:
                    toLbf = 0.22480892365533914;
                    break;
                case UnitsData.Force.LBF:
                    toLbf = 1;
                    break;
            }

            double fromLbf = 1;
            switch (unitsTo)
            {
                case UnitsData.Force.N:
                    fromLbf = 4.448222;
                    break;
                case UnitsData.Force.LBF:
                    fromLbf = 1;
                    break;
            }
            return toLbf * val * fromLbf;
        }
        /// <summary>
        /// Uses amps as the pivot. Example: 2500 MILLI_AMPS to AMPS gives 0.001 * 2500 * 1 = 2.5. A
        /// missing enum value leaves 0, and the result is 0.
        /// </summary>
        public static double Convert(UnitsData.Current unitsFrom, double val, UnitsData.Current unitsTo)
        {
            double toAmps = 0;
            switch (unitsFrom)
            {
                case UnitsData.Current.AMPS:
                    toAmps = 1;
                    break;
                case UnitsData.Current.MILLI_AMPS:
                    toAmps = 0.001;
                    break;
                case UnitsData.Current.MICRO_AMPS:
                    toAmps = 1e-6;
                    break;
            }

            double fromAmps = 0;
            switch (unitsTo)
            {
                case UnitsData.Current.AMPS:
                    fromAmps = 1;
                    break;
                case UnitsData.Current.MILLI_AMPS:
                    fromAmps = 1000;
                    break;
                case UnitsData.Current.MICRO_AMPS:
                    fromAmps = 1000000;
                    break;
            }
            return toAmps * val * fromAmps;
        }
        /// <summary>
        /// Same pattern as current, with volts as the pivot. Example: 0.25 VOLTS to MILLI_VOLTS
        /// gives 250. A missing enum value gives 0.
        /// </summary>
        public static double Convert(UnitsData.Voltage unitsFrom, double val, UnitsData.Voltage unitsTo)
        {
            double toVolt = 0;
            switch (unitsFrom)
            {
                case UnitsData.Voltage.VOLTS:
                    toVolt = 1;
                    break;
                case UnitsData.Voltage.MILLI_VOLTS:
                    toVolt = 0.001;
                    break;
                case UnitsData.Voltage.MICRO_VOLTS:
                    toVolt = 1e-6;
                    break;
            }

            double fromVolt = 0;
            switch (unitsTo)
            {
                case UnitsData.Voltage.VOLTS:
                    fromVolt = 1;
                    break;
                case UnitsData.Voltage.MILLI_VOLTS:
                    fromVolt = 1000;
                    break;
                case UnitsData.Voltage.MICRO_VOLTS:
                    fromVolt = 1000000;
                    break;
            }
            return toVolt * val * fromVolt;
        }
        /// <summary>
        /// Same pattern, with ohms as the pivot. Example: 3 MILLI_OHM to MICRO_OHM gives 0.001 * 3
        /// * 1000000 = 3000.
        /// </summary>
        public static double Convert(UnitsData.Resistance unitsFrom, double val, UnitsData.Resistance unitsTo)
        {
            double toRes = 0;
            switch (unitsFrom)
            {
                case UnitsData.Resistance.OHM:
                    toRes = 1;
                    break;
                case UnitsData.Resistance.MILLI_OHM:
                    toRes = 0.001;
                    break;
                case UnitsData.Resistance.MICRO_OHM:
                    toRes = 1e-6;
                    break;
            }

            double fromRes = 0;
            switch (unitsTo)
            {
                case UnitsData.Resistance.OHM:
                    fromRes = 1;
                    break;
                case UnitsData.Resistance.MILLI_OHM:
                    fromRes = 1000;
                    break;
                case UnitsData.Resistance.MICRO_OHM:
                    fromRes = 1000000;
                    break;
            }
            return toRes * val * fromRes;
        }


        /// <summary>
        /// Area depends only on model length: the factor for 1 length unit is squared. Example: 1
        /// square meter with MET to CM gives toMod 100, so the result is 10000.
        /// </summary>
        public static double ConvertArea(UnitsData from, double val, UnitsData to)
        {


            double toMod = Convert(from.modelLength, 1, to.modelLength);


            return (val) * Math.Pow(toMod, 2);
        }


        /// <summary>
        /// Density is the mass factor divided by the volume factor. Example: 1000 kg per cubic
        /// meter with KG to LBM and MET to FEET gives 1000 * 2.2046 / 35.3147, about 62.43.
        /// </summary>
        public static double ConvertDensity(UnitsData from, double val, UnitsData to)
        {
            double toMass = Convert(from.mass, 1, to.mass);
            double toVolume = ConvertVolume(from, 1, to);
            return (val) * toMass / toVolume;
        }

        /// <summary>
        /// Gravity is length divided by time squared. Example: 9.80665 with MET to FEET and SEC to
        /// SEC gives about 32.17. Going from SEC to MIN makes toTime 1/60, so the value is
        /// multiplied by 3600.
        /// </summary>
        public static double ConvertGravity(UnitsData from, double val, UnitsData to)
        {
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            // If either time enum is missing from the time switch, toTime is 0 and the division
            // gives infinity or NaN instead of an exception. The same holds in every helper below
            // that divides by a base factor.
            double toTime = Convert(from.time, 1, to.time);
            return (val) * toLength / Math.Pow(toTime, 2);
        }

        /// <summary>
        /// Specific heat divides by a per-degree temperature factor, not a point conversion.
        /// Example: 4186 with J to BTU, KG to LBM and K to R gives 4186 * 0.000947817 / 2.20462 /
        /// 1.8, about 1.0.
        /// </summary>
        public static double ConvertSpecificHeat(UnitsData from, double val, UnitsData to)
        {
            double toEnergy = Convert(from.energy, 1, to.energy);
            double toMass = Convert(from.mass, 1, to.mass);
            double toTemp = Convert(from.temp, 1, to.temp, true);
            return (val) * toEnergy / toMass / toTemp;
        }

        /// <summary>
        /// The heat rate per area is divided by the per-degree temperature factor raised to the
        /// fourth power. From K to R that factor is 1.8, so the value is divided by about 10.5 on
        /// top of the heat rate and area factors.
        /// </summary>
        public static double ConvertStefanBoltzmann(UnitsData from, double val, UnitsData to)
        {
            double toHeatRate = ConvertHeatRate(from, 1, to);
            double toArea = ConvertArea(from, 1, to);
            double toTemp = Convert(from.temp, 1, to.temp, true);
            return (val) * toHeatRate / toArea / Math.Pow(toTemp, 4);
        }

        /// <summary>
        /// Conductance per area is the conductance factor, which already holds the energy, time and
        /// degree parts, divided by the area factor.
        /// </summary>
        public static double ConvertCondPerArea(UnitsData from, double val, UnitsData to)
        {
            double toCond = ConvertConductance(from, 1, to);
            double toArea = ConvertArea(from, 1, to);
            return (val) * toCond / toArea;
        }

        /// <summary>
        /// Conductance per model length is the conductance factor divided by the one-unit length
        /// factor.
        /// </summary>
        public static double ConvertCondPerLength(UnitsData from, double val, UnitsData to)
        {
            double toCond = ConvertConductance(from, 1, to);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toCond / toLength;
        }

        /// <summary>
        /// Conductance is heat rate per temperature degree. Example: 1 J per second per K to BTU
        /// per HR per F gives 3.412 / 1.8, about 1.896.
        /// </summary>
        public static double ConvertConductance(UnitsData from, double val, UnitsData to)
        {
            double toHeatRate = ConvertHeatRate(from, 1, to);
            double toTemp = Convert(from.temp, 1, to.temp, true);
            return (val) * toHeatRate / toTemp;
        }

        /// <summary>
        /// Heat rate is energy divided by time. Example: 1 with J to BTU and SEC to HR gives
        /// 0.000947817 / 0.000277778, about 3.412.
        /// </summary>
        public static double ConvertHeatRate(UnitsData from, double val, UnitsData to)
        {
            double toEnergy = Convert(from.energy, 1, to.energy);
            double toTime = Convert(from.time, 1, to.time);
            return (val) * toEnergy / toTime;
        }

        /// <summary>
        /// Heat rate per volume divides by the cube of the length factor. From MET to CM that means
        /// dividing by 1000000.
        /// </summary>
        public static double ConvertHeatRatePerVolume(UnitsData from, double val, UnitsData to)
        {
            double toEnergy = Convert(from.energy, 1, to.energy);
            double toTime = Convert(from.time, 1, to.time);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toEnergy / toTime / Math.Pow(toLength, 3);
        }

        /// <summary>
        /// Velocity is the length factor divided by the time factor. Example: 1 with MET to FEET
        /// and SEC to MIN gives 3.2808 / (1/60), about 196.85.
        /// </summary>
        public static double ConvertVelocity(UnitsData from, double val, UnitsData to)
        {
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            double toTime = Convert(from.time, 1, to.time);
            return (val) * toLength / toTime;
        }

        /// <summary>
        /// Volume is the cube of the length factor. Example: 1 with MET to FEET gives about
        /// 35.3147.
        /// </summary>
        public static double ConvertVolume(UnitsData from, double val, UnitsData to)
        {
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * Math.Pow(toLength, 3);
        }

        /// <summary>
        /// Mass flow rate is the mass factor divided by the time factor. Example: 1 with KG to LBM
        /// and SEC to HR gives 2.2046 * 3600, about 7936.6.
        /// </summary>
        public static double ConvertMassFlowRate(UnitsData from, double val, UnitsData to)
        {
            double toMass = Convert(from.mass, 1, to.mass);
            double toTime = Convert(from.time, 1, to.time);
            return (val) * toMass / toTime;
        }

        /// <summary>
        /// Moment of inertia is the mass factor times the square of the length factor.
        /// </summary>
        public static double ConvertMomentOfInertia(UnitsData from, double val, UnitsData to)
        {
            double toMass = Convert(from.mass, 1, to.mass);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toMass * Math.Pow(toLength, 2);
        }

        /// <summary>
        /// Flux is energy per time per area, so it divides by the square of the length factor after
        /// the time factor.
        /// </summary>
        public static double ConvertFlux(UnitsData from, double val, UnitsData to)
        {
            double toEnergy = Convert(from.energy, 1, to.energy);
            double toTime = Convert(from.time, 1, to.time);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toEnergy / toTime / Math.Pow(toLength, 2);
        }

        /// <summary>
        /// As written, the mass factor is divided by the fourth power of the length factor.
        /// </summary>
        public static double ConvertInertial(UnitsData from, double val, UnitsData to)
        {
            double toMass = Convert(from.mass, 1, to.mass);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toMass / Math.Pow(toLength, 4);
        }

        /// <summary>
        /// Calls the pressure converter with IgnoreGauge true, so PSIG scales like PSI and no
        /// offset enters the factor obtained from converting 1.
        /// </summary>
        public static double ConvertPressurePerVolume(UnitsData from, double val, UnitsData to)
        {
            // IgnoreGauge true keeps the PSIG offset out of the factor; converting 1 then gives a
            // pure scale, such as 1 / 6894.757 from PA to PSIG.
            double toPressure = Convert(from.pressure, 1, to.pressure, true);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            // Divides by the cube of the length factor, so from MET to CM it divides by 1000000.
            return (val) * toPressure / Math.Pow(toLength, 3);
        }

        /// <summary>
        /// Mass flux is mass per area per time: the mass factor is divided by the square of the
        /// length factor and then by the time factor.
        /// </summary>
        public static double ConvertMassFlux(UnitsData from, double val, UnitsData to)
        {
            double toMass = Convert(from.mass, 1, to.mass);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            double toTime = Convert(from.time, 1, to.time);
            return (val) * toMass / Math.Pow(toLength, 2) / toTime;
        }

        /// <summary>
        /// Only the length factor counts, and it is divided out. Example: 1 per cubic meter with
        /// MET to CM gives 1 / 1000000.
        /// </summary>
        public static double ConvertInverseVolume(UnitsData from, double val, UnitsData to)
        {
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) / Math.Pow(toLength, 3);
        }

        /// <summary>
        /// Energy per area divides the energy factor by the square of the length factor.
        /// </summary>
        public static double ConvertEnergyPerArea(UnitsData from, double val, UnitsData to)
        {
            double toEnergy = Convert(from.energy, 1, to.energy);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toEnergy / Math.Pow(toLength, 2);
        }

        /// <summary>
        /// Energy per length divides the energy factor by the length factor.
        /// </summary>
        public static double ConvertEnergyPerLength(UnitsData from, double val, UnitsData to)
        {
            double toEnergy = Convert(from.energy, 1, to.energy);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toEnergy / toLength;
        }

        /// <summary>
        /// Energy per mass divides the energy factor by the mass factor. Example: 1 with J to BTU
        /// and KG to LBM gives 0.000947817 / 2.20462, about 0.00043.
        /// </summary>
        public static double ConvertEnergyPerMass(UnitsData from, double val, UnitsData to)
        {
            double toEnergy = Convert(from.energy, 1, to.energy);
            double toMass = Convert(from.mass, 1, to.mass);
            return (val) * toEnergy / toMass;
        }

        /// <summary>
        /// Energy per temperature degree uses the degree-size factor, so a K to C change leaves the
        /// value as it is. ENTROPY and THERMAL_MASS both use this method.
        /// </summary>
        public static double ConvertEnergyPerTemperature(UnitsData from, double val, UnitsData to)
        {
            double toEnergy = Convert(from.energy, 1, to.energy);
            double toTemp = Convert(from.temp, 1, to.temp, true);
            return (val) * toEnergy / toTemp;
        }

        /// <summary>
        /// Volume flow rate is the cube of the length factor over the time factor. Example: 1 with
        /// MET to FEET and SEC to MIN gives 35.3147 * 60, about 2118.9.
        /// </summary>
        public static double ConvertVolumeFlowRate(UnitsData from, double val, UnitsData to)
        {
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            double toTime = Convert(from.time, 1, to.time);
            return (val) * Math.Pow(toLength, 3) / toTime;
        }

        /// <summary>
        /// Mass per length divides the mass factor by the length factor.
        /// </summary>
        public static double ConvertMassPerLength(UnitsData from, double val, UnitsData to)
        {
            double toMass = Convert(from.mass, 1, to.mass);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toMass / toLength;
        }

        /// <summary>
        /// Rotation depends only on time and divides by its factor. Example: 60 per minute with MIN
        /// to SEC gives toTime 60, so the result is 1.
        /// </summary>
        public static double ConvertRotation(UnitsData from, double val, UnitsData to)
        {
            double toTime = Convert(from.time, 1, to.time);
            return (val) / toTime;
        }

        /// <summary>
        /// Force per length uses the force factor, with lbf as its pivot, over the model length
        /// factor.
        /// </summary>
        public static double ConvertForcePerLength(UnitsData from, double val, UnitsData to)
        {
            double toForce = Convert(from.force, 1, to.force);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toForce / toLength;
        }

        /// <summary>
        /// Torque multiplies the force factor by the length factor, rather than dividing by it.
        /// </summary>
        public static double ConvertTorque(UnitsData from, double val, UnitsData to)
        {
            double toForce = Convert(from.force, 1, to.force);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * toForce * toLength;
        }

        /// <summary>
        /// Viscosity divides the mass factor by the product of the length and time factors.
        /// </summary>
        public static double ConvertViscosity(UnitsData from, double val, UnitsData to)
        {
            double toMass = Convert(from.mass, 1, to.mass);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            double toTime = Convert(from.time, 1, to.time);
            return (val) * toMass / (toLength * toTime);
        }

        /// <summary>
        /// Voltage per temperature degree uses the degree-size factor. Example: 1 with VOLTS to
        /// MILLI_VOLTS and K to F gives 1000 / 1.8, about 555.6.
        /// </summary>
        public static double ConvertVoltsPerTemp(UnitsData from, double val, UnitsData to)
        {
            double toVolt = Convert(from.voltage, 1, to.voltage);
            double toTemp = Convert(from.temp, 1, to.temp, true);
            return (val) * toVolt / toTemp;
        }

        /// <summary>
        /// Resistivity uses the voltage factor over the current factor as its resistance scale,
        /// multiplied by the length factor.
        /// </summary>
        public static double ConvertResistivity(UnitsData from, double val, UnitsData to)
        {
            double toVolt = Convert(from.voltage, 1, to.voltage);
            double toCurrent = Convert(from.current, 1, to.current);
            double toLength = Convert(from.modelLength, 1, to.modelLength);
            return (val) * (toVolt / toCurrent) * toLength;
        }

        /// <summary>
        /// Uses orbit length, not model length, over time. Example: 1 with KM to MILE and SEC to HR
        /// gives (1 / 1.609344) * 3600, about 2236.9.
        /// </summary>
        public static double ConvertOrbitVelocity(UnitsData from, double val, UnitsData to)
        {
            double toLength = Convert(from.orbitLength, 1, to.orbitLength);
            double toTime = Convert(from.time, 1, to.time);
            return (val) * toLength / toTime;
        }

        public static double ConvertInversePressure(UnitsData from, double val, UnitsData to)
        {
            // IgnoreGauge true keeps the factor a pure scale. Example: 1 per PA with PA to KPA
            // gives toPressure 0.001, so the result is 1000.
            double toPressure = Convert(from.pressure, 1, to.pressure, true);
            return (val) / (toPressure);
        }

        /// <summary>
        /// Calls the pressure converter with IgnoreGauge true. Mass flow rate is divided by
        /// the factor from converting 1 pressure unit.
        /// </summary>
        public static double ConvertMassFlowratePerPressure(UnitsData from, double val, UnitsData to)
        {
            double toMassFlowRate = ConvertMassFlowRate(from, 1, to);
            double toPressure = Convert(from.pressure, 1, to.pressure, true);
            // The mass flow rate factor carries both the mass and the time parts.
            return (val) * toMassFlowRate / (toPressure);
        }

        /// <summary>
        /// Enthalpy is treated as energy alone, as in the ENTHALPY case of Convert, so the mass
        /// flow rate factor is divided by the energy factor only.
        /// </summary>
        public static double ConvertMassFlowratePerEnthalpy(UnitsData from, double val, UnitsData to)
        {
            double toMassFlowRate = ConvertMassFlowRate(from, 1, to);
            double toEnth = Convert(from.energy, 1, to.energy);
            return (val) * toMassFlowRate / (toEnth);
        }
    }
}
