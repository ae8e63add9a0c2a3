/*
 * Holds every setting of one orbit definition as serializable properties and sends it to a
 * ThermalDesktop through a proxy. The constructor fills all fields with defaults, and switches to
 * SI working units only while the anomaly range is assigned. Setting Planet copies a preset into
 * PlanetData. CreateIn makes the orbit on the ThermalDesktop side under Name, adopts its Handle
 * and proxy, then calls Update, which validates the terrestrial arrays in CheckData before passing
 * the whole object to SetOrbit. Rename renames through the proxy before changing Name locally, and
 * ToString formats name, comment and orbit type for display.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Internal.Utility;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Orbit object.
    /// </summary>
    public class Orbit : DbObject, ITdDerived
    {



        #region Constructor



        #region Public Methods



        /// <summary>
        /// Orbit constructor
        /// </summary>
        public Orbit()
        {
            // Start and end anomaly are assigned as plain numbers, so they are read in the current
            // working units; switching to SI first and restoring right after gives 0 and 360 the
            // same meaning whatever units the caller had set, while every later assignment in the
            // constructor runs under the caller's restored units.
            Units.SaveWorkingUnitsAndSetToSI();

            StartAnomaly = 0.0;
            EndAnomaly = 360.0;

            Units.RestoreWorkingUnits();

            // Baseline
            Name = string.Empty;
            UseRightAscensionsOrCalculateFromDate = 0;
            Comment = string.Empty;
            // setting the planet also fills in PlanetData
            Planet = Planets.EARTH;
            // flux constants
            DiffuseSolarFlux = 0.0;
            DiffuseSkyIRTemp = 0.0;
            // expression
            SolarFluxExp = new ExpressionData();
            DiffuseSolarFluxExp = new ExpressionData();
            DiffuseSkyIRTempExp = new ExpressionData();
            AlbedoExp = new ExpressionData();
            // only for InGeneric planets (not named ones)
            DarkSideTempExp = new ExpressionData();
            SunSideTempExp = new ExpressionData();

            // Orbit needs an object for all the parameters
            OrbitData = new OrbitParameters();
            // UseEqualInc, IncludeShadows and the Use... members are integer flags rather than
            // bools; these two start at 1 while the other flags in the constructor start at 0.
            UseEqualInc = 1;
            IncludeShadows = 1;
            OrbitPositions = new DimensionalList<Angle>();
            // OrientType and ConstraintType share the OrientTypes enum, defaulting to PLANET for
            // the orientation and VELOCITY for the constraint; OrbitType defaults to KEPLERIAN.
            OrientType = OrientTypes.PLANET;
            ConstraintType = OrientTypes.VELOCITY;
            OrbitPosInTrueAnom = 1;
            OrbitType = OrbitTypes.KEPLERIAN;

            // hourly
            HrTimeArray = new DimensionalList<Time>();
            HrSunVecArray = new List<Vector3d>();
            HrPlanetVecArray = new List<Vector3d>();
            HrOrbitRadiusArray = new List<double>();
            HrVelocityVecArray = new List<Vector3d>();
            HrSpeedArray = new List<double>();
            SpinVehicle = 0;
            // SpinAxis defaults to the +Z unit vector (0, 0, 1) even though SpinVehicle starts at
            // 0.
            SpinAxis = new Vector3d(0.0, 0.0, 1.0);
            OrbitDateTime = new OrbitDateTime();

            // terrestrial
            TerrTimeArray = new DimensionalList<Time>();
            TerrLatArrayDeg = new List<double>();
            TerrLongArrayDeg = new List<double>();
            TerrAltArray = new DimensionalList<OrbitLength>();
            TerrZrotArrayDeg = new List<double>();

            // celestial
            CelestRot1Axis = 0;
            CelestRot2Axis = 1;
            CelestRot3Axis = 2;
            CelestTimeArray = new DimensionalList<Time>();
            CelestXArray = new DimensionalList<OrbitLength>();
            CelestYArray = new DimensionalList<OrbitLength>();
            CelestZArray = new DimensionalList<OrbitLength>();
            CelestRot1Array = new DimensionalList<Angle>();
            CelestRot2Array = new DimensionalList<Angle>();
            CelestRot3Array = new DimensionalList<Angle>();
            // extra parameters
            AlbedoOption = 0;
            AlbedoTimeArray = new DimensionalList<Time>();
            AlbedoArray = new List<double>();
            AlbedoLongitudeDeg = new List<double>();
            AlbedoLatitudeDeg = new List<double>();
            AlbedoLatLongData = new List<double>();
            PlanetshineOption = 0;
            PlanetTimeArray = new DimensionalList<Time>();
            PlanetTempArray = new DimensionalList<Temp>();
            PlanetshineLongitudeDeg = new List<double>();
            PlanetshineLatitudeDeg = new List<double>();
            PlanetshineLatLongData = new DimensionalList<Temp>();

            UseTimeVarySolar = 0;
            SolarTimeArray = new DimensionalList<Time>();
            SolarArray = new DimensionalList<Flux>();

            UseTimeVaryDiffuseSolar = 0;
            DiffuseSolarTimeArray = new DimensionalList<Time>();
            DiffuseSolarArray = new DimensionalList<Flux>();

            UseTimeVaryDiffuseSkyIR = 0;
            DiffuseSkyIRTimeArray = new DimensionalList<Time>();
            DiffuseSkyIRArray = new DimensionalList<Flux>();

            DisplayPlanetTempOrFlux = 0;
            DisplaySkyIRTempOrFlux = 0; // display as temp

            UseDarkAndSunSide = 0;

            PlanetshineCS = 0;

            GroundTemperatureMode = 0;
            // GroundEmissivity is the only nonzero numeric default in this group.
            GroundEmissivity = 1.0;

            LinkedOrbitName = string.Empty;

            // OrbitIncrements defaults to 12, alongside the 0 to 360 anomaly range set at the top
            // of the constructor.
            OrbitIncrements = 12;
            OrbitIncrementsExp = new ExpressionData();
            StartAnomalyExp = new ExpressionData();
            EndAnomalyExp = new ExpressionData();
            PointingAxis = 0;
            StarRA = 0.0;
            StarRAExp = new ExpressionData();
            StarDec = 0.0;
            StarDecExp = new ExpressionData();
            ConstraintAxis = 0;
            ConstraintStarRA = 0.0;
            ConstraintStarRAExp = new ExpressionData();
            ConstraintStarDec = 0.0;
            ConstraintStarDecExp = new ExpressionData();
            AlignToCCS = false;
            Rot1Axis = 0;
            Rot2Axis = 1;
            Rot3Axis = 2;

            Rot1 = 0.0;
            Rot1Exp = new ExpressionData();
            Rot2 = 0.0;
            Rot2Exp = new ExpressionData();
            Rot3 = 0.0;
            Rot3Exp = new ExpressionData();
            SolarAngle = 0.0;
            SolarAngleExp = new ExpressionData();

            UseAtmosphericAttenuation = 0;
            AtmosphericAttenuation = 0.0;
            AtmosphericAttenuationExp = new ExpressionData();
            CloudinessFactor = 0.0;
            CloudinessFactorExp = new ExpressionData();
            DiffuseSkySolarScatteringFraction = 0.0;
            DiffuseSkySolarScatteringFractionExp = new ExpressionData();
        }


        /// <summary>
        /// Rename this orbit in the Model Browser.
        /// </summary>
        /// <param name="to">New name of the orbit.</param>
        public void Rename(string to)
        {
            // Name is changed locally only after the proxy call's status is checked, so the proxy
            // still finds the orbit by its old name.
            ThermalDesktop.CheckStatus(TdProxy.RenameOrbit(Name, to));
            Name = to;
        }


        /// <summary>
        /// Update the underlying orbit object in the Model Browser.
        /// </summary>
        public override void Update()
        {
            // Validation runs before the proxy call so mismatched terrestrial arrays are reported
            // by CheckData rather than being passed to SetOrbit, which receives this whole object.
            CheckData();
            ThermalDesktop.CheckStatus(TdProxy.SetOrbit(this));
        }

        /// <summary>
        /// Create this object in ThermalDesktop.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            // Only the Handle of the newly created orbit is kept; its other settings are not
            // copied, so this instance's own values are the ones Update sends.
            Orbit orbit = td.CreateOrbit(Name);
            Handle = orbit.Handle;
            // The proxy must be bound before Update, because Update calls TdProxy.
            setTdProxy(td.TdProxy);
            Update();
        }

        #endregion // Public Methods


        #endregion // Constructor


        #region TD Version and path

        /// <summary>
        /// These are explicit interface implementations, reachable only through an ITdDerived
        /// reference; they give a version number and source path and leave the class name null.
        /// </summary>
        double ITdDerived.TdVersion => 35.0;
        string ITdDerived.TdSourcePathname => "src\\Orbit\\RcOrbit.cpp";
        string ITdDerived.TdClassName => null;

        #endregion // TD Version and path


        #region Serializable Members

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int UseRightAscensionsOrCalculateFromDate { get; set; }

        [DataMember]
        public string Comment { get; set; }

        public enum OrientTypes { PLANET, SUN, STAR, VELOCITY }

        public enum OrbitTypes { BASIC, KEPLERIAN, TERRESTRIAL, TRAJECTORY, FMH, FMH_ORBITAL, CELESTIAL };

        /// <summary>
        /// Planet is not a DataMember: serialization stores _Planet and PlanetData directly, so a
        /// restored orbit keeps its saved PlanetData instead of being reset to a preset. Setting
        /// Planet overwrites PlanetData with the preset for that body, discarding earlier edits to
        /// it; for example, assigning Planets.MARS stores MARS in _Planet and calls
        /// PlanetData.SetToMars(). Every named Planets value has a case, and a value outside them
        /// leaves PlanetData unchanged.
        /// </summary>
        public Planets Planet
        {
            get { return _Planet; }
            set
            {
                _Planet = value;
                // PlanetData is created here when missing because the setter can run before
                // anything else has built it, as it does in the constructor.
                if (PlanetData == null)
                {
                    PlanetData = new PlanetParameters();
                }

                switch (_Planet)
                {
                    case Planets.EARTH:
                        PlanetData.SetToEarth();
                        break;
                    case Planets.EARTHS_MOON:
                        PlanetData.SetToMoon();
                        break;
                    case Planets.GENERIC:
                        PlanetData.SetToGeneric();
                        break;
                    case Planets.HELIO:
                        // HELIO selects the Sun preset.
                        PlanetData.SetToSun();
                        break;
                    case Planets.JUPITER:
                        PlanetData.SetToJupiter();
                        break;
                    case Planets.MARS:
                        PlanetData.SetToMars();
                        break;
                    case Planets.MERCURY:
                        PlanetData.SetToMercury();
                        break;
                    case Planets.NEPTUNE:
                        PlanetData.SetToNeptune();
                        break;
                    case Planets.PLUTO:
                        PlanetData.SetToPluto();
                        break;
                    case Planets.SATURN:
                        PlanetData.SetToSaturn();
                        break;
                    case Planets.URANUS:
                        PlanetData.SetToUranus();
                        break;
                    case Planets.VENUS:
                        PlanetData.SetToVenus();
                        break;
                }
            }
        }

        /// <summary>
        /// Member order fixes each integer value (GENERIC is 0, EARTH 3, EARTHS_MOON 11), so
        /// reordering changes the numbers behind stored values.
        /// </summary>
        public enum Planets
        {
            GENERIC,
            MERCURY,
            VENUS,
            EARTH,
            MARS,
            JUPITER,
            SATURN,
            URANUS,
            NEPTUNE,
            PLUTO,
            HELIO,
            EARTHS_MOON
        };

        /// <summary>
        /// _Planet is public and serialized, so assigning it directly skips the PlanetData preset
        /// that the Planet setter applies.
        /// </summary>
        [DataMember]
        public Planets _Planet { get; set; }

        [DataMember]
        public PlanetParameters PlanetData { get; set; }

        [DataMember]
        public Dimensional<Flux> DiffuseSolarFlux { get; set; }

        [DataMember]
        public Dimensional<Temp> DiffuseSkyIRTemp { get; set; }

        [DataMember]
        public ExpressionData SolarFluxExp { get; set; }

        [DataMember]
        public ExpressionData DiffuseSolarFluxExp { get; set; }

        [DataMember]
        public ExpressionData DiffuseSkyIRTempExp { get; set; }

        [DataMember]
        public ExpressionData AlbedoExp { get; set; }

        [DataMember]
        public ExpressionData DarkSideTempExp { get; set; }

        [DataMember]
        public ExpressionData SunSideTempExp { get; set; }

        [DataMember]
        public OrbitParameters OrbitData { get; set; }

        [DataMember]
        public int UseEqualInc { get; set; }

        [DataMember]
        public int IncludeShadows { get; set; }

        [DataMember]
        public DimensionalList<Angle> OrbitPositions { get; set; }

        [DataMember]
        public OrientTypes OrientType { get; set; }

        [DataMember]
        public OrientTypes ConstraintType { get; set; }

        [DataMember]
        public int OrbitPosInTrueAnom { get; set; }

        [DataMember]
        public OrbitTypes OrbitType { get; set; }

        // hourly orbits

        [DataMember]
        public DimensionalList<Time> HrTimeArray { get; set; }

        [DataMember]
        public List<Vector3d> HrSunVecArray { get; set; }

        [DataMember]
        public List<Vector3d> HrPlanetVecArray { get; set; }

        [DataMember]
        public List<double> HrOrbitRadiusArray { get; set; }

        [DataMember]
        public List<Vector3d> HrVelocityVecArray { get; set; }

        [DataMember]
        public DimensionalList<OrbitVelocity> HrSpeedArray { get; set; }

        [DataMember]
        public int SpinVehicle { get; set; }

        [DataMember]
        public Vector3d SpinAxis { get; set; }

        [DataMember]
        public OrbitDateTime OrbitDateTime { get; set; }

        // terrestrial orbits

        [DataMember]
        public DimensionalList<Time> TerrTimeArray { get; set; }

        [DataMember]
        public List<double> TerrLatArrayDeg { get; set; }

        [DataMember]
        public List<double> TerrLongArrayDeg { get; set; }

        [DataMember]
        public DimensionalList<OrbitLength> TerrAltArray { get; set; }

        [DataMember]
        public List<double> TerrZrotArrayDeg { get; set; }

        // trajectory orbits go here but don't have file storage entires

        // celestial orbits

        [DataMember]
        public int CelestRot1Axis { get; set; }

        [DataMember]
        public int CelestRot2Axis { get; set; }

        [DataMember]
        public int CelestRot3Axis { get; set; }

        [DataMember]
        public DimensionalList<Time> CelestTimeArray { get; set; }

        [DataMember]
        public DimensionalList<OrbitLength> CelestXArray { get; set; }

        [DataMember]
        public DimensionalList<OrbitLength> CelestYArray { get; set; }

        [DataMember]
        public DimensionalList<OrbitLength> CelestZArray { get; set; }

        [DataMember]
        public DimensionalList<Angle> CelestRot1Array { get; set; }

        [DataMember]
        public DimensionalList<Angle> CelestRot2Array { get; set; }

        [DataMember]
        public DimensionalList<Angle> CelestRot3Array { get; set; }

        [DataMember]
        public int AlbedoOption { get; set; }

        [DataMember]
        public DimensionalList<Time> AlbedoTimeArray { get; set; }

        [DataMember]
        public List<double> AlbedoArray { get; set; }

        [DataMember]
        public List<double> AlbedoLongitudeDeg { get; set; }

        [DataMember]
        public List<double> AlbedoLatitudeDeg { get; set; }

        [DataMember]
        public List<double> AlbedoLatLongData { get; set; }

        [DataMember]
        public int PlanetshineOption { get; set; }

        [DataMember]
        public DimensionalList<Time> PlanetTimeArray { get; set; }

        [DataMember]
        public DimensionalList<Temp> PlanetTempArray { get; set; }

        [DataMember]
        public List<double> PlanetshineLongitudeDeg { get; set; }

        [DataMember]
        public List<double> PlanetshineLatitudeDeg { get; set; }

        [DataMember]
        public DimensionalList<Temp> PlanetshineLatLongData { get; set; }

        [DataMember]
        public int UseTimeVarySolar { get; set; }

        [DataMember]
        public DimensionalList<Time> SolarTimeArray { get; set; }

        [DataMember]
        public DimensionalList<Flux> SolarArray { get; set; }

        [DataMember]
        public int UseTimeVaryDiffuseSolar { get; set; }

        [DataMember]
        public DimensionalList<Time> DiffuseSolarTimeArray { get; set; }

        [DataMember]
        public DimensionalList<Flux> DiffuseSolarArray { get; set; }

        [DataMember]
        public int UseTimeVaryDiffuseSkyIR { get; set; }

        [DataMember]
        public DimensionalList<Time> DiffuseSkyIRTimeArray { get; set; }

        [DataMember]
        public DimensionalList<Flux> DiffuseSkyIRArray { get; set; }

        [DataMember]
        public int DisplayPlanetTempOrFlux { get; set; }

        [DataMember]
        public int DisplaySkyIRTempOrFlux { get; set; }

        [DataMember]
        public int UseDarkAndSunSide { get; set; }

        [DataMember]
        public int PlanetshineCS { get; set; }

        [DataMember]
        public int GroundTemperatureMode { get; set; }

        [DataMember]
        public double GroundEmissivity { get; set; }

        [DataMember]
        public string LinkedOrbitName { get; set; }

        [DataMember]
        public int OrbitIncrements { get; set; }

        [DataMember]
        public ExpressionData OrbitIncrementsExp { get; set; }

        [DataMember]
        public Dimensional<Angle> StartAnomaly { get; set; }

        [DataMember]
        public ExpressionData StartAnomalyExp { get; set; }

        [DataMember]
        public Dimensional<Angle> EndAnomaly { get; set; }

        [DataMember]
        public ExpressionData EndAnomalyExp { get; set; }

        [DataMember]
        public int PointingAxis { get; set; }

        [DataMember]
        public Dimensional<Angle> StarRA { get; set; }

        [DataMember]
        public ExpressionData StarRAExp { get; set; }

        [DataMember]
        public Dimensional<Angle> StarDec { get; set; }

        [DataMember]
        public ExpressionData StarDecExp { get; set; }

        [DataMember]
        public int ConstraintAxis { get; set; }

        [DataMember]
        public Dimensional<Angle> ConstraintStarRA { get; set; }

        [DataMember]
        public ExpressionData ConstraintStarRAExp { get; set; }

        [DataMember]
        public Dimensional<Angle> ConstraintStarDec { get; set; }

        [DataMember]
        public ExpressionData ConstraintStarDecExp { get; set; }

        /// <summary>
        /// AlignToCCS is stored as a bool, unlike the integer flags elsewhere in the class.
        /// </summary>
        [DataMember]
        public bool AlignToCCS { get; set; }

        [DataMember]
        public int Rot1Axis { get; set; }

        [DataMember]
        public int Rot2Axis { get; set; }

        [DataMember]
        public int Rot3Axis { get; set; }

        [DataMember]
        public Dimensional<Angle> Rot1 { get; set; }

        [DataMember]
        public ExpressionData Rot1Exp { get; set; }

        [DataMember]
        public Dimensional<Angle> Rot2 { get; set; }

        [DataMember]
        public ExpressionData Rot2Exp { get; set; }

        [DataMember]
        public Dimensional<Angle> Rot3 { get; set; }

        [DataMember]
        public ExpressionData Rot3Exp { get; set; }

        [DataMember]
        public Dimensional<Angle> SolarAngle { get; set; }

        [DataMember]
        public ExpressionData SolarAngleExp { get; set; }

        [DataMember]
        public int UseAtmosphericAttenuation { get; set; }

        [DataMember]
        public double AtmosphericAttenuation { get; set; }

        [DataMember]
        public ExpressionData AtmosphericAttenuationExp { get; set; }

        [DataMember]
        public double CloudinessFactor { get; set; }

        [DataMember]
        public ExpressionData CloudinessFactorExp { get; set; }

        [DataMember]
        public double DiffuseSkySolarScatteringFraction { get; set; }

        [DataMember]
        public ExpressionData DiffuseSkySolarScatteringFractionExp { get; set; }

        #endregion // Serializable Members


        #region Checks and validation
        /// <summary>
        /// Only the terrestrial lists are checked: each of the four data lists is paired with
        /// TerrTimeArray through DataChecker.CheckDoubletArrays, with both property names passed so
        /// a report can name the pair. Update calls this first, and it can also be called directly
        /// to validate before sending.
        /// </summary>
        public void CheckData()
        {
            DataChecker.CheckDoubletArrays(TerrTimeArray, TerrLatArrayDeg, "TerrTimeArray", "TerrLatArrayDeg");
            DataChecker.CheckDoubletArrays(TerrTimeArray, TerrLongArrayDeg, "TerrTimeArray", "TerrLongArrayDeg");
            DataChecker.CheckDoubletArrays(TerrTimeArray, TerrAltArray, "TerrTimeArray", "TerrAltArray");
            DataChecker.CheckDoubletArrays(TerrTimeArray, TerrZrotArrayDeg, "TerrTimeArray", "TerrZrotArrayDeg");
        }
        #endregion // Checks and validation

        #region Queries


        #region Public Methods

        public override string ToString()
        {
            // A null, empty or whitespace-only comment is left out: Name "LEO" with a blank
            // Comment and KEPLERIAN gives LEO (KEPLERIAN), while Comment "test" gives LEO "test"
            // (KEPLERIAN).
            if (string.IsNullOrWhiteSpace(Comment))
            {
                return $"{Name} ({OrbitType})";
            }

            return $"{Name} \"{Comment}\" ({OrbitType})";
        }

        #endregion // Public Methods


        #endregion // Queries
    }
}
