/*
 * Holds the editable settings of one fluid path between two connections as a serializable
 * data-contract object: type selectors, scalar inputs each paired with an expression object, and
 * one- and two-dimensional tables. The constructor fills the members with defaults. Some defaults
 * come from the caller's working units, and four are set while units are temporarily switched to
 * SI. CheckData passes related tables to DataChecker in pairs or triples. It chooses the pairings
 * from PathType, TurbineType and TabularType, and skips optional tables that are empty in both
 * value and expression form. ToString and the ITdDerived members return identifying text and
 * constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using OpenTDv63.Dimension;
using OpenTDv63.Internal.Utility;

namespace OpenTDv63.FloCAD
{
    using System.Runtime.Serialization;

    /// <summary>
    /// RcPath CAD library object
    /// </summary>
    //Generator: RcPath.xml
    [DataContract]
    [KnownType(typeof(Path))]

    public class RcPathData : TdDbEntityData, ITdDerived
    {
        #region Constructor
        /// <summary>
        /// DataContractSerializer creates instances without running constructors, so these defaults
        /// apply only to objects built with new. A member absent from serialized data stays at its
        /// CLR default (null, 0 or false), not at the value assigned here.
        /// </summary>
        public RcPathData()
        {
            // From and To are built by an explicit conversion from an empty string rather than
            // left null, so code reading them on a fresh object gets an object.
            From = (Connection)String.Empty;
            To = (Connection)String.Empty;
            
            // TCode and Submodel get new instances here, so each path owns its own logic and
            // submodel objects from the start.
            TCode = new NetworkLogicData();
            Comment = String.Empty;            
            this.Submodel = new FluidSubmodelData();
            Id = 0;            
            TwinId = 0;
            Twinned = false;
            PathType = PathTypes.TUBE;
            LossType = LossTypes.LOSSVLV;
            PumpType = PumpTypes.SMFR;
            TurbineType = TurbineTypes.TFLOWVSHEAD;
            CompressType = CompressTypes.CLINE;
            GcfConvType = GcfConvTypes.SPEEDRPM;
            Length = (Dimensional<ModelLength>)0.0;
            LengthExp = new ExpressionData();
            HydraulicDiameter = (Dimensional<ModelLength>)0.0;
            HydraulicDiameterExp = new ExpressionData();
            FlowArea = (Dimensional<Area>)0.0;
            FlowAreaExp = new ExpressionData();
            ThroatArea = (Dimensional<Area>)0.0;
            ThroatAreaExp = new ExpressionData();
            LossCoefficient = 0.0;
            LossCoefficientExp = new ExpressionData();
            RevLossCoefficient = 1.0;
            RevLossCoefficientExp = new ExpressionData();
            PSet = (Dimensional<Pressure>)0.0;
            PSetExp = new ExpressionData();
            MassFlowRate = (Dimensional<MassFlowRate>)0.0;
            MassFlowRateExp = new ExpressionData();
            VolumeFlowRate = (Dimensional<VolumeFlowRate>)0.0;
            VolumeFlowRateExp = new ExpressionData();
            UserList = new List<string>();
            PumpHeadArray = new List<double>();
            PumpHeadArrayExp = new ExpressionArrayClassData();

            // These flags default to a circular, non-tube shape with length calculated
            // automatically and no throat area; changing a default changes every newly created
            // path.
            autoCalculateLength = true;
            isTube = false;
            isCircular = true;
            useThroatArea = false;

            isHDUserSpecified = false;
            MacId = 0; //NOTE: 0 is also the default
            MacType = 0; //NOTE:  NOT UI VALUE.
            MacGen = 0; //NOTE:  NOT UI VALUE.
            WallRough = 0.0;
            WallRoughExp = new ExpressionData();
            isMacro = true;
            isFkCone = true;
            useFkCalc = false;
            TabularType = TabularTypes.SINGLE;
            // HeadUnits and FlowUnits are derived here, before units are switched to SI below, so
            // they follow the caller's working units. For example, working length FEET with time
            // MIN gives FT for head and FT3MIN for flow.
            HeadUnits = GetDefaultHeadUnitss();
            FlowUnits = GetDefaultFlowUnitss();
            Ofac = 0.0;
            OfacExp = new ExpressionData();
            Omult = 1.0;
            OmultExp = new ExpressionData();
            Symmetric = true;
            Aori = (Dimensional<Area>)0.0;
            AoriExp = new ExpressionData();
            Elld = (0.000);
            ElldExp = new ExpressionData();
            Cdis = 1.0;
            CdisExp = new ExpressionData();
            Modo = -1;
            Afi = (DimensionalIfPositive<Area>)(-1.0);
            AfiExp = new ExpressionData();
            Afo = (DimensionalIfPositive<Area>)(-1.0);
            AfoExp = new ExpressionData();
            Gpmp = 0.0;
            GpmpExp = new ExpressionData();
            Dgdh = 0.0;
            DgdhExp = new ExpressionData();
            Spd = 0.0;
            SpdExp = new ExpressionData();
            Rspd = 0.0;
            RspdExp = new ExpressionData();
            Hcf = 1.0;
            HcfExp = new ExpressionData();
            Gcf = 1.0;
            GcfExp = new ExpressionData();
            Tcf = 1.0;
            TcfExp = new ExpressionData();
            Effp = 1.0;
            EffpExp = new ExpressionData();
            Sscf = 1.0;
            SscfExp = new ExpressionData();
            Gref = 1.0;
            GrefExp = new ExpressionData();
            // Pref, Tref, Aori_t and RefDen are the only values assigned between the save and the
            // restore. Their literals 1.0, 1.0, 0.01 and 1.0 are therefore converted while SI is
            // the working system. Moving any other assignment into this span would change how its
            // literal is read.
            Units.SaveWorkingUnitsAndSetToSI();   //Must be in SI units to function correctly!
            Pref = (Dimensional<Pressure>)1.0;
            Tref = (Dimensional<Temp>)1.0;
            Aori_t = (Dimensional<Time>)0.01;
            RefDen = (Dimensional<Density>)(1.0);
            // The restore must pair with the save above so the remaining assignments and the
            // caller again see the original working units.
            Units.RestoreWorkingUnits();
            PrefExp = new ExpressionData();
            TrefExp = new ExpressionData();
            Enlt = 1.0;
            EnltExp = new ExpressionData();
            Mref = 0;
            Naf = 0;

            Istp = TotalPressureTypes.STATICPRESSURE;
            TurbineIstp = TotalPressureTypes.TOTALPRESSURE;
            EffType = EfficiencyTypes.EFFICIENCYONE;
            PumpAreaType = PumpAreaTypes.AFONLY;
            SpeedArray = new List<double>();
            EffGArray = new List<double>();
            EffArray = new List<double>();
            // Outer lists start empty rather than null. CheckData reads Count on these lists and
            // on the expression lists of their Exp objects without null checks.
            HVsGhArrays = new List<List<double>>();//MULTIDIMENSIONAL VARIABLES MUST BE INITIALIZED PROPERLY!
            HVsGgArrays = new List<List<double>>();
            EffArrays = new List<List<double>>();
            // PListArrays is produced by converting an empty nested list into
            // DimensionalList2<HeatRate>; CheckData converts it back to List<List<double>> before
            // checking.
            PListArrays = (DimensionalList2<HeatRate>)new List<List<double>>();
            ElistReArrays = new List<List<double>>();
            ElistRucArrays = new List<List<double>>();
            CceArray = new List<double>();
            CchArray = new List<double>();
            UseCceArray = false;
            UseCchArray = false;
            UseCoefs = false;
            Rc = (Dimensional<ModelLength>)0.0;
            RcExp = new ExpressionData();
            Cfc = (Dimensional<Volume>)0.0;
            CfcExp = new ExpressionData();
            Xvh = (.99);
            XvhExp = new ExpressionData();
            Xvl = (.95);
            XvlExp = new ExpressionData();
            // PressureArray starts as an empty list converted to DimensionalList<Pressure>;
            // CheckData converts it back to List<double> both when it replicates it and when it
            // checks it against the Elist tables.
            PressureArray = (DimensionalList<Pressure>)new List<double>();
            SurgeArray = new List<double>();
            TurbineEffType = TurbineEfficiencyTypes.TE_EFFP;
            Dturb = (Dimensional<ModelLength>)0.0;
            DturbExp = new ExpressionData();
            UpfTurbine = 1.0;
            UpfTurbineExp = new ExpressionData();
            Nspd = 0;
            Effm = 1.0;
            EffmExp = new ExpressionData();
            Effa = 0.0;
            EffaExp = new ExpressionData();
            TcfRPM = true;
            SurgeType = SurgeTypes.SURGE_TABLE;
            Disp = (Dimensional<Volume>)0.0;
            DispExp = new ExpressionData();
            Effv = 1.0;
            EffvExp = new ExpressionData();
            EffvArray = new List<double>();
            EffvNArray = new List<double>();
            ElistVeArrays = new List<List<double>>();
            ElistVhArrays = new List<List<double>>();
            Dupi = 1.0;
            DupiExp = new ExpressionData();
            Dupj = 1.0;
            DupjExp = new ExpressionData();
            PhaseStat = PhaseStats.NORM;
            Species = new List<int>();
            SpeciesStat = new List<SpeciesStats>();
            // Gd and Gu keep their expressions as List<ExpressionData> rather than an
            // ExpressionArrayClassData, so they are handled differently from the table properties
            // that CheckData checks.
            Gd = (DimensionalIfPositiveList<MassFlux>)new List<double>();
            GdExp = new List<ExpressionData>();
            Gu = (DimensionalIfPositiveList<MassFlux>)new List<double>();
            GuExp = new List<ExpressionData>();
            Aspd = (DimensionalIfPositive<Area>)(-1.0);
            AspdExp = new ExpressionData();
            Aspu = (DimensionalIfPositive<Area>)(-1.0);
            AspuExp = new ExpressionData();
            Fdas = 1.0;
            FdasExp = new ExpressionData();
            Fuas = 0.0;
            FuasExp = new ExpressionData();
            Ulpd = (DimensionalIfPositive<CondPerArea>)(-1.0);
            UlpdExp = new ExpressionData();
            Ulpu = (DimensionalIfPositive<CondPerArea>)(-1.0);
            UlpuExp = new ExpressionData();
            Uvpd = (DimensionalIfPositive<CondPerArea>)(-1.0);
            UvpdExp = new ExpressionData();
            Uvpu = (DimensionalIfPositive<CondPerArea>)(-1.0);
            UvpuExp = new ExpressionData();
            FkCode = FkCodes.SUDDEN;
            Fr = (Dimensional<MassFlowRate>)0.0;
            FrExp = new ExpressionData();
            UserOverride = false;
            Fclm = 1.0;
            FclmExp = new ExpressionData();
            Fctm = 1.0;
            FctmExp = new ExpressionData();
            Curv = (Dimensional<ModelLength>)0.0;
            CurvExp = new ExpressionData();
            CallFcpvar = 0;
            CallFcpvarExp = new ExpressionData();
            CallHtcwrf = 0;
            CallHtcwrfExp = new ExpressionData();
            CallHtcurve = 0;
            CallHtcurveExp = new ExpressionData();
            EnabledExp = new ExpressionData();
            Aori_l = (Dimensional<Area>)(0.0);
            Aori_lExp = new ExpressionData();
            Aori_h = (Dimensional<Area>)(1e20);
            Aori_hExp = new ExpressionData();
            Aori_c = (0.1);
            Aori_cExp = new ExpressionData();
            Aori_tExp = new ExpressionData();
            Moda = 0;
            ModaS = 0;
            ModaSExp = new ExpressionData();
            FlatFront = 0;
            RefDenExp = new ExpressionData();
            UseRefDen = 0;
            Mch = -2; 
            Modec = 1;
            IsExpander = 0;
            Rad_r = (Dimensional<ModelLength>)0.0;
            Rad_rExp = new ExpressionData();
            Rad_a = (Dimensional<ModelLength>)0.0;
            Rad_aExp = new ExpressionData();
            Fki = 0.0;
            FkiExp = new ExpressionData();
            Fkj = 0.0;
            FkjExp = new ExpressionData();
            Dhi = (Dimensional<ModelLength>)0.0;
            DhiExp = new ExpressionData();
            Dhj = (Dimensional<ModelLength>)0.0;
            DhjExp = new ExpressionData();
            AreaFromObjectsRedExp = false;
            IsDhi = 0;
            IsDhj = 0;
            AxialFtie = true;
            HeadArray = new List<double>();
            FlowArray = new List<double>();
            HeadArrayExp = new ExpressionArrayClassData();
            FlowArrayExp = new ExpressionArrayClassData();
            BivarFlow = new List<double>();
            BivarOfac = new List<double>();
            BivarHead = new List<double>();
            BivarFlowExp = new ExpressionArrayClassData();
            BivarOfacExp = new ExpressionArrayClassData();
            BivarHeadExp = new ExpressionArrayClassData();
            SpeedArrayExp = new ExpressionArrayClassData();
            EffGArrayExp = new ExpressionArrayClassData();
            EffArrayExp = new ExpressionArrayClassData();
            HVsGhArraysExp = new ExpressionArrayClass2Data();
            HVsGgArraysExp = new ExpressionArrayClass2Data();
            EffArraysExp = new ExpressionArrayClass2Data();
            PListArraysExp = new ExpressionArrayClass2Data();
            PressureArrayExp = new ExpressionArrayClassData();
            EffvArrayExp = new ExpressionArrayClassData();
            EffvNArrayExp = new ExpressionArrayClassData();
            ElistVeArraysExp = new ExpressionArrayClass2Data();
            ElistVhArraysExp = new ExpressionArrayClass2Data();
            ElistReArraysExp = new ExpressionArrayClass2Data();
            ElistRucArraysExp = new ExpressionArrayClass2Data();
            PumpHeadArrayExp = new ExpressionArrayClassData();
            PumpVolumeFlowRateArray = new List<double>();
            PumpVolumeFlowRateArrayExp = new ExpressionArrayClassData();
            SurgeArrayExp = new ExpressionArrayClassData();
            LibName = String.Empty;
            
        }
        #endregion

        #region ITdDerived
        /// <summary>
        /// This is an explicit interface implementation, reachable only through an ITdDerived
        /// reference, and it returns the constant 52.0 on every call.
        /// </summary>
        double ITdDerived.TdVersion
        {
            get { return 52.0; }
        }

        /// <summary>
        /// Returns a fixed relative path; the doubled backslashes are C# escapes, so the string
        /// contains single backslashes.
        /// </summary>
        string ITdDerived.TdSourcePathname
        {
            get { return "src\\FloCAD\\RcPath.cpp"; }
        }
        #endregion

        /// <summary>
        /// Eleven members with implicit values 0 to 10. CheckData singles out COMPPD, and inserting
        /// or reordering members changes their underlying integer values.
        /// </summary>
        public enum PathTypes
        {
            TUBE, LOSS, PUMP, TABULAR, ORIFICE, SETFLOW, CAPIL, TURBINE, COMPRESS, COMPPD, REDEXP
        };

        public enum LossTypes { LOSSVLV, LOSS2VLV, CHKVLV, CTLVLV, PRVLV, BPRVLV };

        public enum PumpTypes { SMFR, SVFR, FLOWVSHEAD, FLOWMAP, GPMP };    

        /// <summary>
        /// SINGLEPRESSUREARRAY makes CheckData build a speed-by-pressure grid from the single
        /// PressureArray before checking it.
        /// </summary>
        public enum TurbineTypes { TFLOWVSHEAD, SINGLEPRESSUREARRAY, TFLOWMAP, GTURB };    

        public enum CompressTypes { CLINE, CMAP, GCOMP };

        /// <summary>
        /// In CheckData, TABLE and GHTABLE choose which Bivar list is the checked value and which
        /// is an axis; SINGLE checks no Bivar lists.
        /// </summary>
        public enum TabularTypes { SINGLE, TABLE, GHTABLE };

        /// <summary>
        /// GetDefaultHeadUnitss only ever yields M, CM, MM, FT or INCHES; the other members are
        /// reached only by setting HeadUnits explicitly.
        /// </summary>
        public enum HeadUnitss
        {
            M, CM, MM, CMH2O, MMH2O, MMHG, PA, KPA, BAR, FT, INCHES, INH2O, INHG, PSI, PSF, PRATIO, MARTINBETA
        };

        /// <summary>
        /// GetDefaultFlowUnitss chooses only from the volumetric cubic-length members (five lengths
        /// times three time units). The litre, gallon and mass-flow members are never chosen as
        /// defaults.
        /// </summary>
        public enum FlowUnitss
        {
            M3S, M3MIN, M3HR, LS, LMIN, LHR, CM3S, CM3MIN, CM3HR, MM3S, MM3MIN, MM3HR,
            KGS, KGMIN, KGHR, FT3S, FT3MIN, FT3HR, GALS, GALM, GALHR, IN3S, IN3MIN, IN3HR, LBMS, LBMMIN, LBMHR
        };

        /// <summary>
        /// STATICPRESSURE is pinned to 0 and the rest follow as 1 to 3. Istp defaults to
        /// STATICPRESSURE and TurbineIstp to TOTALPRESSURE.
        /// </summary>
        public enum TotalPressureTypes { STATICPRESSURE = 0, TOTALPRESSURE, TOTALSTATIC, STATICTOTAL };
    
        public enum EfficiencyTypes
        {
            EFFICIENCYONE, CONSTEFFICIENCY, ONECURVEEFFICIENCY, EFFICIENCYMAP
        };

        public enum PumpAreaTypes { AFONLY, AFIAFJSET, AREAFROMSHAPE, DHONLY };

        /// <summary>
        /// TE_EFFP is pinned to 0, so the five members map to 0 to 4; TurbineEffType defaults to
        /// TE_EFFP.
        /// </summary>
        public enum TurbineEfficiencyTypes { TE_EFFP = 0, TE_AEFFP, TE_EFF_MAP, TE_PLIST, TE_ELISTR };

        public enum SurgeTypes { SURGE_TABLE, GSURGE, HSURGE };

        /// <summary>
        /// NORM is pinned to 0 and is the PhaseStat default; the other eight follow as 1 to 8.
        /// </summary>
        public enum PhaseStats { NORM = 0, LSSUC, VSSUC, RLS, RVS, DLS, DVS, LRV, VRL };

        /// <summary>
        /// NBOTH is pinned to 0, so the six members map to 0 to 5.
        /// </summary>
        public enum SpeciesStats { NBOTH = 0, NUPSTREAM, NDOWNSTREAM, BOTH, UPSTREAM, DOWNSTREAM };

        public enum FkCodes { SUDDEN, FKCONE, NOFKCALC };

        public enum GcfConvTypes { SPEEDRPM, USERSPEED };

        /**********************************
         *    C++:  RcPath.h              *
         *    Source: RcPath.data         *
         *    Generator: RcPath.xml       *
         **********************************/
        #region variables

        #region TdDbEntityData

        #region Common
        /// <summary>
        /// From Connection
        /// </summary>
        //Generator: RcPath.xml

        [DataMember]
        public Connection From { get; set; }


        /// <summary>
        /// To Connection
        /// </summary>
        //Generator: RcPath.xml

        [DataMember]
        public Connection To { get; set; }


        /// <summary>
        /// TCode Object
        /// </summary>
        //Generator: RcPath.xml

        [DataMember]
        public NetworkLogicData TCode { get; set; }
        

        /// <summary>
        /// Comment String Object
        /// </summary>
        //Generator: RcPath.xml

        [DataMember]
        public string Comment { get; set; }


        /// <summary>
        /// Submodel String Object
        /// </summary>
        //Generator: RcPath.xml

        [DataMember]
        public FluidSubmodelData Submodel { get; set; }


        /// <summary>
        /// Id
        /// </summary>
        //Generator: RcPath.xml

        [DataMember]
        public int Id { get; set; }


        /// <summary>
        /// Twin Id
        /// </summary>
        [DataMember]
        public int TwinId { get; set; }

        /// <summary>
        /// Twinned
        /// </summary>
        [DataMember]
        public bool Twinned { get; set; }

        /// <summary>
        /// Component type indicator for Construction CAD
        /// </summary>
        [DataMember]
        public PathTypes PathType { get; set; }
        #endregion

        
        #region Loss
        /// <summary>
        /// Loss Type
        /// </summary>
        [DataMember]
        public LossTypes LossType { get; set; }

        #endregion
        
        #region Pump
        /// <summary>
        /// Pump Type
        /// </summary>
        [DataMember]
        public PumpTypes PumpType { get; set; }
        #endregion

        #region Turbine
        /// <summary>
        /// Turbine Type
        /// </summary>
        [DataMember]
        public TurbineTypes TurbineType { get; set; }
        #endregion

        #region Compress
        /// <summary>
        /// Compress Type
        /// </summary>
        [DataMember]
        public CompressTypes CompressType { get; set; }

        /// <summary>
        /// Defaults to SPEEDRPM in the constructor.
        /// </summary>
        [DataMember]
        public GcfConvTypes GcfConvType { get; set; }
        #endregion

        #region General
        /// <summary>
        /// Length
        /// </summary>
        //Generator: RcPath.xml

        [DataMember]
        public Dimensional<ModelLength> Length { get; set; }

        /// <summary>
        /// Each value property is paired with an Exp property like this one. The constructor gives
        /// every Exp property its own new instance, so no two properties share an expression object
        /// on a fresh path.
        /// </summary>
        [DataMember]
        public ExpressionData LengthExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> HydraulicDiameter { get; set; }

        [DataMember]
        public ExpressionData HydraulicDiameterExp { get; set; }

        [DataMember]
        public Dimensional<Area> FlowArea { get; set; }

        [DataMember]
        public ExpressionData FlowAreaExp { get; set; }

        [DataMember]
        public Dimensional<Area> ThroatArea { get; set; }

        [DataMember]
        public ExpressionData ThroatAreaExp { get; set; }

        [DataMember]
        public double LossCoefficient { get; set; }

        [DataMember]
        public ExpressionData LossCoefficientExp { get; set; }

        [DataMember]
        public double RevLossCoefficient { get; set; }

        [DataMember]
        public ExpressionData RevLossCoefficientExp { get; set; }

        [DataMember]
        public Dimensional<Pressure> PSet { get; set; }

        [DataMember]
        public ExpressionData PSetExp { get; set; }

        [DataMember]
        public Dimensional<MassFlowRate> MassFlowRate { get; set; }

        [DataMember]
        public ExpressionData MassFlowRateExp { get; set; }

        [DataMember]
        public Dimensional<VolumeFlowRate> VolumeFlowRate { get; set; }

        [DataMember]
        public ExpressionData VolumeFlowRateExp { get; set; }

        [DataMember]
        public List<string> UserList { get; set; }

        /// <summary>
        /// CheckData checks this list against PumpVolumeFlowRateArray as a doublet on every call,
        /// whatever PathType or PumpType is set.
        /// </summary>
        [DataMember]
        public List<double> PumpHeadArray { get; set; }

        [DataMember]
        public ExpressionArrayClassData PumpHeadArrayExp { get; set; }

        [DataMember]
        public List<double> PumpVolumeFlowRateArray { get; set; }

        [DataMember]
        public ExpressionArrayClassData PumpVolumeFlowRateArrayExp { get; set; }

        [DataMember]
        public bool autoCalculateLength { get; set; }

        [DataMember]
        public bool isTube { get; set; }

        [DataMember]
        public bool isCircular { get; set; }

        [DataMember]
        public bool useThroatArea { get; set; }
        
        /// <summary>
        /// Determines whether hydraulic diameter is to be calculated or Ui user specified. (opposite)
        /// </summary>
        [DataMember]
        public bool isHDUserSpecified {get; set;}

        [DataMember]
        public int MacId { get; set; }

        [DataMember]
        public int MacType { get; set; } //Not UI value.

        [DataMember]
        public int MacGen { get; set; } //Not UI value.

        [DataMember]
        public double WallRough { get; set; }

        [DataMember]
        public ExpressionData WallRoughExp { get; set; }

        [DataMember]
        public bool isMacro { get; set; }

        [DataMember]
        public bool isFkCone { get; set; }

        [DataMember]
        public bool useFkCalc { get; set; }

        [DataMember]
        public TabularTypes TabularType { get; set; }

        /// <summary>
        /// The default depends only on the working model length when the object is built, for
        /// example CM gives CM and MET gives M.
        /// </summary>
        [DataMember]
        public HeadUnitss HeadUnits { get; set; }

        /// <summary>
        /// The default depends on both the working time and length units when the object is built,
        /// for example SEC with MM gives MM3S.
        /// </summary>
        [DataMember]
        public FlowUnitss FlowUnits { get; set; }

        [DataMember]
        public List<double> HeadArray { get; set; }

        [DataMember]
        public List<double> FlowArray { get; set; }

        [DataMember]
        public ExpressionArrayClassData HeadArrayExp { get; set; }

        [DataMember]
        public ExpressionArrayClassData FlowArrayExp { get; set; }

        /// <summary>
        /// BivarFlow, BivarOfac and BivarHead form one table whose orientation in CheckData depends
        /// on TabularType; BivarOfac is always the second axis.
        /// </summary>
        [DataMember]
        public List<double> BivarFlow { get; set; }

        [DataMember]
        public List<double> BivarOfac { get; set; }

        [DataMember]
        public List<double> BivarHead { get; set; }

        [DataMember]
        public ExpressionArrayClassData BivarFlowExp { get; set; }

        [DataMember]
        public ExpressionArrayClassData BivarOfacExp { get; set; }

        [DataMember]
        public ExpressionArrayClassData BivarHeadExp { get; set; }

        [DataMember]
        public double Ofac { get; set; }

        [DataMember]
        public ExpressionData OfacExp { get; set; }

        [DataMember]
        public double Omult { get; set; }

        [DataMember]
        public ExpressionData OmultExp { get; set; }

        [DataMember]
        public bool Symmetric { get; set; }

        [DataMember]
        public Dimensional<Area> Aori { get; set; }

        [DataMember]
        public ExpressionData AoriExp { get; set; }

        [DataMember]
        public double Elld { get; set; }

        [DataMember]
        public ExpressionData ElldExp { get; set; }

        [DataMember]
        public double Cdis { get; set; }

        [DataMember]
        public ExpressionData CdisExp { get; set; }

        [DataMember]
        public int Modo { get; set; }

        [DataMember]
        public DimensionalIfPositive<Area> Afi { get; set; }

        [DataMember]
        public ExpressionData AfiExp { get; set; }

        [DataMember]
        public DimensionalIfPositive<Area> Afo { get; set; }

        [DataMember]
        public ExpressionData AfoExp { get; set; }

        [DataMember]
        public double Gpmp { get; set; }

        [DataMember]
        public ExpressionData GpmpExp { get; set; }

        [DataMember]
        public double Dgdh { get; set; }

        [DataMember]
        public ExpressionData DgdhExp { get; set; }

        [DataMember]
        public double Spd { get; set; }

        [DataMember]
        public ExpressionData SpdExp { get; set; }

        [DataMember]
        public double Rspd { get; set; }

        [DataMember]
        public ExpressionData RspdExp { get; set; }

        [DataMember]
        public double Hcf { get; set; }

        [DataMember]
        public ExpressionData HcfExp { get; set; }

        [DataMember]
        public double Gcf { get; set; }

        [DataMember]
        public ExpressionData GcfExp { get; set; }

        [DataMember]
        public double Tcf { get; set; }

        [DataMember]
        public ExpressionData TcfExp { get; set; }

        [DataMember]
        public double Effp { get; set; }

        [DataMember]
        public ExpressionData EffpExp { get; set; }

        [DataMember]
        public double Sscf { get; set; }

        [DataMember]
        public ExpressionData SscfExp { get; set; }

        [DataMember]
        public double Gref { get; set; }

        [DataMember]
        public ExpressionData GrefExp { get; set; }

        /// <summary>
        /// Defaults to 1.0 converted while SI was the working system, not the caller's units.
        /// </summary>
        [DataMember]
        public Dimensional<Pressure> Pref { get; set; }

        [DataMember]
        public ExpressionData PrefExp { get; set; }

        /// <summary>
        /// Like Pref, its 1.0 default is converted while SI is the working system.
        /// </summary>
        [DataMember]
        public Dimensional<Temp> Tref { get; set; }

        [DataMember]
        public ExpressionData TrefExp { get; set; }

        [DataMember]
        public double Enlt { get; set; }

        [DataMember]
        public ExpressionData EnltExp { get; set; }

        [DataMember]
        public int Mref { get; set; }

        [DataMember]
        public int Naf { get; set; }

        //Generator: RcPath.xml GroupName="General" Value="Istp" Type="TotalType" Prompt="Absolute Ref., Pabs=f(Psys):" Editable="T" Visible="f(pathtype)==PathTypes.TUBE&&!expander" Popup="true" Description="Determines how the absolute pressure of the flowrate node is calculated from the system. Option (1) used when flow node is located far from other instruments.
        [DataMember]
        public TotalPressureTypes Istp { get; set; }

        //Generator RcPath.xml GroupName="General" Value="TurbineIstp" Type="TotalType" Default="TOTALPRESSURE" Prompt="Total or Static Pressure:" Editable="T" Visible="f(pathtype)==TURBINE" Popup="true" Description="Determines how the total or static pressure of the flowrate node is calculated from the system. Option (1) used when flow node is located far from other instruments."
        [DataMember]
        public TotalPressureTypes TurbineIstp { get; set; }

        [DataMember]
        public EfficiencyTypes EffType { get; set; }

        [DataMember]
        public PumpAreaTypes PumpAreaType { get; set; }

        /// <summary>
        /// SpeedArray is the first axis for most CheckData tables. When SpeedArrayExp has
        /// expressions, their count rather than SpeedArray's sets the number of rows in the
        /// SINGLEPRESSUREARRAY grid.
        /// </summary>
        [DataMember]
        public List<double> SpeedArray { get; set; }

        [DataMember]
        public List<double> EffGArray { get; set; }

        [DataMember]
        public List<double> EffArray { get; set; }

        [DataMember]
        public ExpressionArrayClassData SpeedArrayExp { get; set; }

        [DataMember]
        public ExpressionArrayClassData EffGArrayExp { get; set; }

        [DataMember]
        public ExpressionArrayClassData EffArrayExp { get; set; }
        
        /// <summary>
        /// Checked against SpeedArray and HVsGgArrays only when it or its expressions are nonempty.
        /// </summary>
        [DataMember]
        public List<List<double>> HVsGhArrays { get; set; }

        /// <summary>
        /// Serves as the second axis for HVsGhArrays, and for EffArrays and PListArrays on
        /// non-COMPPD paths. It is also the checked value in the SINGLEPRESSUREARRAY
        /// speed-by-pressure grid.
        /// </summary>
        [DataMember]
        public List<List<double>> HVsGgArrays { get; set; }

        [DataMember]
        public List<List<double>> EffArrays { get; set; }

        /// <summary>
        /// Checked like EffArrays: against ElistVhArrays on COMPPD paths, otherwise against
        /// HVsGgArrays, always with SpeedArray as the first axis.
        /// </summary>
        [DataMember]
        public DimensionalList2<HeatRate> PListArrays { get; set; }

        [DataMember]
        public List<List<double>> ElistReArrays { get; set; }

        [DataMember]
        public List<List<double>> ElistRucArrays { get; set; }

        [DataMember]
        public ExpressionArrayClass2Data HVsGhArraysExp { get; set; }

        [DataMember]
        public ExpressionArrayClass2Data HVsGgArraysExp { get; set; }

        [DataMember]
        public ExpressionArrayClass2Data EffArraysExp { get; set; }

        [DataMember]
        public ExpressionArrayClass2Data PListArraysExp { get; set; }

        [DataMember]
        public List<double> CceArray { get; set; }

        [DataMember]
        public List<double> CchArray { get; set; }

        [DataMember]
        public bool UseCceArray { get; set; }

        [DataMember]
        public bool UseCchArray { get; set; }

        [DataMember]
        public bool UseCoefs { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Rc { get; set; }

        [DataMember]
        public ExpressionData RcExp { get; set; }

        [DataMember]
        public Dimensional<Volume> Cfc { get; set; }

        [DataMember]
        public ExpressionData CfcExp { get; set; }

        [DataMember]
        public double Xvh { get; set; }

        [DataMember]
        public ExpressionData XvhExp { get; set; }

        [DataMember]
        public double Xvl { get; set; }

        [DataMember]
        public ExpressionData XvlExp { get; set; }

        /// <summary>
        /// For SINGLEPRESSUREARRAY turbines this list is repeated once per speed to form a grid. It
        /// is also the first axis for ElistRucArrays and ElistReArrays.
        /// </summary>
        [DataMember]
        public DimensionalList<Pressure> PressureArray { get; set; }

        /// <summary>
        /// Checked as a doublet against SpeedArray, so it is expected to line up with the speeds
        /// whenever it or its expressions are nonempty.
        /// </summary>
        [DataMember]
        public List<double> SurgeArray { get; set; }

        [DataMember]
        public TurbineEfficiencyTypes TurbineEffType { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Dturb { get; set; }

        [DataMember]
        public ExpressionData DturbExp { get; set; }

        [DataMember]
        public double UpfTurbine { get; set; }

        [DataMember]
        public ExpressionData UpfTurbineExp { get; set; }

        [DataMember]
        public int Nspd { get; set; }

        [DataMember]
        public double Effm { get; set; }

        [DataMember]
        public ExpressionData EffmExp { get; set; }

        [DataMember]
        public double Effa { get; set; }

        [DataMember]
        public ExpressionData EffaExp { get; set; }

        [DataMember]
        public bool TcfRPM { get; set; }

        [DataMember]
        public SurgeTypes SurgeType { get; set; }

        [DataMember]
        public ExpressionArrayClassData PressureArrayExp { get; set; }

        [DataMember]
        public ExpressionArrayClassData SurgeArrayExp { get; set; }

        [DataMember]
        public Dimensional<Volume> Disp { get; set; }

        [DataMember]
        public ExpressionData DispExp { get; set; }

        [DataMember]
        public double Effv { get; set; }

        [DataMember]
        public ExpressionData EffvExp { get; set; }

        [DataMember]
        public List<double> EffvArray { get; set; }

        [DataMember]
        public List<double> EffvNArray { get; set; }

        [DataMember]
        public ExpressionArrayClassData EffvArrayExp { get; set; }

        [DataMember]
        public ExpressionArrayClassData EffvNArrayExp { get; set; }

        [DataMember]
        public List<List<double>> ElistVeArrays { get; set; }

        /// <summary>
        /// The second axis for ElistVeArrays, and for EffArrays and PListArrays on COMPPD paths.
        /// </summary>
        [DataMember]
        public List<List<double>> ElistVhArrays { get; set; }

        [DataMember]
        public ExpressionArrayClass2Data ElistVeArraysExp { get; set; }

        [DataMember]
        public ExpressionArrayClass2Data ElistVhArraysExp { get; set; }

        [DataMember]
        public ExpressionArrayClass2Data ElistReArraysExp { get; set; }

        [DataMember]
        public ExpressionArrayClass2Data ElistRucArraysExp { get; set; }

        [DataMember]
        public double Dupi { get; set; }

        [DataMember]
        public ExpressionData DupiExp { get; set; }

        [DataMember]
        public double Dupj { get; set; }

        [DataMember]
        public ExpressionData DupjExp { get; set; }

        [DataMember]
        public PhaseStats PhaseStat { get; set; }

        [DataMember]
        public List<int> Species { get; set; }

        [DataMember]
        public List<SpeciesStats> SpeciesStat { get; set; }

        [DataMember]
        public DimensionalIfPositiveList<MassFlux> Gd { get; set; }

        [DataMember]
        public List<ExpressionData> GdExp { get; set; }        

        [DataMember]
        public DimensionalIfPositiveList<MassFlux> Gu { get; set; }

        [DataMember]
        public List<ExpressionData> GuExp { get; set; }

        [DataMember]
        public DimensionalIfPositive<Area> Aspd { get; set; }
    
        [DataMember]
        public ExpressionData AspdExp { get; set; }

        [DataMember]
        public DimensionalIfPositive<Area> Aspu { get; set; }

        [DataMember]
        public ExpressionData AspuExp { get; set; }

        [DataMember]
        public double Fdas { get; set; }

        [DataMember]
        public ExpressionData FdasExp { get; set; }

        [DataMember]
        public double Fuas { get; set; }

        [DataMember]
        public ExpressionData FuasExp { get; set; }

        [DataMember]
        public DimensionalIfPositive<CondPerArea> Ulpd { get; set; }

        [DataMember]
        public ExpressionData UlpdExp { get; set; }

        [DataMember]
        public DimensionalIfPositive<CondPerArea> Ulpu { get; set; }

        [DataMember]
        public ExpressionData UlpuExp { get; set; }

        [DataMember]
        public DimensionalIfPositive<CondPerArea> Uvpd { get; set; }

        [DataMember]
        public ExpressionData UvpdExp { get; set; }

        [DataMember]
        public DimensionalIfPositive<CondPerArea> Uvpu { get; set; }

        [DataMember]
        public ExpressionData UvpuExp { get; set; }

        [DataMember]
        public FkCodes FkCode { get; set; }

        [DataMember]
        public Dimensional<MassFlowRate> Fr { get; set; }

        [DataMember]
        public ExpressionData FrExp { get; set; }

        [DataMember]
        public bool UserOverride { get; set; }

        [DataMember]
        public double Fclm { get; set; }

        [DataMember]
        public ExpressionData FclmExp { get; set; }

        [DataMember]
        public double Fctm { get; set; }

        [DataMember]
        public ExpressionData FctmExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Curv { get; set; }

        [DataMember]
        public ExpressionData CurvExp { get; set; }

        [DataMember]
        public int CallFcpvar { get; set; }

        [DataMember]
        public ExpressionData CallFcpvarExp { get; set; }

        [DataMember]
        public int CallHtcwrf { get; set; }

        [DataMember]
        public ExpressionData CallHtcwrfExp { get; set; }

        [DataMember]
        public int CallHtcurve { get; set; }

        [DataMember]
        public ExpressionData CallHtcurveExp { get; set; }

        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        [DataMember]
        public Dimensional<Area> Aori_l { get; set; }

        [DataMember]
        public ExpressionData Aori_lExp { get; set; }

        [DataMember]
        public Dimensional<Area> Aori_h { get; set; }

        [DataMember]
        public ExpressionData Aori_hExp { get; set; }

        [DataMember]
        public double Aori_c { get; set; }

        [DataMember]
        public ExpressionData Aori_cExp { get; set; }

        /// <summary>
        /// Its 0.01 default is converted while SI is the working system, inside the constructor's
        /// unit switch.
        /// </summary>
        [DataMember]
        public Dimensional<Time> Aori_t { get; set; }

        [DataMember]
        public ExpressionData Aori_tExp { get; set; }

        [DataMember]
        public int Moda { get; set; }

        [DataMember]
        public int ModaS { get; set; }

        [DataMember]
        public ExpressionData ModaSExp { get; set; }

        [DataMember]
        public int FlatFront { get; set; }

        /// <summary>
        /// Defaults to 1.0 under the SI switch; UseRefDen defaults to 0.
        /// </summary>
        [DataMember]
        public Dimensional<Density> RefDen { get; set; }

        [DataMember]
        public ExpressionData RefDenExp { get; set; }

        //Generator:FILL XML="Generator: RcPath.xml" GroupName="Compressible Flow Inputs" Value="UseRefDen" Type="Integer" Prompt="Calculate Reference Density:" Editable="isChoked()" Visible="isChoked()" Popup="true" Default="0" Description="Specify reference density or calculate. USER SPECIFIED gives option to input density, CALCULATE will calculate from an area and a reference pressure and temperature. If the path is mixing with species transport the mixed density will not be known and must be USER SPECIFIED."
        [DataMember]
        public int UseRefDen { get; set; }

        [DataMember]
        public int Mch { get; set; }

        [DataMember]
        public int Modec { get; set; }

        [DataMember]
        public int IsExpander { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Rad_r { get; set; }

        [DataMember]
        public ExpressionData Rad_rExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Rad_a { get; set; }

        [DataMember]
        public ExpressionData Rad_aExp { get; set; }

        [DataMember]
        public double Fki { get; set; }

        [DataMember]
        public ExpressionData FkiExp { get; set; }

        [DataMember]
        public double Fkj { get; set; }

        [DataMember]
        public ExpressionData FkjExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Dhi { get; set; }

        [DataMember]
        public ExpressionData DhiExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Dhj { get; set; }

        [DataMember]
        public ExpressionData DhjExp { get; set; }

        [DataMember]
        public bool AreaFromObjectsRedExp { get; set; }

        [DataMember]
        public int IsDhi { get; set; }

        [DataMember]
        public int IsDhj { get; set; }

        [DataMember]
        public bool AxialFtie { get; set; }
        #endregion

        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        [DataMember]
        public string LibName { get; set; }
        #endregion
        #endregion

        #region methods
        /// <summary>
        /// Validates the tables as a set by passing each group to DataChecker and returns nothing.
        /// Value lists always go in together with their Exp objects, and each string argument
        /// repeats the name of the list beside it.
        /// </summary>
        public void CheckData()
        {
            // Runs on every call: pump head against pump volume flow, with the trailing flag
            // false.
            DataChecker.CheckDoubletArrays(PumpHeadArray, PumpVolumeFlowRateArray,
            "PumpHeadArray", "PumpVolumeFlowRateArray", PumpHeadArrayExp,
            PumpVolumeFlowRateArrayExp, "PumpHeadArrayExp", "PumpVolumeFlowRateArrayExp", false);

            // Also unconditional: efficiency flow points against efficiency values, as a doublet.
            DataChecker.CheckDoubletArrays(EffGArray, EffArray,
            "EffGArray", "EffArray", EffGArrayExp, EffArrayExp, "EffGArrayExp", "EffArrayExp", false);

            // A single pressure list applies to every speed here, so a grid is built by repeating
            // it once per speed and then checked bivariately against HVsGgArrays.
            if (TurbineType == TurbineTypes.SINGLEPRESSUREARRAY)
            {
                List<List<Double>> HGCopy = new List<List<Double>>();
                int szspd;
                // With SpeedArray holding 3 values, no speed expressions and PressureArray [p1,
                // p2], HGCopy becomes three rows of [p1, p2]. With no speeds at all, both grids
                // stay empty.
                if (SpeedArrayExp.expression.Count != 0)
                {
                    szspd = SpeedArrayExp.expression.Count;
                }
                else
                {
                    szspd = SpeedArray.Count;
                }

                for (int i = 0; i < szspd; i++)
                {
                    HGCopy.Add((List<double>)PressureArray);
                }
                ExpressionArrayClass2Data HGCopyExp = new ExpressionArrayClass2Data();
                // Pressure expressions are repeated only when present, so HGCopyExp stays empty
                // when PressureArray holds plain values only.
                if (PressureArrayExp.expression.Count != 0)
                {
                    for (int i = 0; i < szspd; i++)
                    {
                        HGCopyExp.expression.Add(PressureArrayExp.expression);
                    }
                }

                // The generated grid is passed under the label "PressureArray" so it is reported
                // under the name of the list it came from.
                DataChecker.CheckBivarArrays(SpeedArray, HGCopy, HVsGgArrays,
                "SpeedArray", "PressureArray", "HVsGgArrays", SpeedArrayExp, HGCopyExp, HVsGgArraysExp, "SpeedArrayExp", "PressureArrayExp", "HVsGgArraysExp", true, true, true);
            }

            // Runs when either Elist table has values or expressions; PressureArray, not
            // SpeedArray, is the first axis.
            if ((ElistRucArrays.Count != 0) || (ElistRucArraysExp.expression.Count != 0)
                || (ElistReArrays.Count != 0) || (ElistReArraysExp.expression.Count != 0))
            {
                DataChecker.CheckBivarArrays((List<double>)PressureArray, ElistRucArrays, ElistReArrays,
                "PressureArray", "ElistRucArrays", "ElistReArrays", PressureArrayExp,
                ElistRucArraysExp, ElistReArraysExp, "PressureArrayExp", "ElistRucArraysExp", "ElistReArraysExp", true, false, true);
            }

            // Runs only when HVsGhArrays or its expressions are nonempty, checking it on the
            // SpeedArray by HVsGgArrays grid.
            if ((HVsGhArrays.Count != 0) || (HVsGhArraysExp.expression.Count != 0))
            {
                DataChecker.CheckBivarArrays(SpeedArray, HVsGgArrays, HVsGhArrays,
                "SpeedArray", "HVsGgArrays", "HVsGhArrays", SpeedArrayExp,
                HVsGgArraysExp, HVsGhArraysExp, "SpeedArrayExp", "HVsGgArraysExp", "HVsGhArraysExp", true, false, true);
            }

            // COMPPD paths pair EffArrays with ElistVhArrays as the second axis; every other
            // PathType uses HVsGgArrays.
            if ((EffArrays.Count != 0) || (EffArraysExp.expression.Count != 0))
            {
                if (PathType == PathTypes.COMPPD)
                {
                    DataChecker.CheckBivarArrays(SpeedArray, ElistVhArrays, EffArrays,
                     "SpeedArray", "ElistVhArrays", "EffArrays", SpeedArrayExp,
                     ElistVhArraysExp, EffArraysExp, "SpeedArrayExp", "ElistVhArraysExp", "EffArraysExp", true, true, true);
                }
                else
                {
                    DataChecker.CheckBivarArrays(SpeedArray, HVsGgArrays, EffArrays,
                     "SpeedArray", "HVsGgArrays", "EffArrays", SpeedArrayExp,
                     HVsGgArraysExp, EffArraysExp, "SpeedArrayExp", "HVsGgArraysExp", "EffArraysExp", true, true, true);
                }
            }

            // Uses the same COMPPD split as EffArrays; PListArrays is converted back to a plain
            // nested list for the check.
            if ((PListArrays.Count != 0) || (PListArraysExp.expression.Count != 0))
            {
                if (PathType == PathTypes.COMPPD)
                {
                    DataChecker.CheckBivarArrays(SpeedArray, ElistVhArrays, (List<List<double>>)PListArrays,
                        "SpeedArray", "ElistVhArrays", "PListArrays", SpeedArrayExp,
                        ElistVhArraysExp, PListArraysExp, "SpeedArrayExp", "ElistVhArraysExp", "PListArraysExp", true, true, true);
                }
                else
                {
                    DataChecker.CheckBivarArrays(SpeedArray, HVsGgArrays, (List<List<double>>)PListArrays,
                    "SpeedArray", "HVsGgArrays", "PListArrays", SpeedArrayExp, HVsGgArraysExp,
                    PListArraysExp, "SpeedArrayExp", "HVsGgArraysExp", "PListArraysExp", true, true, true);
                }
            }

            // TABLE checks BivarHead on a flow-by-BivarOfac grid. GHTABLE swaps head and flow, so
            // BivarFlow is checked on a head-by-BivarOfac grid.
            if (TabularType == TabularTypes.TABLE)
            {
                DataChecker.CheckBivarArrays(BivarFlow, BivarOfac, BivarHead,
                "BivarFlow", "BivarOfac", "BivarHead", BivarFlowExp, BivarOfacExp, BivarHeadExp, "BivarFlowExp", "BivarOfacExp", "BivarHeadExp", false, false, false);
            }
            else if (TabularType == TabularTypes.GHTABLE)
            {
                DataChecker.CheckBivarArrays(BivarHead, BivarOfac, BivarFlow,
                "BivarHead", "BivarOfac", "BivarFlow", BivarHeadExp, BivarOfacExp, BivarFlowExp, "BivarHeadExp", "BivarOfacExp", "BivarFlowExp", false, false, false);
            }

            // Checked only when surge data exists, with SpeedArray as the paired list and the
            // trailing flag true, unlike the two pump doublets above.
            if ((SurgeArray.Count != 0) || (SurgeArrayExp.expression.Count != 0))
            {
                DataChecker.CheckDoubletArrays(SpeedArray, SurgeArray,
                "SpeedArray", "SurgeArray", SpeedArrayExp, SurgeArrayExp, "SpeedArrayExp", "SurgeArrayExp", true);
            }

            // Runs if any of the two Elist V tables or their expressions are nonempty, with
            // ElistVhArrays as the second axis and ElistVeArrays as the checked value.
            if ((ElistVeArrays.Count != 0) || (ElistVeArraysExp.expression.Count != 0) || (ElistVhArrays.Count != 0) || (ElistVhArraysExp.expression.Count != 0))
            {
                DataChecker.CheckBivarArrays(SpeedArray, ElistVhArrays, ElistVeArrays, "SpeedArray", "ElistVhArrays", "ElistVeArrays",
                SpeedArrayExp, ElistVhArraysExp, ElistVeArraysExp, "SpeedArrayExp", "ElistVhArraysExp", "ElistVeArraysExp", true, false, true);
            }
        }

        /// <summary>
        /// Passes the submodel converted to a string, the Id and the Comment to the base formatter,
        /// so the text changes when any of the three changes.
        /// </summary>
        public override string ToString()
        {
            return base.ToString((string)Submodel, Id, Comment);
        }
        /// <summary>
        /// Chooses a volumetric flow unit from the working time unit and model length unit. The
        /// time unit picks the block and the length unit picks the member within it.
        /// </summary>
        private FlowUnitss GetDefaultFlowUnitss()
        {
            // Reads Units.WorkingUnits at call time. The constructor calls this before its SI
            // switch, so the caller's units decide the result.
            UnitsData cun = Units.WorkingUnits; //NOTE:  Make sure variables are preinitialized to saveworking Units!
            if (cun.time == UnitsData.Time.HR)
            {
                if (cun.modelLength == UnitsData.ModelLength.CM)
                    return FlowUnitss.CM3HR;
                else if (cun.modelLength == UnitsData.ModelLength.FEET)
                    return FlowUnitss.FT3HR;
                else if (cun.modelLength == UnitsData.ModelLength.INCH)
                    return FlowUnitss.IN3HR;
                else if (cun.modelLength == UnitsData.ModelLength.MET)
                    return FlowUnitss.M3HR;
                else if (cun.modelLength == UnitsData.ModelLength.MM)
                    return FlowUnitss.MM3HR;
            }
            else if (cun.time == UnitsData.Time.MIN)
            {
                if (cun.modelLength == UnitsData.ModelLength.CM)
                    return FlowUnitss.CM3MIN;
                else if (cun.modelLength == UnitsData.ModelLength.FEET)
                    return FlowUnitss.FT3MIN;
                else if (cun.modelLength == UnitsData.ModelLength.INCH)
                    return FlowUnitss.IN3MIN;
                else if (cun.modelLength == UnitsData.ModelLength.MET)
                    return FlowUnitss.M3MIN;
                else if (cun.modelLength == UnitsData.ModelLength.MM)
                    return FlowUnitss.MM3MIN;
            }
            else if (cun.time == UnitsData.Time.SEC)
            {
                if (cun.modelLength == UnitsData.ModelLength.CM)
                    return FlowUnitss.CM3S;
                else if (cun.modelLength == UnitsData.ModelLength.FEET)
                    return FlowUnitss.FT3S;
                else if (cun.modelLength == UnitsData.ModelLength.INCH)
                    return FlowUnitss.IN3S;
                else if (cun.modelLength == UnitsData.ModelLength.MET)
                    return FlowUnitss.M3S;
                else if (cun.modelLength == UnitsData.ModelLength.MM)
                    return FlowUnitss.MM3S;
            }
            // Reached when the time unit is not HR, MIN or SEC, or the length unit is not one of
            // the five tested. For example, a fitting time unit with an untested length still ends
            // here and gives M3S.
            return FlowUnitss.M3S;
        }
        /// <summary>
        /// Picks a head unit from the working model length alone; the time unit plays no part.
        /// </summary>
        private HeadUnitss GetDefaultHeadUnitss()
        {
            UnitsData cun = Units.WorkingUnits;
            if (cun.modelLength == UnitsData.ModelLength.CM)
                return HeadUnitss.CM;
            else if (cun.modelLength == UnitsData.ModelLength.FEET)
                return HeadUnitss.FT;
            else if (cun.modelLength == UnitsData.ModelLength.INCH)
                return HeadUnitss.INCHES;
            else if (cun.modelLength == UnitsData.ModelLength.MET)
                return HeadUnitss.M;
            else if (cun.modelLength == UnitsData.ModelLength.MM)
                return HeadUnitss.MM;
            // Any model length other than CM, FEET, INCH, MET or MM falls back to metres.
            return HeadUnitss.M;
        }
        #endregion
    }
}
