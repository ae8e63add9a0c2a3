using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;


namespace OpenTDv63
{
    /// <summary>
    /// Contactor is declared as a known type, so a serialized RcConnData may carry an instance of
    /// that derived type.
    /// </summary>
    [KnownType(typeof(Contactor))]
    [DataContract]
    public class RcConnData : TdDbEntityData, ITdDerived
    {
        /// <summary>
        /// Returns the TD version the code was ported from
        /// </summary>
        double ITdDerived.TdVersion
        {
            get { return 29; }
        }

        /// <summary>
        /// Returns the original TD source file path
        /// </summary>
        string ITdDerived.TdSourcePathname
        {
            get { return @"src\FloCAD\RcConn.cpp"; }
        }

        /// <summary>
        /// Double value of ContactCond.
        /// </summary>
        [DataMember]
        private double ContactCond_SI;

        /// <summary>
        /// Double value of TecValue.
        /// </summary>
        [DataMember]
        private double TecValue_SI;

        /// <summary>
        /// constructor
        /// </summary>
        public RcConnData()
        {
            From = new List<Connection>();
            To = new List<Connection>();
            Name = string.Empty;

            UseUScaling = 0;
            UseVScaling = 0;
            Side = 0;
            // Dimensional values built between here and RestoreWorkingUnits are read as SI, so the
            // defaults below hold whatever the caller's working units are. For example, Tol is
            // 1e+20 in SI model length and the on/off temperatures are 273.15 and 283.15 in SI
            // temperature.
            Units.SaveWorkingUnitsAndSetToSI();
            Tol = new Dimensional<ModelLength>(1e+20);
            // TecValue is set while units are SI and TecInputMode still holds its default, so the
            // value is stored as 1 in SI for the CURRENT case. It is not re-set when TecInputMode
            // is assigned further down.
            TecValue = 1;
            TecAspectRatio = new Dimensional<ModelLength>(1);
            TecControlOnTemp = new Dimensional<Temp>(273.15);
            TecControlOffTemp = new Dimensional<Temp>(283.15);
            TecOrTegLegLevelNTypeAspectRatio = new Dimensional<ModelLength>(1);
            // RestoreWorkingUnits must pair with the save above. Anything built after it would be
            // read in the caller's working units, so any SI-valued default has to stay between the
            // two calls.
            Units.RestoreWorkingUnits();
            TolExp = new ExpressionData();
            ContactDivisions = 10;
            ContactDivisionsExp = new ExpressionData();

            // UScalingU and UScalingValue are parallel lists; the defaults pair U = 0 and U = 1
            // each with a scale of 1, which gives a flat factor of 1 across U.
            UScalingU = new List<double> { 0, 1 };
            UScalingValue = new List<double> { 1, 1 };

            // VScalingV and VScalingValue are parallel in the same way, with a flat factor of 1
            // from V = 0 to V = 1.
            VScalingV = new List<double> { 0, 1 };
            VScalingValue = new List<double> { 1, 1 };

            // ContactCond is set before InputValueType, UseMaterial and UseFace take their
            // constructor values, so this conversion runs with those fields at their zero
            // defaults. A stored value of 0 stays 0 under any of those conversions, so the order
            // does no harm here. It would matter for a non-zero default.
            ContactCond = 0;
            ContactCondExp = new ExpressionData();
            InputValueType = ContactorInputValueTypes.PER_AREA_OR_LENGTH;
            UseMliNodes = 0;
            // The string is turned into a submodel name through an explicit conversion on
            // SubmodelNameData.
            CondSubmodel = (SubmodelNameData)"MAIN";
            UseMaterial = 0;
            ThermoMaterial = "DEFAULT";
            IsRadiation = 0;
            UseFace = 1;
            NumPoints = 4;
            NumPointsExp = new ExpressionData();
            UsePointOrRayTraceAlgorithm = 0;
            OctCellSubdivisions = 6;
            OctCellSubdivisionsExp = new ExpressionData();
            UseVersusTime = 0;
            UseVsTempDiff = 0;
            UseThickness = true;
            OneWay = false;
            AddToEdgeConductance = 0;
            ShowContactMarkersDone = 0;

            // Heater-Cooler
            TecInputMode = TecInputModes.CURRENT;
            TecBismuthOrOther = 0;
            TecValueExp = new ExpressionData();
            TecAspectRatioExp = new ExpressionData();
            TecNumCouples = 1;
            TecNumCouplesExp = new ExpressionData();

            TecSeebeckCoeff = new Dimensional<VoltsPerTemp>(0);
            TecSeebeckCoeffExp = new ExpressionData();

            TecElectricalResistivity = new Dimensional<Resistivity>(0);
            TecElectricalResistivityExp = new ExpressionData();

            TecConductivity = new Dimensional<CondPerLength>(0);
            TecConductivityExp = new ExpressionData();

            TecGenerateConductors = 1;
            TecShallowOrDeepSolution = 0;

            TecControlMode = TecControlModes.NONE;
            TecControlProportional = 0;

            // Only for Steady State
            TecControlSSMidPointOrPercent = 1;

            TecControlSSOffsetTemp = new Dimensional<TempAbs>(0);

            TecControlPowerPer = 50.0;

            TecControlOnTempExp = new ExpressionData();
            TecControlOffTempExp = new ExpressionData();

            // Only for Steady State
            TecControlSSOffsetTempExp = new ExpressionData();
            TecControlPowerPerExp = new ExpressionData();

            // Radiation
            Tolerances = new List<double> { 0.0 };

            // Constant
            MultFactor = 1.0;
            MultFactorExp = new ExpressionData();
            AtacInterpolationType = InterpolationTypes.FULL_INTERPOLATION;

            AtacMapperTypeFluxOrThickness = 0;
            AtacMapperDbfFileInput = string.Empty;
            AtacMapperDbfFileInputExp = new ExpressionData();

            Enabled = 1;
            EnabledExp = new ExpressionData();
            RegisterDesignator = string.Empty;

            TecControlSenseUserLogic = string.Empty;

            TecControlSenseMethod = HeaterSenseTypes.AVERAGE_WEIGHTED_AREA;

            TCodeConductor = new NetworkLogicData();

            RestartFileOption = RestartFileOptions.DEFAULT_DIRECTORY;

            // Times and ContactCondsVsTimes_SI are filled as a pair, one conductance per time.
            // TempDiffs and ContactCondsVsTempDiffs_SI below are paired the same way. All four
            // start empty.
            Times = new DimensionalList<Time>();

            ContactCondsVsTimes_SI = new ListSI();

            TempDiffs = new DimensionalList<TempAbs>();

            ContactCondsVsTempDiffs_SI = new ListSI();


            // Teg Legs
            TecOrTegLegLevelNTypeDefinitionType = 0;
            TecOrTegLegLevelNTypeAspectRatioExp = new ExpressionData();
            TecOrTegLegLevelNTypeNumLeg = 1;
            TecOrTegLegLevelNTypeNumLegExp = new ExpressionData();

            TecOrTegLegLevelNTypeSeebeckCoeff = new Dimensional<VoltsPerTemp>(0);
            TecOrTegLegLevelNTypeSeebeckCoeffExp = new ExpressionData();

            TecOrTegLegLevelNTypeElectricalResistivity = new Dimensional<Resistivity>(0);
            TecOrTegLegLevelNTypeElectricalResistivityExp = new ExpressionData();

            TecOrTegLegLevelNTypeConductivity = new Dimensional<CondPerLength>(0);
            TecOrTegLegLevelNTypeConductivityExp = new ExpressionData();

            TecOrTegLegLevelNTypeThermoMaterial = "DEFAULT";

            TecCoupleTecLegLevelTegCoupleOrTegLegLevel = 0;
            TecOrTegLegLevelNTypeSameAsPTypeOverrideForGeomNumLegGenCond = 0;
        }
        #region Properties

        /// <summary>
        /// Connections from edge domain
        /// </summary>
        [DataMember]
        public List<Connection> From { get; set; }

        /// <summary>
        /// Connections to surface or lump domain
        /// </summary>
        [DataMember]
        public List<Connection> To { get; set; }

        /// <summary>
        /// Name of contactor object
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// If <code>UseUScaling</code> == 1 then user-defined scaling is used with respect to geometry U-direction.
        /// </summary>
        [DataMember]
        public int UseUScaling { get; set; }

        /// <summary>
        /// If <code>UseVScaling</code> == 1 then user-defined scaling is used with respect to geometry V-direction.
        /// </summary>
        [DataMember]
        public int UseVScaling { get; set; }

        /// <summary>
        /// Not used
        /// </summary>
        [DataMember]
        public int Side { get; set; }

        /// <summary>
        /// If image tolerance is exceeded for any DWG file recalculation of conductance values and radiation factors is required.
        /// If TD is re-sized or if the middle mouse button is used the interpolated areas within the image may have tolerances not met.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> Tol { get; set; }

        /// <summary>
        /// Tolerance Expression data
        /// </summary>
        [DataMember]
        public ExpressionData TolExp { get; set; }

        /// <summary>
        /// Integer specifying TD how many partitions to divide each contact edge into to approximate the "true" thermal conductance.
        /// Higher values give more accurate, but likely, slower conductance after full rendering (Ctrl+F5) and run interpreter.
        /// ContactDivisions will override the value in ParameterList.usrRadDivisions from ParameterList.usrCtrlFilePathname.
        /// </summary>
        [DataMember]
        public int ContactDivisions { get; set; }

        /// <summary>
        /// ContactDivisions Expression data
        /// </summary>
        [DataMember]
        public ExpressionData ContactDivisionsExp { get; set; }


        /// <summary>
        /// U-scaling values, dimensionless
        /// </summary>
        [DataMember]
        public List<double> UScalingU { get; set; }

        /// <summary>
        /// U-scaling values, dimensionless
        /// </summary>
        [DataMember]
        public List<double> UScalingValue { get; set; }

        /// <summary>
        /// V-scaling values, dimensionless
        /// </summary>
        [DataMember]
        public List<double> VScalingV { get; set; }

        /// <summary>
        /// V-scaling values, dimensionless
        /// </summary>
        [DataMember]
        public List<double> VScalingValue { get; set; }


        /// <summary>
        /// ContactCond dimensional property. Uses Units.WorkingUnits;
        /// </summary>
        public double ContactCond
        {
            // The conversion is chosen from UseFace, InputValueType and UseMaterial as they stand
            // when the getter runs. If one of them changes after a set, the same SI number is read
            // back under a different unit family.
            get { return ConvertContactCondFromSI(this.ContactCond_SI); }
            // Set the mode fields (UseFace, InputValueType, UseMaterial) first and ContactCond
            // last. Otherwise the value is converted with the wrong unit family and stored that
            // way.
            set { this.ContactCond_SI = ConvertContactCondToSI(value); }
        }

        /// <summary>
        /// Converts a stored SI conductance to working units. UseFace must be 0 or 1 and
        /// UseMaterial must be 0 or 1; any other value throws OpenTDException.
        /// </summary>
        private double ConvertContactCondFromSI(double value)
        {
            double conductance;
            // UseFace 0 is the per-length (edge) case. In the per-area-or-length branch it uses
            // conductance per length, and with a material it passes the value through unchanged.
            if (this.UseFace == 0)
            {
                if (this.InputValueType == ContactorInputValueTypes.PER_AREA_OR_LENGTH)
                {
                    if (this.UseMaterial == 0)
                        conductance = Units.ConvertCondPerLength(Units.SI, value, Units.WorkingUnits);
                    else if (this.UseMaterial == 1)
                        conductance = value;
                    else
                        throw new OpenTDException("Unknown value for UseMaterial: " + this.UseMaterial);
                }
                else
                {
                    if (this.UseMaterial == 0)
                        conductance = Units.ConvertConductance(Units.SI, value, Units.WorkingUnits);
                    else if (this.UseMaterial == 1)
                        conductance = Units.Convert(Units.SI.modelLength, value, Units.WorkingUnits.modelLength);
                    else
                        throw new OpenTDException("Unknown value for UseMaterial: " + this.UseMaterial);
                }
            }
            else if (this.UseFace == 1)
            {
                // UseFace 1 is the per-area (face) case. In the per-area-or-length branch it uses
                // conductance per area, and with a material it converts as a model length.
                if (this.InputValueType == ContactorInputValueTypes.PER_AREA_OR_LENGTH)
                {
                    if (this.UseMaterial == 0)
                        conductance = Units.ConvertCondPerArea(Units.SI, value, Units.WorkingUnits);
                    else if (this.UseMaterial == 1)
                        conductance = Units.Convert(Units.SI.modelLength, value, Units.WorkingUnits.modelLength);
                    else
                        throw new OpenTDException("Unknown value for UseMaterial: " + this.UseMaterial);
                }
                else
                {
                    if (this.UseMaterial == 0)
                        conductance = Units.ConvertConductance(Units.SI, value, Units.WorkingUnits);
                    else if (this.UseMaterial == 1)
                        conductance = Units.Convert(Units.SI.modelLength, value, Units.WorkingUnits.modelLength);
                    else
                        throw new OpenTDException("Unknown value for UseMaterial: " + this.UseMaterial);
                }
            }
            else
                throw new OpenTDException("Unknown ContactCond_SI for UseFace: " + this.UseFace);

            return conductance;
        }

        /// <summary>
        /// This is the exact inverse of ConvertContactCondFromSI, branch for branch. A change to
        /// one must be mirrored in the other, or values will not round-trip.
        /// </summary>
        private double ConvertContactCondToSI(double value)
        {
            double conductanceSI;
            if (this.UseFace == 0)
            {
                if (this.InputValueType == ContactorInputValueTypes.PER_AREA_OR_LENGTH)
                {
                    if (this.UseMaterial == 0)
                        conductanceSI = Units.ConvertCondPerLength(Units.WorkingUnits, value, Units.SI);
                    else if (this.UseMaterial == 1)
                        conductanceSI = value;
                    else
                        throw new OpenTDException("Unknown value for UseMaterial: " + this.UseMaterial);
                }
                else
                {
                    if (this.UseMaterial == 0)
                        conductanceSI = Units.ConvertConductance(Units.WorkingUnits, value, Units.SI);
                    else if (this.UseMaterial == 1)
                        conductanceSI = Units.Convert(Units.WorkingUnits.modelLength, value, Units.SI.modelLength);
                    else
                        throw new OpenTDException("Unknown value for UseMaterial: " + this.UseMaterial);
                }
            }
            else if (this.UseFace == 1)
            {
                if (this.InputValueType == ContactorInputValueTypes.PER_AREA_OR_LENGTH)
                {
                    if (this.UseMaterial == 0)
                        conductanceSI = Units.ConvertCondPerArea(Units.WorkingUnits, value, Units.SI);
                    else if (this.UseMaterial == 1)
                        conductanceSI = Units.Convert(Units.WorkingUnits.modelLength, value, Units.SI.modelLength);
                    else
                        throw new OpenTDException("Unknown value for UseMaterial: " + this.UseMaterial);
                }
                else
                {
                    if (this.UseMaterial == 0)
                        conductanceSI = Units.ConvertConductance(Units.WorkingUnits, value, Units.SI);
                    else if (this.UseMaterial == 1)
                        conductanceSI = Units.Convert(Units.WorkingUnits.modelLength, value, Units.SI.modelLength);
                    else
                        throw new OpenTDException("Unknown value for UseMaterial: " + this.UseMaterial);
                }
            }
            else
                throw new OpenTDException("Unknown value for UseFace: " + this.UseFace);

            return conductanceSI;
        }

        /// <summary>
        /// ContactCond Expression data
        /// </summary>
        [DataMember]
        public ExpressionData ContactCondExp { get; set; }

        /// <summary>
        /// Sets the contact conductance type. Either PER_AREA_OR_LENGTH, ABSOLUTE_COND_REDUCED_BY_UNCONNECTED, or ABSOLUTE_ADJUST_FOR_UNCONNECTED.
        /// The type determines how ContactCond is treated.
        /// </summary>
        [DataMember]
        public ContactorInputValueTypes InputValueType { get; set; }

        /// <summary>
        /// UseMliNodes of 1 will set the multi-layer insulation node count, equal to or greater than 2, and thickness <code>MliThk</code>. 
        /// Thickness is used for radiation calculation for PLOT and RANGE. ContactCond is equal to <code>MliThk</code> at desired <code> MliNodes</code>.
        /// PLOT/RANGE does NOT require that a specific CONDUCTORS block be created to account for the extra MLI nodes, ACAD.log file is required. 
        /// TD places these additional nodal conductances in the FIXED check-boxes in the radiation file template.
        /// The TD DOCUMENTATION is written for this concept.
        /// Always adjust contact edge conductance conductance for MLI when this flag is 1.   This will cause the resistor to be split.
        /// </summary>
        [DataMember]
        public int UseMliNodes { get; set; }

        /// <summary>
        /// Name of a GMM submodel
        /// </summary>
        [DataMember]
        public SubmodelNameData CondSubmodel { get; set; }

        /// <summary>
        /// 1 if material object, set by <code>ThermoMaterial</code> is used
        /// </summary>
        [DataMember]
        public int UseMaterial { get; set; }

        /// <summary>
        /// Material Object name when <code>UseMaterial = 1</code>
        /// </summary>
        [DataMember]
        public string ThermoMaterial { get; set; }

        /// <summary>
        /// Not Used
        /// </summary>
        [DataMember]
        public int IsRadiation { get; set; }

        /// <summary>
        /// 1 = contact from faces (conductance per area), 0 = contact from edges (conductance per length)
        /// </summary>
        [DataMember]
        public int UseFace { get; set; }

        /// <summary>
        /// Integer for number of subregions TD divides contact edge at surface.
        /// Higher numbers give more accurate, but possibly slower conductances.
        /// </summary>
        [DataMember]
        public int NumPoints { get; set; }
        /// <summary>
        /// NumPoints Expression data
        /// </summary>
        [DataMember]
        public ExpressionData NumPointsExp { get; set; }

        /// <summary>
        /// Not used
        /// </summary>
        [DataMember]
        public int UsePointOrRayTraceAlgorithm{ get; set; }

        /// <summary>
        /// Not Used
        /// </summary>
        [DataMember]
        public int OctCellSubdivisions{ get; set; }
        /// <summary>
        /// OctCellSubdivisions Expression data
        /// </summary>
        [DataMember]
        public ExpressionData OctCellSubdivisionsExp{ get; set; }

        /// <summary>
        /// Not Used
        /// </summary>
        [DataMember]
        public int UseVersusTime { get; set; }

        /// <summary>
        /// Use transient contact conductance indexed by temperature difference (CONTA Version Data Version >= 25.52 only)
        /// 1 = Use temperature difference eq (TEDIFF variable deleted in v54).
        /// 2 = Use absolute value of temperature difference eq (TABSDIFF variable).
        /// 3 = Use steady state temperature difference as temperature difference eq (TSTEADYDIFF variable).
        /// 
        /// WARNING: When using the ABS(T_1-T_2) and T_1-T_2 temperature difference options from the Variable dropdown,
        /// the super-node method described in the TD User's Manual must be used.  If the solution doesn't converge, use 
        /// steady-state temperature difference option instead.
        /// </summary>
        [DataMember]
        public int UseVsTempDiff { get; set; }

        /// <summary>
        /// Indicates whether contact edge resistance is factored into final computation. 
        /// When this is checked in TD (1), TD adds conductance at end of step 1 of solution, i.e. before base solution; so start temp is same for all cases. 
        /// When this is not checked in TD (0), TD adds conductance at end of each step, i.e. at beginning of next base solution; so start temp is different for each case.
        /// </summary>
        [DataMember]
        public bool UseThickness { get; set; }

        /// <summary>
        /// If true, only the <code>From</code> property will be used for contact computation.
        /// </summary>
        [DataMember]
        public bool OneWay { get; set; }

        /// <summary>
        /// When contacting 1D edges, to a 2D or 3D object (AddToEdgeConductance = 0),
        /// the 2D/3D object will be split and the half containing the TD edge of interest will produce heat to the edge.
        /// The other surface half will receive incoming heat from something, but will NOT lose heat to the edge.
        /// Typically the other half will not contact anything else either. This is a closed two-way contact in TD (P2P).
        /// Two one-way contacts for one edge may be created using this flag.  This will make half the surface lose heat to the edge.
        /// The other half will not.
        /// 
        /// When contacting 1D edges, to a 2D or 3D object (AddToEdgeConductance = 1),
        /// TD will increase the stiffness of the 2D/3D object contact location by the conductive resistance of the edge.
        /// The edge connects to the entire area of the 2D/3D object.
        /// Both halves of the 2D/3D object will receive flow from the 1D edge.
        /// Again, the other surface half will receive incoming heat from something, but will NOT lose heat to the edge.
        /// Typically the other half will not contact anything else either. This is a open two-way contact in TD, so as not to be P2P.
        /// To get both pieces to participate in the solution, use an additional step.  
        /// Do this by using LUMP contact to create a step the divides the contact object into two pieces.
        /// Then use an upscaling profile to split the heat as needed.
        /// </summary>
        [DataMember]
        public int AddToEdgeConductance { get; set; }

        /// <summary>
        /// Not used
        /// </summary>
        [DataMember]
        public int ShowContactMarkersDone { get; set; }

        /// <summary>
        /// For heater-cooler mode: TecInputModes.CURRENT, TecInputModes.VOLTAGE, or TecInputModes.POWER from HeaterCooler.cc (RC_CURRENT, RC_VOLTAGE, or RC_POWER).
        /// </summary>
        [DataMember]
        public TecInputModes TecInputMode { get; set; }

        /// <summary>
        /// For heater-cooler mode: 
        /// 1 = Default configuration for any material other than bismuth.
        /// 2 = Bismuth has been selected from thermal materials list when creation of the heat pump was initiated.  
        ///     TD will force all thermal properties and under-the-hood calculations to occur with Bismuth (Bi).
        ///     This mode uses modified equations for Seebeck coefficient, electrical resistivity and thermal conductivity that TD believes Bi to follow over temperature
        ///     and under the assumption that the junction temperatures are both positive or both negative.
        /// 3 = A legacy mode in which the Bismuth Telluride equations from packages like STARCAD+ and ANSYS are used.
        /// </summary>
        [DataMember]
        public int TecBismuthOrOther { get; set; }

        /// <summary>
        /// Double heater/cooler parameter value. For <code>RC_CURRENT</code> an input current in Amps or W/Amp (on-screen parameters usrRcPwrPerAmpOrAbsAmps = 0 and usrRcThermoCoupleTEC = 1).
        /// For <code>RC_VOLTAGE</code> an input voltage in W/V or V (on-screen parameters usrRcPwrPerVoltOrAbsVolts = 1 and usrRcThermoCoupleTEC = 1).
        /// For <code>RC_POWER</code> an input power in Watts or W/Watts (usrRcThermoCoupleTEC = 0 on-screen parameter).
        /// </summary>
        public double TecValue 
        { 
            // The conversion follows TecInputMode at read time: CURRENT uses current units, POWER
            // uses heat rate and VOLTAGE uses voltage. Any other enum value throws.
            get
            {
                TecInputModes mode = this.TecInputMode;
                switch (mode)
                {
                    case TecInputModes.CURRENT:
                        return Units.Convert(Units.SI.current, this.TecValue_SI, Units.WorkingUnits.current);
                    case TecInputModes.POWER:
                        return Units.ConvertHeatRate(Units.SI, this.TecValue_SI, Units.WorkingUnits);
                    case TecInputModes.VOLTAGE:
                        return Units.Convert(Units.SI.voltage, this.TecValue_SI, Units.WorkingUnits.voltage);
                    default:
                        throw new OpenTDException("Unkonwn TecInputMode: " + this.TecInputMode);
                }

            }
            // Set TecInputMode before TecValue. Changing the mode later reinterprets the stored SI
            // number in the new unit family without converting it.
            set 
            {
                TecInputModes mode = this.TecInputMode;
                switch (mode)
                {
                    case TecInputModes.CURRENT:
                        this.TecValue_SI = Units.Convert(Units.WorkingUnits.current, value, Units.SI.current);
                        break;
                    case TecInputModes.POWER:
                        this.TecValue_SI = Units.ConvertHeatRate(Units.WorkingUnits, value, Units.SI);
                        break;
                    case TecInputModes.VOLTAGE:
                        this.TecValue_SI = Units.Convert(Units.WorkingUnits.voltage, value, Units.SI.voltage);
                        break;
                    default:
                        throw new OpenTDException("Unkonwn TecInputMode: " + this.TecInputMode);
                }
            }
        }

        /// <summary>
        /// TecValue_SI Expression data
        /// </summary>
        [DataMember]
        public ExpressionData TecValueExp { get; set; }
        /// <summary>
        /// For heater-cooler mode: Aspect ratio used to computer the heater-cooler resistance (length/cross-sectional-length).
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> TecAspectRatio { get; set; }

        /// <summary>
        /// <code>TecAspectRatio</code> Expression data
        /// </summary>
        [DataMember]
        public ExpressionData TecAspectRatioExp { get; set; }

        /// <summary>
        /// For heater-cooler mode: Number of couples. 
        /// </summary>
        [DataMember]
        public double TecNumCouples { get; set; }

        /// <summary>
        /// <code>TecNumCouples</code> Expression data
        /// </summary>
        [DataMember]
        public ExpressionData TecNumCouplesExp { get; set; }

        /// <summary>
        /// For heater-cooler mode: n-type leg MATERIAL CONSTANT value of Seebeck coefficient.
        /// </summary>
        [DataMember]
        public Dimensional<VoltsPerTemp> TecSeebeckCoeff { get; set; }

        /// <summary>
        /// <code>TecSeebeckCoeff</code> Expression data
        /// </summary>
        [DataMember]
        public ExpressionData TecSeebeckCoeffExp { get; set; }

        /// <summary>
        /// For heater-cooler mode: n-type leg MATERIAL CONSTANT value of electrical resistivity.
        /// </summary>
        [DataMember]
        public Dimensional<Resistivity> TecElectricalResistivity { get; set; }

        /// <summary>
        /// <code>TecElectricalResistivity</code> Expression data
        /// </summary>
        [DataMember]
        public ExpressionData TecElectricalResistivityExp { get; set; }

        /// <summary>
        /// For heater-cooler mode: n-type leg MATERIAL CONSTANT value of thermal conductivity.
        /// </summary>
        [DataMember]
        public Dimensional<CondPerLength> TecConductivity { get; set; }

        /// <summary>
        /// <code>TecConductivity</code> Expression data
        /// </summary>
        [DataMember]
        public ExpressionData TecConductivityExp { get; set; }

        /// <summary>
        /// For heater-cooler mode: Not used.
        /// </summary>
        [DataMember]
        public int TecGenerateConductors { get; set; }

        /// <summary>
        /// Deep Solution Flag, usrRcVersionNumber = 24
        /// </summary>
        [DataMember]
        public int TecShallowOrDeepSolution { get; set; }

        /// <summary>
        /// For heater-cooler mode: The mode for a thermostat-controlled heater-cooler. Values are TecControlModes:
        /// <code>TecControlMode.NONE</code> = No thermostat controls.
        /// <code>TecControlMode.HOT_SIDE</code> = Use hot junction node for on-off decision.
        /// <code>TecControlMode.COLD_SIDE</code> = Use cold junction node for on-off decision.
        /// </summary>
        [DataMember]
        public TecControlModes TecControlMode { get; set; }

        /// <summary>
        /// For heater-cooler mode: Thermostat "hot" node(s) temperature when achieved turn off heater-cooler.
        /// </summary>
        [DataMember]
        public Dimensional<Temp> TecControlOnTemp { get; set; }

        /// <summary>
        /// For heater-cooler mode: Thermostat "cold" node(s) temperature when achieved turn off heater-cooler.
        /// </summary>
        [DataMember]
        public Dimensional<Temp> TecControlOffTemp { get; set; }

        /// <summary>
        /// For heater-cooler mode: For steady state only.
        /// </summary>
        [DataMember]
        public int TecControlProportional { get; set; }

        /// <summary>
        /// For heater-cooler mode: For steady state only. Values:
        /// <code>ONSTATE</code> Directly specify the midpoint temperature.
        /// <code>OFFTEMP</code> Default where the sliding value is specified as a percent of the On-Off set point band.
        /// </summary>
        [DataMember]
        public int TecControlSSMidPointOrPercent { get; set; }

        /// <summary>
        /// For heater-cooler mode: For steady state only.
        /// </summary>
        [DataMember]
        public Dimensional<TempAbs> TecControlSSOffsetTemp { get; set; }

        /// <summary>
        /// For heater-cooler mode: For steady state only. Proportional feature works as soon as the heater-cooler is turned on by its exceeding the "on" threshold.
        /// </summary>
        [DataMember]
        public double TecControlPowerPer { get; set; }

        /// <summary>
        /// For heater-cooler mode: TecControlOnTemp Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecControlOnTempExp { get; set; }

        /// <summary>
        /// For heater-cooler mode: TecControlOffTemp Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecControlOffTempExp { get; set; }

        /// <summary>
        /// For heater-cooler mode: Only for Steady State. TecControlSSOffsetTemp Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecControlSSOffsetTempExp { get; set; }

        /// <summary>
        /// For heater-cooler mode: Only for Steady State. TecControlPowerPer Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecControlPowerPerExp { get; set; }

        /// <summary>
        /// Tolerance filter for <code>ContactVsTimes</code> and <code>ContactVsTempDiffs</code> in terms of percent change. 
        /// </summary>
        [DataMember]
        public List<double> Tolerances { get; set; }


        /// <summary>
        /// Multiplying factor used for CONSTANT upscale option
        /// </summary>
        [DataMember]
        public double MultFactor { get; set; }
        /// <summary>
        /// <code>MultFactor</code> Expression data
        /// </summary>
        [DataMember]
        public ExpressionData MultFactorExp { get; set; }

        /// <summary>
        /// U- and V- scale value interpolation option.
        /// </summary>
        [DataMember]
        public InterpolationTypes AtacInterpolationType { get; set; }

        /// <summary>
        /// 1 = Using flux DBF file and then in proper units thickness TP_FLUX is used to compute Thickness.
        /// 0 = Using thickness DBF file and TP_THK is used for Thickness.
        /// </summary>
        [DataMember]
        public int AtacMapperTypeFluxOrThickness { get; set; }
        /// <summary>
        /// <code>AtacMapperDbfFileInput</code> string.
        /// </summary>
        [DataMember]
        public string AtacMapperDbfFileInput { get; set; }
        /// <summary>
        /// <code>AtacMapperDbfFileInput</code> string Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData AtacMapperDbfFileInputExp { get; set; }

        /// <summary>
        /// Model enabled flag (1 or 0)
        /// </summary>
        [DataMember]
        public int Enabled { get; set; }

        /// <summary>
        /// <code>Enabled</code> Expression data
        /// </summary>
        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        /// <summary>
        /// Register designator
        /// </summary>
        [DataMember]
        public string RegisterDesignator { get; set; }

        /// <summary>
        /// For heater-cooler mode: HeaterSenseTypes.USER_INPUT_LOGIC Sense string
        /// </summary>
        [DataMember]
        public string TecControlSenseUserLogic { get; set; }

        /// <summary>
        /// For heater-cooler mode: HeaterSenseTypes.AVERAGE_WEIGHTED_AREA, HeaterSenseTypes.MAXIMUM_TEMPERATURE, HeaterSenseTypes.MINIMUM_TEMPERATURE, HeaterSenseTypes.USER_INPUT_LOGIC
        /// </summary>
        [DataMember]
        public HeaterSenseTypes TecControlSenseMethod { get; set; }


        /// <summary>
        /// Thermal-code conductor data
        /// </summary>
        [DataMember]
        public NetworkLogicData TCodeConductor { get; set; }

        /// <summary>
        /// Number to indicate if restart file should be created.
        /// </summary>
        [DataMember]
        public RestartFileOptions RestartFileOption { get; set; }

        /// <summary>
        /// Times for transient contact conductance
        /// </summary>
        [DataMember]
        public DimensionalList<Time> Times { get; set; }

        /// <summary>
        /// Transient contact conductance (internal Open TD units are W/m2-K)
        /// </summary>
        [DataMember]
        public ListSI ContactCondsVsTimes_SI { get; set; }

        /// <summary>
        /// Temperature differences used for transient contact conductance relationship.
        /// </summary>
        [DataMember]
        public DimensionalList<TempAbs> TempDiffs { get; set; }

        /// <summary>
        /// Transient contact conductance (internal Open TD units are W/m2-K).
        /// </summary>
        [DataMember]
        public ListSI ContactCondsVsTempDiffs_SI { get; set; }

        /// <summary>
        /// For Teg Legs:
        /// 0 = Dialog provides single value inputs for aspect ratio, conductivity, electrical resistivity and Seebeck coefficient. 
        /// 1 = Values of all these properties are estimated and based on the material value selected in the new dialog box.  
        ///     For this case and also 0, the selected thermo-material considered the actual per unit length conductance of the Teg-leg.
        /// 2 = The selected thermo-material assigned to the Teg-leg is considered to be the bulk material of the entire leg.
        ///     All other inputs are ignored, but shown in greyed-out mode.
        ///     This implies that the specified leg aspect ratio and the point where the thickness property information is defined does NOT provide leg geometric properties.
        ///     The leg geometric properties are then defined inside the translation-code mapping-file, which will also include the number of legs.
        ///     The mapping-file for option 2 has a new format with new keywords to describe the geometry of the Teg legs and the number of legs mapped from the translated-file.
        ///     The mapping file for option 2 is documented in the documents folder in the TD install.
        /// </summary>
        [DataMember]
        public int TecOrTegLegLevelNTypeDefinitionType { get; set; }
        /// <summary>
        /// <code>TecOrTegLegLevelNTypeAspectRatio</code> Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecOrTegLegLevelNTypeAspectRatioExp { get; set; }
        /// <summary>
        /// For Teg legs: Aspect ratio used to computer the Teg-coupler resistance (Leg length / Leg cross-sectional-length).
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> TecOrTegLegLevelNTypeAspectRatio { get; set; }

        /// <summary>
        /// <code>TecOrTegLegLevelNTypeNumLeg</code> Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecOrTegLegLevelNTypeNumLegExp { get; set; }
        /// <summary>
        /// For Teg legs: Number of Teg couples. 
        /// </summary>
        [DataMember]
        public double TecOrTegLegLevelNTypeNumLeg { get; set; }

        /// <summary>
        /// <code>TecOrTegLegLevelNTypeSeebeckCoeff</code> Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecOrTegLegLevelNTypeSeebeckCoeffExp { get; set; }
        /// <summary>
        /// For Teg legs: n-type leg MATERIAL CONSTANT value of Seebeck coefficient. 
        /// </summary>
        [DataMember]
        public Dimensional<VoltsPerTemp> TecOrTegLegLevelNTypeSeebeckCoeff { get; set; }

        /// <summary>
        /// <code>TecOrTegLegLevelNTypeElectricalResistivity</code> Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecOrTegLegLevelNTypeElectricalResistivityExp { get; set; }
        /// <summary>
        /// For Teg legs: n-type leg MATERIAL CONSTANT value of electrical resistivity.
        /// </summary>
        [DataMember]
        public Dimensional<Resistivity> TecOrTegLegLevelNTypeElectricalResistivity { get; set; }

        /// <summary>
        /// <code>TecOrTegLegLevelNTypeConductivity</code> Expression data.
        /// </summary>
        [DataMember]
        public ExpressionData TecOrTegLegLevelNTypeConductivityExp { get; set; }
        /// <summary>
        /// For Teg legs: n-type leg MATERIAL CONSTANT value of thermal conductivity.
        /// </summary>
        [DataMember]
        public Dimensional<CondPerLength> TecOrTegLegLevelNTypeConductivity { get; set; }

        /// <summary>
        /// For Teg legs: n-type leg MATERIAL name of a THERMAL MATERIAL PROPERTY.
        /// </summary>
        [DataMember]
        public string TecOrTegLegLevelNTypeThermoMaterial { get; set; }

        /// <summary>
        /// For Teg legs: Value indicate if this properties define the Teg-couple or only the Teg-leg.
        /// </summary>
        [DataMember]
        public int TecCoupleTecLegLevelTegCoupleOrTegLegLevel { get; set; }

        /// <summary>
        /// For Teg legs:
        /// 0 = Uses the same inputs as for P-type.
        /// 1 = Uses the same inputs for geometry (aspect ratio) and number of legs, but inputs separately the n/p-type material properties.
        /// </summary>
        [DataMember]
        public int TecOrTegLegLevelNTypeSameAsPTypeOverrideForGeomNumLegGenCond { get; set; }
        #endregion

        /// <summary>
        /// Overrides the default <code>ToString</code> using the <code>CondSubmodel</code> and <code>Name</code>.
        /// </summary>
        /// <returns>GMM name and name</returns>
        public override string ToString()
        {
            // Formats the name from the submodel name and Name, passing 0 as the middle argument.
            return this.ToString((string)this.CondSubmodel, 0, this.Name);
        }

        #region Enums
        /// <summary>
        /// Sets the contact interface transient state mode.
        /// </summary>
        public enum ContactorInputValueTypes
        {
            /// <summary>
            /// Per area or length mode.
            /// </summary>
            PER_AREA_OR_LENGTH = 0,
            /// <summary>
            /// Absolute conductance with area or length reduction due to misalignment mode.
            /// </summary>
            ABSOLUTE_COND_REDUCED_BY_UNCONNECTED = 1,
            /// <summary>
            /// Absolute conductance that is adjusted for maximum overlap mode.
            /// </summary>
            ABSOLUTE_ADJUST_FOR_UNCONNECTED = 2
        }

        /// <summary>
        /// Sets the type of the heater controller.
        /// </summary>
        public enum HeaterSenseTypes
        {
            /// <summary>
            /// Sense uses weighted average of surface temperature.
            /// </summary>
            AVERAGE_WEIGHTED_AREA = 0,
            /// <summary>
            /// Sense uses maximum surface temperature.
            /// </summary>
            MAXIMUM_TEMPERATURE = 1,
            /// <summary>
            /// Sense uses minimum surface temperature.
            /// </summary>
            MINIMUM_TEMPERATURE = 2,
            /// <summary>
            /// Sense uses user input.
            /// </summary>
            USER_INPUT_LOGIC = 3
        }

        /// <summary>
        /// Sets the type of interpolation and extrapolation to use when Mapper option is used for the scaling profile(s).
        /// </summary>
        public enum InterpolationTypes
        {
            /// <summary>
            /// Full interpolation method.
            /// </summary>
            FULL_INTERPOLATION = 0,
            /// <summary>
            /// no extrapolation interpolation method.
            /// </summary>
            NO_EXTRAP_INTERPOLATION = 1, //(0.0 value for all outside sections)
            /// <summary>
            /// Step interpolation method.
            /// </summary>
            STEP_INTERPOLATION = 2
        }

        /// <summary>
        /// Restart file option.
        /// </summary>
        public enum RestartFileOptions
        {
            /// <summary>
            /// Default directory.
            /// </summary>
            DEFAULT_DIRECTORY = 0,
            /// <summary>
            /// These values are stored as given. This type does not interpret them.
            /// </summary>
            DWG_FILE_DIRECTORY = 1,
            DO_NOT_GENERATE = 2
        }

        /// <summary>
        /// Heater-cooler thermostat control mode.
        /// </summary>
        public enum TecControlModes
        {
            /// <summary>
            /// No heater-cooler thermostat control.
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Use "hot" node(s) temperature for on-application-of-current decision.
            /// </summary>
            HOT_SIDE = 1,
            /// <summary>
            /// Use "cold" node(s) temperature for on-application-of-current decision.
            /// </summary>
            COLD_SIDE = 2
        }

        /// <summary>
        /// Heater-cooler input parameter mode.
        /// </summary>
        public enum TecInputModes
        {
            /// <summary>
            /// An input current in Amps or W/Amp (on-screen parameters usrRcPwrPerAmpOrAbsAmps = 0 and usrRcThermoCoupleTEC = 1).
            /// </summary>
            CURRENT = 0,
            /// <summary>
            /// An input voltage in W/V or V (on-screen parameters usrRcPwrPerVoltOrAbsVolts = 1 and usrRcThermoCoupleTEC = 1).
            /// </summary>
            VOLTAGE = 1,
            /// <summary>
            /// An input power in Watts or W/Watts (usrRcThermoCoupleTEC = 0 on-screen parameter).
            /// </summary>
            POWER = 2
        }
        #endregion
    }
}
