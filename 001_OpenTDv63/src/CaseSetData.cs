using OpenTDv63.Dimension;
using OpenTDv63.Internal.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;

namespace OpenTDv63
{
    /// <summary>
    /// Holds all settings of one case set as serializable data. Most on/off options are ints that
    /// use 1 for on and 0 for off, and every list, dictionary and expression is created in the
    /// constructor so that none starts as null.
    /// </summary>
    [DataContract]
    [KnownType(typeof(CaseSet))]
    public class CaseSetData : OpenTDObject, ITdDerived
    {
        #region Constructors
        /// <summary>
        /// Sets the defaults for a new case. REUSE is the radiation database default, SI is in
        /// force around the unit-bearing defaults, and all collections start empty.
        /// </summary>
        public CaseSetData()
        {
            RadiationTaskDbOption = RadiationTaskDbOptions.REUSE;

            RadiationTasks = new List<RadiationTaskData>();
            SindaFilenames = string.Empty;

            Name = string.Empty;
            GenerateCondCap = 1;
            BuildSindaModel = 1;
            RunSinda = 1;
            RunSindaShowPlot = 1;
            RunSindaPlotDelay = 1;
            // This default plot point count is 5000.
            RunSindaPlotPoints = 5000;
            RunSindaPlotHoldDisplay = 0;
            RunSindaPlotPPL = 0;
            RunSindaPlotArray = new List<string>();
            PostprocessSindaSave = 1;
            LaunchSWDV = 0;
            SteadyState = 1;
            Transient = 0;

            CondCapFilename = string.Empty;
            SindaFilename = string.Empty;

            AsciiTemp = 1;
            AsciiQmap = 0;
            AsciiCap = 0;
            AsciiQ = 0;
            AsciiG = 0;
            AsciiNodtab = 0;
            AsciiRegtab = 0;
            AsciiLump = 1;
            AsciiPath = 1;
            AsciiTie = 1;
            Ti2Tab = 0;
            TieHtpTab = 0;
            Ti3Tab = 0;
            ChokeTab = 0;
            LmxTab = 0;
            LmcTab = 0;
            PtcTab = 0;
            RotTab = 0;
            TubTab = 0;
            Tb2Tab = 0;
            TwnTab = 0;
            CnsTab = 0;
            IfcTab = 0;
            L2Tab = 0;
            FtiTab = 0;
            GasTab = 0;
            HtlTab = 0;
            HtpTab = 0;
            PidTab = 0;
            RanTab = 0;
            RcstTab = 0;
            Tb3Tab = 0;
            TtTab = 0;
            MacroTab = 0;
            MacinTab = 0;
            DeqnTab = 0;
            OrifTab = 0;
            LossTab = 0;
            PortTab = 0;
            DpTab = 0;
            Dp2Tab = 0;
            TabMap = 0;
            SaveTemp = 0;
            SaveG = 0;
            SaveQ = 0;
            SaveCap = 0;
            SaveLump = 1;
            SavePath = 1;
            SaveTie = 1;
            SaveAll = 0;
            SaveAllSS = 1;
            SaveRegister = 0;

            // The explicit cast from string builds the submodel name, so OutputSubmodel starts as
            // an empty name rather than null.
            OutputSubmodel = (SubmodelNameData)string.Empty;

            OpticOverride = 0;
            ThermoOverride = 0;
            OpticFilename = string.Empty;
            ThermoFilename = string.Empty;
            OpticAlias = new List<string>();
            OpticProp = new List<string>();
            ThermoAlias = new List<string>();
            ThermoProp = new List<string>();

            RestartFile = string.Empty;
            RestartTimeIndex = 0;
            RestartTimeLastFirstUserIndex = 0;
            UseRestartFile = 0;
            RestartNodesExcluded = new List<string>();
            RestartRegisters = new List<string>();
            LoadtNameFromSaveOrSinda = 0;
            // The SI default goes in between saving and restoring the working units, so 1.0E+32
            // means SI time whatever units the caller had active. Without the restore, the
            // caller's working units would stay switched to SI after constructing this object.
            Units.SaveWorkingUnitsAndSetToSI();
            // A search time of 1.0E+32 sits past any realistic end time.
            RestartSearchTime = 1.0E+32;
            Units.RestoreWorkingUnits();
            RestartSearchTimeExp = new ExpressionData();

            LumpRestartFile = string.Empty;
            LumpRestartTimeIndex = 0;
            LumpRestartTimeLastFirstUserIndex = 0;
            UseLumpRestartFile = 0;
            RestartLumpsExcluded = new List<string>();
            RestartPathsExcluded = new List<string>();
            // This is the same save, set-SI and restore pattern as for RestartSearchTime, so the
            // lump search time default is also an SI value.
            Units.SaveWorkingUnitsAndSetToSI();
            RestartLumpSearchTime = 1.0E+32;
            Units.RestoreWorkingUnits();
            RestartLumpSearchTimeExp = new ExpressionData();

            ThermalLogic = new Dictionary<SubmodelNameData, ThermalLogicData>();
            FluintLogic = new Dictionary<SubmodelNameData, FluintLogicData>();

            SindaRegisterVars = new List<RegisterData>();
            SindaOper = string.Empty;
            SindaSubroutine = string.Empty;
            SindaOther = string.Empty;
            SindaOptions = new SindaOptionsData();

            SymbolNames = new List<string>();
            SymbolValues = new List<string>();
            SymbolComments = new List<string>();
            RegisterSweepLow = 0.0;
            RegisterSweepLowExp = new ExpressionData();
            RegisterSweepHigh = 1.0;
            RegisterSweepHighExp = new ExpressionData();
            RegisterSweepSteps = 5;
            RegisterSweepStepsExp = new ExpressionData();

            DesignSweepSteps = 5;
            DesignSweepStepsExp = new ExpressionData();

            SolverDesignVars = new List<SolverDesignData>();
            SolverConstraintVars = new List<SolverDesignData>();
            SolverProcedure = string.Empty;
            SolverSologic0 = string.Empty;
            SolverSologic1 = string.Empty;
            SolverSologic2 = string.Empty;
            SolverSoloutput = string.Empty;
            ReliabilityRandom = string.Empty;
            ReliabilityConstraint = string.Empty;
            ReliabilityOutput = string.Empty;
            ReliabilityProcedure = string.Empty;
            SolverControl = new SolverControlData();

            SindaControl = new SindaControlData();

            UseDynamicSinda = 0;
            ShowTempsWhileCalculating = 0;
            DynamicTemperatureDelay = 0;
            DynamicTemperatureFilename = string.Empty;
            ResetSymbolsUponCompletion = 0;
            ParametricSweep = 0;
            RegisterSweep = 0;
            DesignSweep = 0;
            RegisterSweepName = string.Empty;
            DesignSweepName = string.Empty;
            OutputSymAsReg = 1;

            BuildType = BuildTypes.BUILDALL;
            SubmodelsNotBuilt = new List<string>();
            FluidSubmodelsNotBuilt = new List<string>();
            SubmodelsNotDynamic = new List<string>();

            GenerateLogFile = 1;
            LogFilename = string.Empty;

            UseUserDirectory = 0;
            UserDirectory = string.Empty;

            GroupName = string.Empty;
            Comment = string.Empty;

            // RecedeRtlim is a plain double, not a Dimensional, so it is set outside the SI
            // bracket.
            RecedeRtlim = 0.5;
            // The thickness defaults are cast to Dimensional<ModelLength> while SI is in force, so
            // they are 0.0001, 1.0e-6 and 0.001 in SI length. The restore must follow before any
            // other unit-bearing value is set here.
            Units.SaveWorkingUnitsAndSetToSI();
            RecedeThklast = (Dimensional<ModelLength>)0.0001;
            RecedeThkmin = (Dimensional<ModelLength>)1.0e-6;
            RecedeThkmax = (Dimensional<ModelLength>)0.001;
            Units.RestoreWorkingUnits();
            RecedeRtlimExp = new ExpressionData();
            RecedeThklastExp = new ExpressionData();
            RecedeThkminExp = new ExpressionData();
            RecedeThkmaxExp = new ExpressionData();
            SindaWorksLogicFile = string.Empty;

            SeperatorOnly = 0;
            SteadyStateOption = 0;
            PostProcessOption = PostProcessOptionTypes.CURRENT_TIME;
            RunTdMappers = 1;
            TdMappersOption = 0;

            DriveSymbolsEnabled = 0;
            DriveSymbolsExcelFile = string.Empty;
            DriveSymbolsExcelSheet = string.Empty;
            DriveSymbolRangeOption = 0;
            DriveSymbolsUserRange = string.Empty;
            DriveSymbolUniqueRunDirectoryOrFiles = 0;
            DriveSymbolUniqueRadcadFiles = 0;
            DriveSymbolsOutputEnabled = 0;
            DriveSymbolsExcelOutputFile = string.Empty;
            DriveSymbolsExcelOutputSheet = string.Empty;
            DriveSymbolsExcelOutputSymbols = new List<string>();
            PathsDotTxtDirectories = new List<string>();
            RestartCase = 0;
            RestartCaseFilename = string.Empty;
            RestartCaseTime = 0;
            RestartCaseUseTimend = 0;
            RestartCaseUseSubName = 0;
            // This default name is exactly ten characters long.
            RestartCaseSubName = "UserRestar";
            RestartCaseTimend = 0.0;
            RestartCaseUserList = new List<string>();
            // This is the same SI bracket as the other search times. RestartCaseSearchTime
            // defaults to 1.0E+32 in SI time.
            Units.SaveWorkingUnitsAndSetToSI();
            RestartCaseSearchTime = 1.0E+32;
            Units.RestoreWorkingUnits();
            RestartCaseSearchTimeExp = new ExpressionData();
            // This defaults to -1, unlike the other LastFirstUserIndex fields, which default to 0.
            RestartCaseTimeLastFirstUserIndexOrSearchTime = -1;
            RestartCaseTimeIndex = 0;

            InsertFilenames = new List<string>();

            CompilerOptions = string.Empty;
            LinkerOptions = string.Empty;

            RestartExcludeBoundaryNodes = 0;

            KickerList = new List<KickerData>();
            UseKicker = 0;

            RestartHeaterSymbols = 0;

            RunSaveToText = 0;

            CalculateRadiation = 1;

            StackAliasMap = new Dictionary<string, string>();

            CrashFile = 0;
            // This is the default crash file name. The file is only written when CrashFile is 1,
            // and CrashFile defaults to 0.
            CrashFileName = "RestartFile.recovery";
            
            SindaCyclic = new SindaCyclicData();

            HoldTanksConstantForInitialConditions = 0;
            HoldDiffNodesConstantForInitialConditions = 0;

            DriveSymbolsMakeExcelPlot = 1;

            AddBuildAllToEndOfOperForBuildDefined = 0;

        }
        #endregion Constructors

        #region OpenTDObject Overrides
        /// <summary>
        /// This type is data only. Update, UpdateFromTD and CreateIn always throw, so callers must
        /// not route a CaseSetData through them.
        /// </summary>
        public override void Update()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void UpdateFromTD()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void CreateIn(ThermalDesktop td)
        {
            throw new OpenTDException("Method not implemented.");
        }
        #endregion OpenTDObject Overrides

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            // This is the TD version tag reported through ITdDerived. It is a fixed value of 78.
            get { return 78; }
        }
        string ITdDerived.TdSourcePathname
        {
            get { return @"src\CaseSet\CaseSetProps.cpp"; }
        }
        string ITdDerived.TdClassName
        {
            // No TD class name is reported for this type, so this getter always returns null.
            get { return null; }
        }
        #endregion ITdDerived Members

        #region Properties
        /// <summary>
        /// This is an enum type used to define the option for the Radiation Task Database. Correlates to the following field on the CaseSet GUI
        /// Tasks | Radiation Tasks Database | Add to Database from Run | 
        /// | NONE: No option selected | NOT USED
        /// | ADD: _adds run to database
        /// | REUSE: _reuses old database
        /// | RECALCULATE: _recalcs database
        /// | FORCEADD_NOTUSED: _forcehard
        /// | ALWAYSREUSE: Always use database (ignores errors)
        /// </summary>
        [DataMember]
        public RadiationTaskDbOptions RadiationTaskDbOption
        {
            get;
            set;
        }
        /// <summary>
        /// Correlates to the following tree item in the Tasks | Radiation Task Direction Database
        /// </summary>
        [DataMember]
        public List<RadiationTaskData> RadiationTasks
        {
            get;
            set;
        }
        /// <summary>
        /// Comma-separated list of SINDA filenames, correlates to "to use with specific bunches"
        /// </summary>
        [DataMember]
        public string SindaFilenames
        {
            get;
            set;
        }
        /// <summary>
        /// Correlates to directory field of casset
        /// </summary>
        [DataMember]
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Enables generation of the condcap on the Create SINDA files page. Corresponds to the "Generate SINDA Conduction matrix and heat capacities" toggle element.
        /// </summary>
        [DataMember]
        public int GenerateCondCap
        {
            get;
            set;
        }
        /// <summary>
        /// Enables generation of the sindafile on the Create SINDA files page. Corresponds to the GEN SINDA toggle element.
        /// </summary>
        [DataMember]
        public int BuildSindaModel
        {
            get;
            set;
        }
        /// <summary>
        /// Enabled when running analysis tasks
        /// </summary>
        [DataMember]
        public int RunSinda
        {
            get;
            set;
        }

        [DataMember]
        public int RunSindaShowPlot
        {
            get;
            set;
        }
        [DataMember]
        public int RunSindaPlotDelay
        {
            get;
            set;
        }
        [DataMember]
        public int RunSindaPlotPoints
        {
            get;
            set;
        }
        [DataMember]
        public int RunSindaPlotHoldDisplay
        {
            get;
            set;
        }
        /// <summary>
        /// for xyplot in SINDA
        /// </summary>
        [DataMember]
        public int RunSindaPlotPPL
        {
            get;
            set;
        }
        [DataMember]
        public List<string> RunSindaPlotArray
        {
            get;
            set;
        }
        /// <summary>
        /// enables the use of savebfp and savebfm
        /// </summary>
        [DataMember]
        public int PostprocessSindaSave
        {
            get;
            set;
        }
        /// <summary>
        /// enables the starting of swdv after generation
        /// </summary>
        [DataMember]
        public int LaunchSWDV
        {
            get;
            set;
        }
        /// <summary>
        /// Used for the first time parameter on save-to-text.  Variable tsrif in legacy OpenTD.
        /// </summary>
        [DataMember]
        public int SteadyState
        {
            get;
            set;
        }
        /// <summary>
        /// Used for the second time parameter on save-to-text.  Variable tiend in legacy OpenTD.
        /// </summary>
        [DataMember]
        public int Transient
        {
            get;
            set;
        }
        /// <summary>
        /// Correlates to condcap filename
        /// </summary>
        [DataMember]
        public string CondCapFilename
        {
            get;
            set;
        }
        /// <summary>
        /// Correlates to sindafile filename
        /// </summary>
        [DataMember]
        public string SindaFilename
        {
            get;
            set;
        }

        // The following flags determine which ascii variables to save during analysis
        /// <summary>
        /// Saves Ascii Node Temperatures to filename_Anode.txt if it is triggered by save-to-text command or SINDA save command.
        /// </summary>
        [DataMember]
        public int AsciiTemp
        {
            get;
            set;
        }
        /// <summary>
        /// Saves Q Map to filename_Qmap.txt if triggered by save-to-text command or SINDA save command.
        /// </summary>
        [DataMember]
        public int AsciiQmap
        {
            get;
            set;
        }
        /// <summary>
        /// Saves Capacitances to filename_Acap.txt if  it is triggered  by save-to-text command or SINDA save command.
        /// </summary>
        [DataMember]
        public int AsciiCap
        {
            get;
            set;
        }
        /// <summary>
        /// Saves heat flows to filename_Aq.txt during analysis .
        /// </summary>
        [DataMember]
        public int AsciiQ
        {
            get;
            set;
        }
        /// <summary>
        /// Saves conductors to filename_Ag.txt during analysis
        /// </summary>
        [DataMember]
        public int AsciiG
        {
            get;
            set;
        }
        /// <summary>
        /// Saves nodes table to filename_nodtab.txt during analysis.  Contains node index, name, description, number, area, temperature.
        /// </summary>
        [DataMember]
        public int AsciiNodtab
        {
            get;
            set;
        }
        /// <summary>
        /// Saves nodetable to filename_regtab.txt during analysis.   Contains results for all registers, the time, and the residual.
        /// </summary>
        [DataMember]
        public int AsciiRegtab
        {
            get;
            set;
        }
        /// <summary>
        /// Writes node data from Lump submodels to filename_Anode during analysis
        /// </summary>
        [DataMember]
        public int AsciiLump
        {
            get;
            set;
        }
        /// <summary>
        /// Writes node data from Path submodels to filename_Anode during analysis.
        /// </summary>
        [DataMember]
        public int AsciiPath
        {
            get;
            set;
        }
        /// <summary>
        /// Writes node data from Tie submodels to filename_Anode during analysis
        /// </summary>
        [DataMember]
        public int AsciiTie
        {
            get;
            set;
        }
        [DataMember]
        public int Ti2Tab
        {
            get;
            set;
        }
        [DataMember]
        public int TieHtpTab
        {
            get;
            set;
        }
        [DataMember]
        public int Ti3Tab
        {
            get;
            set;
        }
        [DataMember]
        public int ChokeTab
        {
            get;
            set;
        }
        [DataMember]
        public int LmxTab
        {
            get;
            set;
        }
        [DataMember]
        public int LmcTab
        {
            get;
            set;
        }
        [DataMember]
        public int PtcTab
        {
            get;
            set;
        }
        [DataMember]
        public int RotTab
        {
            get;
            set;
        }
        [DataMember]
        public int TubTab
        {
            get;
            set;
        }
        [DataMember]
        public int Tb2Tab
        {
            get;
            set;
        }
        [DataMember]
        public int TwnTab
        {
            get;
            set;
        }
        [DataMember]
        public int CnsTab
        {
            get;
            set;
        }
        [DataMember]
        public int IfcTab
        {
            get;
            set;
        }
        [DataMember]
        public int L2Tab
        {
            get;
            set;
        }
        [DataMember]
        public int FtiTab
        {
            get;
            set;
        }
        [DataMember]
        public int GasTab
        {
            get;
            set;
        }
        [DataMember]
        public int HtlTab
        {
            get;
            set;
        }
        [DataMember]
        public int HtpTab
        {
            get;
            set;
        }
        [DataMember]
        public int PidTab
        {
            get;
            set;
        }
        [DataMember]
        public int RanTab
        {
            get;
            set;
        }
        [DataMember]
        public int RcstTab
        {
            get;
            set;
        }
        [DataMember]
        public int Tb3Tab
        {
            get;
            set;
        }
        [DataMember]
        public int TtTab
        {
            get;
            set;
        }
        [DataMember]
        public int MacroTab
        {
            get;
            set;
        }
        [DataMember]
        public int MacinTab
        {
            get;
            set;
        }
        [DataMember]
        public int DeqnTab
        {
            get;
            set;
        }
        [DataMember]
        public int OrifTab
        {
            get;
            set;
        }
        [DataMember]
        public int LossTab
        { 
            get; 
            set; 
        }
        [DataMember]
        public int PortTab
        { 
            get; 
            set; 
        }
        [DataMember]
        public int DpTab
        { 
            get; 
            set; 
        }
        [DataMember]
        public int Dp2Tab
        { 
            get; 
            set; 
        }
        [DataMember]
        public int TabMap
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveTemp
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveG
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveQ
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveCap
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveLump
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SavePath
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveTie
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveAll
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveAllSS
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SaveRegister
        { 
            get; 
            set; 
        }
        [DataMember]
        public SubmodelNameData OutputSubmodel
        { 
            get; 
            set; 
        }
        [DataMember]
        public int OpticOverride
        { 
            get; 
            set; 
        }
        [DataMember]
        public int ThermoOverride
        { 
            get; 
            set; 
        }
        [DataMember]
        public string OpticFilename
        { 
            get; 
            set; 
        }
        [DataMember]
        public string ThermoFilename
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> OpticAlias
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> OpticProp
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> ThermoAlias
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> ThermoProp
        { 
            get; 
            set; 
        }
        [DataMember]
        public string RestartFile
        { 
            get; 
            set; 
        }
        /// <summary>
        /// xxx_USED_WITH_RESTODAT_OR_RESTORUN_ONLY replaced by UseRestartFile
        /// If useRestartFile==1, then utilize a restart file - either restodat for steady state case or restorun/restorunSS for transient case.  If 0, don't use frestart during table-sinda runs  
        /// </summary>
        [DataMember]
        public int RestartTimeIndex
        { 
            get; 
            set; 
        }
        [DataMember]
        public int RestartTimeLastFirstUserIndex
        { 
            get; 
            set; 
        }
        /// <summary>
        /// If useRestartFile==1, then utilize a restart file - either restodat or restorun.  If 0, don't use restart file.
        /// </summary>
        [DataMember]
        public int UseRestartFile
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> RestartNodesExcluded
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> RestartRegisters
        { 
            get; 
            set; 
        }
        /// <summary>
        /// called  indirectly restodat_or_restorun_SAVE - Does not get used in sinda input - LoadtNameFromSaveOrSindaED within OpenTD code is really the same as erstodat_or_restorun_SAVE - so really the loadt comes from a save.  If 1 it is for a save, but if 0 it is for a sinda, but it really doesn't get used in Version 5.4      
        /// </summary>
        [DataMember]
        public int LoadtNameFromSaveOrSinda
        { 
            get; 
            set; 
        }
        /// <summary>
        /// time to search the restart file for (default=1.0e+32)
        /// </summary>
        [DataMember]
        public double RestartSearchTime
        { 
            get; 
            set; 
        }
        /// <summary>
        /// exp for time to search the restart file for (default=1.0e+32)
        /// </summary>
        [DataMember]
        public ExpressionData RestartSearchTimeExp
        { 
            get; 
            set; 
        }
        [DataMember]
        public string LumpRestartFile
        { 
            get; 
            set; 
        }
        [DataMember]
        public int LumpRestartTimeIndex
        { 
            get; 
            set; 
        }
        [DataMember]
        public int LumpRestartTimeLastFirstUserIndex
        { 
            get; 
            set; 
        }
        /// <summary>
        /// If useLumpRestartFile==1, then utilize a restart file - either restodat or restorun.  If 0, don't use restart file.
        /// </summary>
        [DataMember]
        public int UseLumpRestartFile
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> RestartLumpsExcluded
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> RestartPathsExcluded
        { 
            get; 
            set; 
        }
        /// <summary>
        /// time to search the restart file for (default=1.0e+32)
        /// </summary>
        [DataMember]
        public double RestartLumpSearchTime
        { 
            get; 
            set; 
        }
        /// <summary>
        /// exp for time to search the restart file for (default=1.0e+32)
        /// </summary>
        [DataMember]
        public ExpressionData RestartLumpSearchTimeExp
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Entries are keyed by submodel name, so each submodel has at most one thermal logic
        /// entry.
        /// </summary>
        [DataMember]
        public Dictionary<SubmodelNameData, ThermalLogicData> ThermalLogic
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Entries are keyed by submodel name, so each submodel has at most one FLUINT logic entry.
        /// </summary>
        [DataMember]
        public Dictionary<SubmodelNameData, FluintLogicData> FluintLogic
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<RegisterData> SindaRegisterVars
        { 
            get; 
            set; 
        }
        [DataMember]
        public string SindaOper
        { 
            get; 
            set; 
        }
        [DataMember]
        public string SindaSubroutine
        { 
            get; 
            set; 
        }
        /// <summary>
        /// R  not used 
        /// </summary>
        [DataMember]
        public string SindaOther
        { 
            get; 
            set; 
        }
        [DataMember]
        public SindaOptionsData SindaOptions
        { 
            get; 
            set; 
        }
        /// <summary>
        /// SymbolNames, SymbolValues and SymbolComments are parallel lists compared in CheckData,
        /// so they should keep the same order.
        /// </summary>
        [DataMember]
        public List<string> SymbolNames
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> SymbolValues
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> SymbolComments
        { 
            get; 
            set; 
        }
        [DataMember]
        public double RegisterSweepLow
        { 
            get; 
            set; 
        }
        [DataMember]
        public ExpressionData RegisterSweepLowExp
        { 
            get; 
            set; 
        }
        [DataMember]
        public double RegisterSweepHigh
        { 
            get; 
            set; 
        }
        [DataMember]
        public ExpressionData RegisterSweepHighExp
        { 
            get; 
            set; 
        }
        /// <summary>
        /// This defaults to 5 steps across a default range running from 0.0 to 1.0.
        /// </summary>
        [DataMember]
        public int RegisterSweepSteps
        { 
            get; 
            set; 
        }
        [DataMember]
        public ExpressionData RegisterSweepStepsExp
        { 
            get; 
            set; 
        }
        /// <summary>
        /// This defaults to 5 steps.
        /// </summary>
        [DataMember]
        public int DesignSweepSteps
        { 
            get; 
            set; 
        }
        [DataMember]
        public ExpressionData DesignSweepStepsExp
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<SolverDesignData> SolverDesignVars
        { 
            get; 
            set; 
        }
        /// <summary>
        /// restrictions  (R)
        /// </summary>
        [DataMember]
        public List<SolverDesignData> SolverConstraintVars
        { 
            get; 
            set; 
        }
        [DataMember]
        public string SolverProcedure
        { 
            get; 
            set; 
        }
        [DataMember]
        public string SolverSologic0
        { 
            get; 
            set; 
        }
        [DataMember]
        public string SolverSologic1
        { 
            get; 
            set; 
        }
        [DataMember]
        public string SolverSologic2
        { 
            get; 
            set; 
        }
        [DataMember]
        public string SolverSoloutput
        { 
            get; 
            set; 
        }
        [DataMember]
        public string ReliabilityRandom
        { 
            get; 
            set; 
        }
        [DataMember]
        public string ReliabilityConstraint
        { 
            get; 
            set; 
        }
        [DataMember]
        public string ReliabilityOutput
        { 
            get; 
            set; 
        }
        [DataMember]
        public string ReliabilityProcedure
        { 
            get; 
            set; 
        }
        [DataMember]
        public SolverControlData SolverControl
        { 
            get; 
            set; 
        }
        [DataMember]
        public SindaControlData SindaControl
        { 
            get; 
            set; 
        }
        /// <summary>
        /// when sinda runs it creates an input filed called "sindafile" also named "filename.inp"  stays around and can be re-used in swdv - imports the symbols when running; replaces "USE_SINDA_UNIQUE_FILE". If 1, save original sindafile input file as filename.inp.  If 0, filename.inp seems to be overwritten, but is it still used??  If 2, 
        /// </summary>
        [DataMember]
        public int UseDynamicSinda
        { 
            get; 
            set; 
        }
        /// <summary>
        /// replaces "SPLIT_LIST_OUTPUT_WINDOW" - shows temps on a plotting window.  If 0, don't show temps while calculating. If 1, show temps while calculating
        /// </summary>
        [DataMember]
        public int ShowTempsWhileCalculating
        { 
            get; 
            set; 
        }
        /// <summary>
        /// setting used for asynchronous saving or slicing to temp file used in PList
        /// </summary>
        [DataMember]
        public int DynamicTemperatureDelay
        { 
            get; 
            set; 
        }
        /// <summary>
        /// This was a way that SDRC used to create the Ascii temp files filename_ascii.txt to gather and plot asynchronously the Node Temperature data while running through multiple .csf files iterating on symbols
        /// </summary>
        [DataMember]
        public string DynamicTemperatureFilename
        { 
            get; 
            set; 
        }
        /// <summary>
        /// if 0 after completion, it keeps the symbolsList context, but if is 1, upon completion it resets the context back to the original prior to runnning
        /// </summary>
        [DataMember]
        public int ResetSymbolsUponCompletion
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Captures the state of a toggle to use a Parametric Sweep
        /// </summary>
        [DataMember]
        public int ParametricSweep
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Captures the state of a toggle to use a Register Sweep
        /// </summary>
        [DataMember]
        public int RegisterSweep
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Captures the state of a toggle to use a Design Sweep
        /// </summary>
        [DataMember]
        public int DesignSweep
        { 
            get; 
            set; 
        }
        [DataMember]
        public string RegisterSweepName
        { 
            get; 
            set; 
        }
        [DataMember]
        public string DesignSweepName
        { 
            get; 
            set; 
        }
        [DataMember]
        public int OutputSymAsReg
        { 
            get; 
            set; 
        }
        [DataMember]
        public BuildTypes BuildType
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> SubmodelsNotBuilt
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> FluidSubmodelsNotBuilt
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> SubmodelsNotDynamic
        { 
            get; 
            set; 
        }
        [DataMember]
        public int GenerateLogFile
        { 
            get; 
            set; 
        }
        [DataMember]
        public string LogFilename
        { 
            get; 
            set; 
        }
        [DataMember]
        public int UseUserDirectory
        { 
            get; 
            set; 
        }
        [DataMember]
        public string UserDirectory
        { 
            get; 
            set; 
        }
        [DataMember]
        public string GroupName
        { 
            get; 
            set; 
        }
        [DataMember]
        public string Comment
        { 
            get; 
            set; 
        }
        [DataMember]
        public double RecedeRtlim
        { 
            get; 
            set; 
        }
        [DataMember]
        public Dimensional<ModelLength> RecedeThklast
        { 
            get; 
            set; 
        }
        [DataMember]
        public Dimensional<ModelLength> RecedeThkmin
        { 
            get; 
            set; 
        }
        [DataMember]
        public Dimensional<ModelLength> RecedeThkmax
        { 
            get; 
            set; 
        }
        [DataMember]
        public ExpressionData RecedeRtlimExp
        { 
            get; 
            set; 
        }
        [DataMember]
        public ExpressionData RecedeThklastExp
        { 
            get; 
            set; 
        }
        [DataMember]
        public ExpressionData RecedeThkminExp
        { 
            get; 
            set; 
        }
        [DataMember]
        public ExpressionData RecedeThkmaxExp
        { 
            get; 
            set; 
        }
        [DataMember]
        public string SindaWorksLogicFile
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Represents the users desired save functionality
        /// </summary>
        [DataMember]
        public int SeperatorOnly
        { 
            get; 
            set; 
        }
        [DataMember]
        public int SteadyStateOption
        { 
            get; 
            set; 
        }
        [DataMember]
        public PostProcessOptionTypes PostProcessOption
        { 
            get; 
            set; 
        }
        [DataMember]
        public int RunTdMappers
        { 
            get; 
            set; 
        }
        [DataMember]
        public int TdMappersOption
        { 
            get; 
            set; 
        }
    

        [DataMember]
        public int DriveSymbolsEnabled
        { 
            get; 
            set; 
        }
        [DataMember]
        public string DriveSymbolsExcelFile
        { 
            get; 
            set; 
        }
        [DataMember]
        public string DriveSymbolsExcelSheet
        { 
            get; 
            set; 
        }
        [DataMember]
        public int DriveSymbolRangeOption
        { 
            get; 
            set; 
        }
        [DataMember]
        public string DriveSymbolsUserRange
        { 
            get; 
            set; 
        }
        [DataMember]
        public int DriveSymbolUniqueRunDirectoryOrFiles
        { 
            get; 
            set; 
        }
        [DataMember]
        public int DriveSymbolUniqueRadcadFiles
        { 
            get; 
            set; 
        }
        [DataMember]
        public int DriveSymbolsOutputEnabled
        { 
            get; 
            set; 
        }
        [DataMember]
        public string DriveSymbolsExcelOutputFile
        { 
            get; 
            set; 
        }
        [DataMember]
        public string DriveSymbolsExcelOutputSheet
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> DriveSymbolsExcelOutputSymbols
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> PathsDotTxtDirectories
        { 
            get; 
            set; 
        }
        [DataMember]
        public int RestartCase
        { 
            get; 
            set; 
        }
        [DataMember]
        public string RestartCaseFilename
        { 
            get; 
            set; 
        }
        [DataMember]
        public int RestartCaseTime
        { 
            get; 
            set; 
        }
        [DataMember]
        public int RestartCaseUseTimend
        { 
            get; 
            set; 
        }
        [DataMember]
        public int RestartCaseUseSubName
        { 
            get; 
            set; 
        }
        /// <summary>
        /// All all calls to useSubName replaced by the string "UserRestar"
        /// </summary>
        [DataMember]
        public string RestartCaseSubName
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Specified time from Cash Restart file
        /// </summary>
        [DataMember]
        public double RestartCaseTimend
        { 
            get; 
            set; 
        }
        [DataMember]
        public List<string> RestartCaseUserList
        { 
            get; 
            set; 
        }
        /// <summary>
        /// A value of -1 is the constructor default for this field.
        /// </summary>
        [DataMember]
        public int RestartCaseTimeLastFirstUserIndexOrSearchTime
        { 
            get; 
            set; 
        }
        /// <summary>
        /// time to search the restart file for (default=1.0e+32)
        /// </summary>
        [DataMember]
        public double RestartCaseSearchTime
        { 
            get; 
            set; 
        }
        /// <summary>
        /// exp for time to search the restart file for (default=1.0e+32)
        /// </summary>
        [DataMember]
        public ExpressionData RestartCaseSearchTimeExp
        { 
            get; 
            set; 
        }
        [DataMember]
        public int RestartCaseTimeIndex
        { 
            get; 
            set; 
        }
        /// <summary>
        /// used for the save-able
        /// </summary>
        [DataMember]
        public List<string> InsertFilenames
        { 
            get; 
            set; 
        }
        [DataMember]
        public string CompilerOptions
        { 
            get; 
            set; 
        }
        [DataMember]
        public string LinkerOptions
        { 
            get; 
            set; 
        }
        /// <summary>
        /// R  seems to not get used when loading restart file, only when making an SDRC-generated restart file 
        /// </summary>
        [DataMember]
        public int RestartExcludeBoundaryNodes
        { 
            get; 
            set; 
        }

        [DataMember]
        public List<KickerData> KickerList
        { 
            get; 
            set; 
        }
        [DataMember]
        public int UseKicker
        { 
            get; 
            set; 
        }

        [DataMember]
        public int RestartHeaterSymbols
        { 
            get; 
            set; 
        }
        [DataMember]
        public int RunSaveToText
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Enables the calculation of the radiation matrix
        /// </summary>
        [DataMember]
        public int CalculateRadiation
        { 
            get; 
            set; 
        }
        /// <summary>
        /// This is a string-to-string map that starts empty. Each key can appear only once.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> StackAliasMap
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Create CRASH File
        /// </summary>
        [DataMember]
        public int CrashFile
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Create CRASH File filename
        /// </summary>
        [DataMember]
        public string CrashFileName
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Specifies Cyclic data and flags for a SINDA/FLUINT run
        /// </summary>
        [DataMember]
        public SindaCyclicData SindaCyclic
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Correlates to 52s for body-multi with thgent/thgenb requests - R  
        /// </summary>
        [DataMember]
        public int HoldTanksConstantForInitialConditions
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Correlates to 51s for body-multi with vargeo/araea requests  - R  
        /// </summary>
        [DataMember]
        public int HoldDiffNodesConstantForInitialConditions
        { 
            get; 
            set; 
        }
        [DataMember]
        public int DriveSymbolsMakeExcelPlot
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Final SINDA file will contain a BUILDALL segment as well as the SINDA generated BUILD statements for BUILD Defined. R  Put in as a test of the Oper Segment, and seems to be not completed, so probably will not be used. 
        /// </summary>
        [DataMember]
        public int AddBuildAllToEndOfOperForBuildDefined
        { 
            get; 
            set; 
        }
        #endregion legacy interface from TD

        #region Enums
        /// <summary>
        /// This enum has no explicit values, so each member's number is its position, starting at
        /// NONE = 0. Reordering or inserting members changes what stored numbers mean.
        /// </summary>
        public enum RadiationTaskDbOptions
        {
            /// <summary>
            /// NOT USED
            /// </summary>
            NONE,
            /// <summary>
            /// _adds run to database
            /// </summary>
            ADD,
            /// <summary>
            /// _reuses old database
            /// </summary>
            REUSE,
            /// <summary>
            /// _recalcs database
            /// </summary>
            RECALCULATE,
            /// <summary>
            /// _forcehard
            /// </summary>
            FORCEADD_NOTUSED,
            /// <summary>
            /// Always use database (ignores errors)
            /// </summary>
            ALWAYSREUSE
        }

        /// <summary>
        /// These are the build options on the CaseSetProps GUI
        /// </summary>
        public enum BuildTypes 
        {
            /// <summary>
            /// These values are fixed explicitly at 0, 1 and 2, so the stored number for each
            /// member stays the same if members are reordered.
            /// </summary>
            BUILDALL = 0,
            BUILDUSER = 1,
            BUILDDEFINED = 2
        };
        /// <summary>
        /// This enum is also numbered by position, starting at CURRENT_TIME = 0. CURRENT_TIME is
        /// the constructor default.
        /// </summary>
        public enum PostProcessOptionTypes
        {
            CURRENT_TIME,
            FIRST_TIME,
            LAST_TIME
        };
        #endregion Enums

        #region Methods
        /// <summary>
        /// Checks the nested radiation tasks and the consistency of the parallel symbol lists. Call
        /// it after editing these lists and before the data is used.
        /// </summary>
        public void CheckData()
        {
            // Each radiation task checks itself first, so a fault in any task surfaces before the
            // symbol lists are compared. RadiationTasks must not be null here.
            foreach (RadiationTaskData radTask in RadiationTasks)
            {
                radTask.CheckData();
            }

            // SymbolNames is paired with SymbolValues and with SymbolComments separately, so all
            // three lists are expected to line up entry for entry. Adding a symbol means appending
            // to all three lists.
            DataChecker.CheckDoubletArrays(SymbolNames, SymbolValues, "SymbolNames", "SymbolValues");
            DataChecker.CheckDoubletArrays(SymbolNames, SymbolComments, "SymbolNames", "SymbolComments");
        }

        /// <summary>
        /// Builds the display name as GroupName.Name. A blank or whitespace group adds no prefix or
        /// dot, and a blank name shows as "?". For example, group "A" with name "B" gives "A.B",
        /// group "A" with an empty name gives "A.?", and an empty group with name "B" gives "B".
        /// </summary>
        public override string ToString()
        {
            string fullName = string.Empty;
            if (!string.IsNullOrWhiteSpace(GroupName))
            {
                fullName = GroupName + ".";
            }
            if (!string.IsNullOrWhiteSpace(Name))
            {
                fullName += Name;
            }
            else
            {
                fullName += "?";
            }
            return fullName;
        }
        #endregion Methods
    }
}
