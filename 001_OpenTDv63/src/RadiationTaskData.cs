/*
 * Holds the settings of one radiation analysis task as a flat serializable record: calculation
 * type and method, ray and output switches, file, submodel and node names, time windows,
 * wavelength settings, fast-spin settings and free-molecular conduction inputs. The constructor
 * gives most settings a default, and enters five dimensional defaults while working units are
 * switched to SI and then restored. Many numeric settings come in pairs of a plain value and an
 * ExpressionData companion. Explicit ITdDerived members return fixed values, and CheckData passes
 * the two time-based list pairs to DataChecker.
 */
using System.Collections.Generic;
using System;
using System.Runtime.Serialization;

using OpenTDv63.Dimension;
using OpenTDv63.Internal.Utility;

namespace OpenTDv63
{
    /// <summary>
    /// DataContractSerializer does not run the constructor when it deserializes, so members missing
    /// from the stream arrive as null or zero instead of the defaults set below. Only members
    /// marked DataMember are written or read.
    /// </summary>
    [DataContract]
    public class RadiationTaskData : ITdDerived
    {
        /// <summary>
        /// Every string, list, ExpressionData and dimensional property is assigned here, to
        /// String.Empty, a new empty instance or a value. So none of them is null on a newly built
        /// object.
        /// </summary>
        public RadiationTaskData()
        {
            AnalGroup = String.Empty;
            OrbitName = String.Empty;
            // RADK and MC are the defaults, and each is the first member of its enum.
            TypeCalc = calcType.RADK;
            MethodCalc = calcMethod.MC;
            CellSubdivisions = 7;
            CellSubdivisionsExp = new ExpressionData();
            CellSurfaces = 8;
            CellSurfacesExp = new ExpressionData();
            BijCutoff = 0.001;
            BijCutoffExp = new ExpressionData();
            ListSummary = 10.0;
            ListSummaryExp = new ExpressionData();
            RkGID = 1;
            RkGIDExp = new ExpressionData();

            // The five dimensional casts inside this span run while the working units are SI, so
            // their numbers are read as SI values whatever units the caller had set.
            // RestoreWorkingUnits must follow so the caller gets its own units back. The inner
            // braces only mark the span and declare nothing.
            Units.SaveWorkingUnitsAndSetToSI();
            {
                SpaceTemp = (Dimensional<Temp>)2.73;
                HrTimeStop = (Dimensional<Time>)999999999.0;
                RkTimeStop = (Dimensional<Time>)999999999.0;
                FreeMolecularMult = (Dimensional<CondPerArea>)1.0;
                TempDepControlChange = (Dimensional<TempAbs>)10.0;
            }
            Units.RestoreWorkingUnits();

            // SpaceTempExp and the other ExpressionData companions are set apart from their
            // values. The constructor does not tie a value to its expression.
            SpaceTempExp = new ExpressionData();
            VarRadk = 0.2;
            VarRadkExp = new ExpressionData();
            RkAID = 1;
            RkAIDExp = new ExpressionData();
            HrAID = 1;
            HrAIDExp = new ExpressionData();
            // The Rk and Hr file and submodel names get separate defaults, so changing one pair
            // leaves the other pair unchanged.
            RkFilename = "sinda.k";
            RkSubmodel = "MAIN";
            SpaceNode = "SPACE.1";
            HrFilename = "sinda.hr";
            HrSubmodel = "MAIN";
            CombineArray = 1;
            OutputFlux = 0;
            UseOctCells = 1;
            OutputAfter = 1;
            FfFilename = "AREAFIJ.DAT";
            ResetSeed = 0;
            OutputSolar = 1;
            OutputPlanet = 1;
            OutputAlbedo = 1;
            OutputDiffuseSkySolar = 1;
            OutputDiffuseSkyIR = 1;
            OutputDiffuseSkyAlbedo = 1;
            CalcNodesType = 0;
            CalcPosType = 0;
            PlotSpaceRays = 0;
            PlotSourceRays = 0;
            PlotHitRays = 0;
            MaxRaysToPlot = 0;
            PlotRayLength = 1.0;
            PlotWhichRays = 0;
            PlotRaysHitSurface = String.Empty;
            OutputAverageRayLength = 0;
            AverageRayLengthFilename = "averageRayLength.txt";
            RadkCalcSpectrum = 0;
            OutputRadkAsHeatrate = 0;
            UseHeatrateVsTime = 0;
            HeatrateAbsoluteOrFlux = 0;
            // HeatrateValue, and the offset and start times further down, are cast outside the SI
            // span under the caller's working units. A zero time or heat rate is zero in any unit.
            HeatrateValue = (Dimensional<HeatRate>)0.0;
            HeatrateValueExp = new ExpressionData();
            HeatrateSourceNode = String.Empty;
            LoadgsFileRelativeOrAbsolute = 0;
            FastSpinStart = 0.0;
            FastSpinStartExp = new ExpressionData();
            FastSpinStop = 360.0;
            FastSpinStopExp = new ExpressionData();
            // FastSpinIncrement is an int, while FastSpinStart and FastSpinStop are doubles. Each
            // of the three has its own expression.
            FastSpinIncrement = 12;
            FastSpinIncrementExp = new ExpressionData();
            AdditionalBijSum = 0.9;
            AdditionalBijSumExp = new ExpressionData();
            HrTimeOffset = (Dimensional<Time>)0.0;
            HrTimeOffsetExp = new ExpressionData();
            HrTimeStart = (Dimensional<Time>)0.0;
            HrTimeStartExp = new ExpressionData();
            // HrTimeStop and RkTimeStop already got their values inside the SI span. Only their
            // expressions are created here.
            HrTimeStopExp = new ExpressionData();
            RkTimeOffset = (Dimensional<Time>)0.0;
            RkTimeOffsetExp = new ExpressionData();
            RkTimeStart = (Dimensional<Time>)0.0;
            RkTimeStartExp = new ExpressionData();
            RkTimeStopExp = new ExpressionData();
            WaveLengthIncrements = 10;
            WaveLengthIncrementsExp = new ExpressionData();
            WaveLengthMin = 0.0;
            WaveLengthMinExp = new ExpressionData();
            WaveLengthMax = 500.0;
            WaveLengthMaxExp = new ExpressionData();
            FreeMolecularMultExp = new ExpressionData();
            // These two lists start empty, and CheckData passes them to DataChecker together as
            // one pair.
            HeatrateTimeArray = new DimensionalList<Time>();
            HeatrateValueArray = new DimensionalList<HeatRate>();
            OutputTrackerData = 1;
            OutputTrackerDataFile = "tracker.dat";
            FastSpin = 0;
            FastSpinSymbol = String.Empty;
            FastSpinInclusive = 0;
            UseFastSpinIncrementOrList = 0;
            // FastSpinUserList starts empty. The choice between it and the increment is held in
            // UseFastSpinIncrementOrList, which defaults to 0.
            FastSpinUserList = new List<double>();
            OutputAdditionalBij = 0;
            OutputBijSumRemainder = 0;
            BijSumRemainderNode = "BIJSUM.1";
            NodeNameMode = NodeNameTypes.GENERAL;
            OutputDA11MCCalls = 0;
            // DisabledTrackerHandles is a plain list of strings and starts with no entries.
            DisabledTrackerHandles = new List<string>();
            OutputVarRadksBinOrAscii = 0;
            OutputRadksAllSurfacesOnlySpaceOnly = 0;
            HrUseTimeStartStop = 0;
            HrPreLogic = String.Empty;
            HrPostLogic = String.Empty;
            RkUseTimeStartStop = 0;
            RkPreLogic = String.Empty;
            RkPostLogic = String.Empty;
            EnableWaveLengthDepCalcs = 1;
            WaveLengthIncOrList = 0;
            // WaveLengthList starts empty, and WaveLengthIncOrList, which defaults to 0, holds the
            // choice between it and the increment settings.
            WaveLengthList = new List<double>();
            DoOverlapSurfaceCheck = 1;
            OverlapIntegrationInterval = 5;
            OverlapTolerance = 0.000001;
            OverlapWarnPer = 10.0;
            TempDepControlChangeExp = new ExpressionData();
            FreeMolecularOpticalProp = "DEFAULT";
            FreeMolecularUseTimeVary = 0;
            // This pair of lists starts empty and is the second pair CheckData hands to
            // DataChecker.
            FreeMolecularTimeArray = new DimensionalList<Time>();
            FreeMolecularDataArray = new DimensionalList<CondPerArea>();
            FreeMolecularDataArrayMult = 1.0;
            FreeMolecularDataArrayMultExp = new ExpressionData();
            OutputHrSymbolsToSinda = 0;
            AddNoneOutputFileNameOrCaseNameToDatabaseName = 0;
            ApplyReciprocity = 1;
            LoadRadksBinaryOrAscii = 0;
            LoadQHeatingRatesBinaryOrAscii = 0;
            DeleteDatabaseAfterOutputIsGenerated = 0;
            // The list starts with one default AdditionalRadiationTaskData entry, not empty, so
            // element 0 exists on a fresh instance.
            AddAnalPropList = new List<AdditionalRadiationTaskData> { new AdditionalRadiationTaskData() };
        }

        /// <summary>
        /// These explicit interface members do not appear on a RadiationTaskData reference and can
        /// be reached only through an ITdDerived one. TdClassName returns null, and the other two
        /// return constants.
        /// </summary>
        double ITdDerived.TdVersion { get { return 38; } }
        string ITdDerived.TdSourcePathname { get { return @"src\CaseSet\CaseSetAnalListProp.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }


        #region Properties

        /// <summary>
        /// DataContractSerializer writes enum values by member name, so renaming a member breaks
        /// data stored earlier. The implicit values count up from 0 in declaration order, so TOPBOT
        /// is 2.
        /// </summary>
        public enum NodeNameTypes
        {
            GENERAL,
            SPECIFIC,
            TOPBOT
        }

        /// <summary>
        /// MC is 0 and PR is 1. The constructor selects MC.
        /// </summary>
        public enum calcMethod
        {
            MC,
            PR
        };

        /// <summary>
        /// The implicit values run from RADK at 0 to ART_VIEWFACTOR at 6. Reordering the members
        /// changes the numbers but not the serialized names.
        /// </summary>
        public enum calcType
        {
            RADK,
            HEATRATE,
            ARTRADK,
            VIEWFACTOR,
            FREE_MOLECULAR_CONDUCTION,
            ART_FREE_MOLECULAR_CONDUCTION,
            ART_VIEWFACTOR
        };

        /// <summary>
        /// AnalGroup and OrbitName start as String.Empty, not null.
        /// </summary>
        [DataMember]
        public string AnalGroup { get; set; }

        [DataMember]
        public string OrbitName { get; set; }

        [DataMember]
        public calcType TypeCalc { get; set; }

        [DataMember]
        public calcMethod MethodCalc { get; set; }

        [DataMember]
        public int CellSubdivisions { get; set; }

        /// <summary>
        /// Each value that has an Exp companion keeps the plain number and an ExpressionData side
        /// by side. Nothing in this class updates one when the other changes.
        /// </summary>
        [DataMember]
        public ExpressionData CellSubdivisionsExp { get; set; }

        [DataMember]
        public int CellSurfaces { get; set; }

        [DataMember]
        public ExpressionData CellSurfacesExp { get; set; }

        [DataMember]
        public double BijCutoff { get; set; }

        [DataMember]
        public ExpressionData BijCutoffExp { get; set; }

        [DataMember]
        public double ListSummary { get; set; }

        [DataMember]
        public ExpressionData ListSummaryExp { get; set; }

        [DataMember]
        public int RkGID { get; set; }

        [DataMember]
        public ExpressionData RkGIDExp { get; set; }

        /// <summary>
        /// SpaceTemp is a Dimensional&lt;Temp&gt;, while TempDepControlChange is a
        /// Dimensional&lt;TempAbs&gt;.
        /// </summary>
        [DataMember]
        public Dimensional<Temp> SpaceTemp { get; set; }

        [DataMember]
        public ExpressionData SpaceTempExp { get; set; }

        [DataMember]
        public double VarRadk { get; set; }

        [DataMember]
        public ExpressionData VarRadkExp { get; set; }

        [DataMember]
        public int RkAID { get; set; }

        [DataMember]
        public ExpressionData RkAIDExp { get; set; }

        [DataMember]
        public int HrAID { get; set; }

        [DataMember]
        public ExpressionData HrAIDExp { get; set; }

        [DataMember]
        public string RkFilename { get; set; }

        [DataMember]
        public string RkSubmodel { get; set; }

        [DataMember]
        public string SpaceNode { get; set; }

        [DataMember]
        public string HrFilename { get; set; }

        [DataMember]
        public string HrSubmodel { get; set; }

        /// <summary>
        /// Many int settings from here on act as switches or modes. This class places no range on
        /// them, and CheckData does not look at them, so any int is accepted.
        /// </summary>
        [DataMember]
        public int CombineArray { get; set; }

        [DataMember]
        public int OutputFlux { get; set; }

        [DataMember]
        public int UseOctCells { get; set; }

        [DataMember]
        public int OutputAfter { get; set; }

        [DataMember]
        public string FfFilename { get; set; }

        [DataMember]
        public int ResetSeed { get; set; }

        [DataMember]
        public int OutputSolar { get; set; }

        [DataMember]
        public int OutputPlanet { get; set; }

        [DataMember]
        public int OutputAlbedo { get; set; }

        [DataMember]
        public int OutputDiffuseSkySolar { get; set; }

        [DataMember]
        public int OutputDiffuseSkyIR { get; set; }

        [DataMember]
        public int OutputDiffuseSkyAlbedo { get; set; }

        [DataMember]
        public int CalcNodesType { get; set; }

        [DataMember]
        public int CalcPosType { get; set; }

        [DataMember]
        public int PlotSpaceRays { get; set; }

        [DataMember]
        public int PlotSourceRays { get; set; }

        [DataMember]
        public int PlotHitRays { get; set; }

        [DataMember]
        public int MaxRaysToPlot { get; set; }

        [DataMember]
        public double PlotRayLength { get; set; }

        [DataMember]
        public int PlotWhichRays { get; set; }

        /// <summary>
        /// PlotRaysHitSurface starts as String.Empty.
        /// </summary>
        [DataMember]
        public string PlotRaysHitSurface { get; set; }

        [DataMember]
        public int OutputAverageRayLength { get; set; }

        [DataMember]
        public string AverageRayLengthFilename { get; set; }

        [DataMember]
        public int RadkCalcSpectrum { get; set; }

        [DataMember]
        public int OutputRadkAsHeatrate { get; set; }

        [DataMember]
        public int UseHeatrateVsTime { get; set; }

        [DataMember]
        public int HeatrateAbsoluteOrFlux { get; set; }

        /// <summary>
        /// HeatrateValue is a single dimensional heat rate. HeatrateTimeArray and
        /// HeatrateValueArray further down hold lists.
        /// </summary>
        [DataMember]
        public Dimensional<HeatRate> HeatrateValue { get; set; }

        [DataMember]
        public ExpressionData HeatrateValueExp { get; set; }

        [DataMember]
        public string HeatrateSourceNode { get; set; }

        [DataMember]
        public int LoadgsFileRelativeOrAbsolute { get; set; }

        [DataMember]
        public double FastSpinStart { get; set; }

        [DataMember]
        public ExpressionData FastSpinStartExp { get; set; }

        [DataMember]
        public double FastSpinStop { get; set; }

        [DataMember]
        public ExpressionData FastSpinStopExp { get; set; }

        [DataMember]
        public int FastSpinIncrement { get; set; }

        [DataMember]
        public ExpressionData FastSpinIncrementExp { get; set; }

        [DataMember]
        public double AdditionalBijSum { get; set; }

        [DataMember]
        public ExpressionData AdditionalBijSumExp { get; set; }

        [DataMember]
        public Dimensional<Time> HrTimeOffset { get; set; }

        [DataMember]
        public ExpressionData HrTimeOffsetExp { get; set; }

        [DataMember]
        public Dimensional<Time> HrTimeStart { get; set; }

        [DataMember]
        public ExpressionData HrTimeStartExp { get; set; }

        /// <summary>
        /// The Hr and Rk stop times default to the same large value, set in the SI span.
        /// HrUseTimeStartStop and RkUseTimeStartStop default to 0.
        /// </summary>
        [DataMember]
        public Dimensional<Time> HrTimeStop { get; set; }

        [DataMember]
        public ExpressionData HrTimeStopExp { get; set; }

        [DataMember]
        public Dimensional<Time> RkTimeOffset { get; set; }

        [DataMember]
        public ExpressionData RkTimeOffsetExp { get; set; }

        [DataMember]
        public Dimensional<Time> RkTimeStart { get; set; }

        [DataMember]
        public ExpressionData RkTimeStartExp { get; set; }

        [DataMember]
        public Dimensional<Time> RkTimeStop { get; set; }

        [DataMember]
        public ExpressionData RkTimeStopExp { get; set; }

        [DataMember]
        public int WaveLengthIncrements { get; set; }

        [DataMember]
        public ExpressionData WaveLengthIncrementsExp { get; set; }

        [DataMember]
        public double WaveLengthMin { get; set; }

        [DataMember]
        public ExpressionData WaveLengthMinExp { get; set; }

        [DataMember]
        public double WaveLengthMax { get; set; }

        [DataMember]
        public ExpressionData WaveLengthMaxExp { get; set; }

        /// <summary>
        /// FreeMolecularMult is a Dimensional&lt;CondPerArea&gt; set in the SI span, and
        /// FreeMolecularDataArrayMult is a plain double.
        /// </summary>
        [DataMember]
        public Dimensional<CondPerArea> FreeMolecularMult { get; set; }

        [DataMember]
        public ExpressionData FreeMolecularMultExp { get; set; }

        /// <summary>
        /// This list and HeatrateValueArray are checked as one pair in CheckData, with time first
        /// and value second.
        /// </summary>
        [DataMember]
        public DimensionalList<Time> HeatrateTimeArray { get; set; }

        [DataMember]
        public DimensionalList<HeatRate> HeatrateValueArray { get; set; }

        [DataMember]
        public int OutputTrackerData { get; set; }

        [DataMember]
        public string OutputTrackerDataFile { get; set; }

        [DataMember]
        public int FastSpin { get; set; }

        [DataMember]
        public string FastSpinSymbol { get; set; }

        [DataMember]
        public int FastSpinInclusive { get; set; }

        [DataMember]
        public int UseFastSpinIncrementOrList { get; set; }

        /// <summary>
        /// FastSpinUserList is a plain List&lt;double&gt; with no units attached, unlike the
        /// DimensionalList properties.
        /// </summary>
        [DataMember]
        public List<double> FastSpinUserList { get; set; }

        [DataMember]
        public int OutputAdditionalBij { get; set; }

        [DataMember]
        public int OutputBijSumRemainder { get; set; }

        [DataMember]
        public string BijSumRemainderNode { get; set; }

        /// <summary>
        /// NodeNameMode defaults to GENERAL, the first member of NodeNameTypes.
        /// </summary>
        [DataMember]
        public NodeNameTypes NodeNameMode { get; set; }

        [DataMember]
        public int OutputDA11MCCalls { get; set; }

        /// <summary>
        /// This is a List&lt;string&gt;, so entries are stored as text with no type checking.
        /// </summary>
        [DataMember]
        public List<string> DisabledTrackerHandles { get; set; }

        [DataMember]
        public int OutputVarRadksBinOrAscii { get; set; }

        [DataMember]
        public int OutputRadksAllSurfacesOnlySpaceOnly { get; set; }

        [DataMember]
        public int HrUseTimeStartStop { get; set; }

        /// <summary>
        /// The four logic strings default to String.Empty, not null.
        /// </summary>
        [DataMember]
        public string HrPreLogic { get; set; }

        [DataMember]
        public string HrPostLogic { get; set; }

        [DataMember]
        public int RkUseTimeStartStop { get; set; }

        [DataMember]
        public string RkPreLogic { get; set; }

        [DataMember]
        public string RkPostLogic { get; set; }

        [DataMember]
        public int EnableWaveLengthDepCalcs { get; set; }

        [DataMember]
        public int WaveLengthIncOrList { get; set; }

        /// <summary>
        /// WaveLengthList is a plain List&lt;double&gt;, like FastSpinUserList.
        /// </summary>
        [DataMember]
        public List<double> WaveLengthList { get; set; }

        [DataMember]
        public int DoOverlapSurfaceCheck { get; set; }

        [DataMember]
        public int OverlapIntegrationInterval { get; set; }

        [DataMember]
        public double OverlapTolerance { get; set; }

        [DataMember]
        public double OverlapWarnPer { get; set; }

        [DataMember]
        public Dimensional<TempAbs> TempDepControlChange { get; set; }

        [DataMember]
        public ExpressionData TempDepControlChangeExp { get; set; }

        [DataMember]
        public string FreeMolecularOpticalProp { get; set; }

        [DataMember]
        public int FreeMolecularUseTimeVary { get; set; }

        /// <summary>
        /// This list and FreeMolecularDataArray make up the second pair checked in CheckData.
        /// </summary>
        [DataMember]
        public DimensionalList<Time> FreeMolecularTimeArray { get; set; }

        [DataMember]
        public DimensionalList<CondPerArea> FreeMolecularDataArray { get; set; }

        [DataMember]
        public double FreeMolecularDataArrayMult { get; set; }

        [DataMember]
        public ExpressionData FreeMolecularDataArrayMultExp { get; set; }

        [DataMember]
        public int OutputHrSymbolsToSinda { get; set; }

        [DataMember]
        public int AddNoneOutputFileNameOrCaseNameToDatabaseName { get; set; }

        [DataMember]
        public int ApplyReciprocity { get; set; }

        [DataMember]
        public int LoadRadksBinaryOrAscii { get; set; }

        [DataMember]
        public int LoadQHeatingRatesBinaryOrAscii { get; set; }

        [DataMember]
        public int DeleteDatabaseAfterOutputIsGenerated { get; set; }

        [DataMember]
        public int SaveHeatrateReceiveFile { get; set; }

        /// <summary>
        /// A new instance holds one entry here, and a deserialized instance holds whatever the
        /// stream contains.
        /// </summary>
        [DataMember]
        public List<AdditionalRadiationTaskData> AddAnalPropList { get; set; }


        #endregion

        /// <summary>
        /// CheckData looks only at the two time and value list pairs, and passes the property names
        /// as strings so DataChecker can tell the pairs apart. Scalars, enums, strings and the
        /// other lists are not checked here.
        /// </summary>
        public void CheckData()
        {
            DataChecker.CheckDoubletArrays(HeatrateTimeArray, HeatrateValueArray, "HeatrateTimeArray", "HeatrateValueArray");
            DataChecker.CheckDoubletArrays(FreeMolecularTimeArray, FreeMolecularDataArray, "FreeMolecularTimeArray", "FreeMolecularDataArray");
        }
    }

}
