/*
 * Holds one heat load: its targets, a value with expressions, and time-, temperature- or
 * time-and-temperature-varying tables, all for data-contract serialization. Value is stored in SI
 * through a factor that depends on Type and the current working units. HeatLoadTransientType
 * decides which table CheckData validates. ToString builds a label from the submodel and the name.
 */
using System;
using OpenTDv63.Dimension;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Internal.Utility;

namespace OpenTDv63
{
    [DataContract]
    [KnownType(typeof(HeatLoad))]
    public class RcHeatLoadData : TdDbEntityData, ITdDerived
    {
        /// <summary>
        /// Picks the table that CheckData validates. CONSTANT_HEAT_LOAD validates none.
        /// </summary>
        public enum HeatLoadTransientTypes
        {
            CONSTANT_HEAT_LOAD,
            TIME_VARY_HEAT_LOAD,
            TIME_TEMP_VARY_HEAT_LOAD,
            TEMP_VARY_HEAT_LOAD
        }
        /// <summary>
        /// Picks the unit conversion that GetToSIFactor uses for Value: a heat rate, a flux, or a
        /// heat rate per volume.
        /// </summary>
        public enum HeatLoadTypes
        {
            LOAD,
            FLUX,
            VOLUME
        }
        public enum AppliedTypeBoundaryConds
        {
            SURFACE,
            NODE,
            SOLID,
            EDGEABT,
            NOTSPECIFIED,
            LUMP
        }
        public enum TimeDependentSteadyStateTypes
        {
            TIME_AVERAGE,
            TIME_INTERP,
            TIME_AVG_IF_DTIME_NOT_ZERO
        }
        /// <summary>
        /// The constructor sets DATA as the starting value of both the time-and-temperature
        /// selector and the temperature selector.
        /// </summary>
        public enum DataOrArrayName
        {
            DATA,
            ARRAY_NAME
        }

        double ITdDerived.TdVersion { get { return 17; } }

        string ITdDerived.TdSourcePathname { get { return @"src\ConCAD\RcHeatLoad.cpp"; } }

        [DataMember] public List<Connection> ApplyConnections { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public SubmodelNameData Submodel { get; set; }
        /// <summary>
        /// The SI figure is the one that is stored. This property converts it through the working
        /// units each time using the current Type, so changing Type or the working units changes
        /// what is read back while ValueSI stays the same. For example, with a factor of 2, setting
        /// 5 stores 10 and reading it returns 5.
        /// </summary>
        public double Value
        {
            get { return ValueSI / GetToSIFactor(Type); }
            set { ValueSI = value * GetToSIFactor(Type); }
        }
        /// <summary>
        /// The field is private but marked DataMember, so the SI number is what gets serialized,
        /// not the working-units view.
        /// </summary>
        [DataMember] double ValueSI;
        [DataMember] public ExpressionData ValueExp { get; set; }
        [DataMember] public double TimeVaryMult { get; set; }
        [DataMember] public ExpressionData TimeVaryMultExp { get; set; }
        [DataMember] public HeatLoadTransientTypes HeatLoadTransientType { get; set; }
        [DataMember] public DimensionalList<Time> TimeArray { get; set; }
        /// <summary>
        /// The TIME_VARY_HEAT_LOAD check pairs this with TimeArray.
        /// </summary>
        [DataMember] public ListSI ValueArraySI { get; set; }
        [DataMember] public double TimeTempMult { get; set; }
        [DataMember] public ExpressionData TimeTempMultExp { get; set; }
        [DataMember] public DimensionalList<Time> TimeTempTimeArray { get; set; }
        [DataMember] public DimensionalList<Temp> TimeTempTempArray { get; set; }
        /// <summary>
        /// The values for the time-and-temperature table are checked against both axis arrays.
        /// </summary>
        [DataMember] public ListSI TimeTempValueArraySI { get; set; }
        [DataMember] public string TimeTempSindaArrayName { get; set; }
        [DataMember] public DataOrArrayName TimeTempInputDataOrArrayName { get; set; }
        [DataMember] public UnitsData TimeTempSindaArrayTimeUnits { get; set; }
        [DataMember] public UnitsData TimeTempSindaArrayTempUnits { get; set; }
        [DataMember] public UnitsData TimeTempSindaArrayDataUnits { get; set; }
        [DataMember] public double TempMult { get; set; }
        [DataMember] public ExpressionData TempMultExp { get; set; }
        [DataMember] public DimensionalList<Temp> TempArray { get; set; }
        [DataMember] public ListSI TempValueArraySI { get; set; }
        [DataMember] public string TempSindaArrayName { get; set; }
        [DataMember] public DataOrArrayName TempInputDataOrArrayName { get; set; }
        [DataMember] public UnitsData TempSindaArrayTempUnits { get; set; }
        [DataMember] public UnitsData TempSindaArrayDataUnits { get; set; }
        [DataMember] public int UseMLINodes { get; set; }
        [DataMember] public HeatLoadTypes Type { get; set; }
        [DataMember] public HeatLoadTypes TimeVaryType { get; set; }
        [DataMember] public HeatLoadTypes TimeTempVaryType { get; set; }
        [DataMember] public HeatLoadTypes TempVaryType { get; set; }
        [DataMember] public AppliedTypeBoundaryConds AppliedType { get; set; }
        [DataMember] public ExpressionData EnabledExp { get; set; }
        [DataMember] public TimeDependentSteadyStateTypes TimeDependentSteadyStateType { get; set; }
        [DataMember] public ExpressionArrayClassData TimeArrayExp { get; set; }
        [DataMember] public ExpressionArrayClassData ValueArrayExp { get; set; }
        [DataMember] public ExpressionArrayClassData TimeTempTimeArrayExp { get; set; }
        [DataMember] public ExpressionArrayClassData TimeTempTempArrayExp { get; set; }
        [DataMember] public ExpressionArrayClassData TimeTempValueArrayExp { get; set; }
        [DataMember] public ExpressionArrayClassData TempArrayExp { get; set; }
        [DataMember] public ExpressionArrayClassData TempValueArrayExp { get; set; }
        [DataMember] public int TempDependentLoadAverageTempOrPerNode { get; set; }


        /// <summary>
        /// Setting Value runs GetToSIFactor, so building an object calls into Units. Type still has
        /// its default value of LOAD at that point, because the enum's first member is LOAD.
        /// </summary>
        public RcHeatLoadData()
        {
            ApplyConnections = new List<Connection>();
            Name = String.Empty;
            // The string is cast to SubmodelNameData through an explicit conversion, so new loads
            // start in submodel "MAIN".
            Submodel = (SubmodelNameData)"MAIN";
            Value = 0;
            ValueExp = new ExpressionData();
            TimeVaryMult = 1.0;
            TimeVaryMultExp = new ExpressionData();
            HeatLoadTransientType = HeatLoadTransientTypes.CONSTANT_HEAT_LOAD;
            TimeArray = new DimensionalList<Time>();
            ValueArraySI = new ListSI();
            TimeTempMult = 1.0;
            TimeTempMultExp = new ExpressionData();
            TimeTempTimeArray = new DimensionalList<Time>();
            TimeTempTempArray = new DimensionalList<Temp>();
            TimeTempValueArraySI = new ListSI();
            TimeTempSindaArrayName = String.Empty;
            TimeTempInputDataOrArrayName = DataOrArrayName.DATA;
            TimeTempSindaArrayTimeUnits = new UnitsData();
            TimeTempSindaArrayTempUnits = new UnitsData();
            TimeTempSindaArrayDataUnits = new UnitsData();
            TempMult = 1.0;
            TempMultExp = new ExpressionData();
            TempArray = new DimensionalList<Temp>();
            TempValueArraySI = new ListSI();
            TempSindaArrayName = String.Empty;
            TempInputDataOrArrayName = DataOrArrayName.DATA;
            TempSindaArrayTempUnits = new UnitsData();
            TempSindaArrayDataUnits = new UnitsData();
            UseMLINodes = 0;
            Type = HeatLoadTypes.LOAD;
            TimeVaryType = HeatLoadTypes.LOAD;
            TimeTempVaryType = HeatLoadTypes.LOAD;
            TempVaryType = HeatLoadTypes.LOAD;
            AppliedType = AppliedTypeBoundaryConds.NOTSPECIFIED;
            EnabledExp = new ExpressionData();
            TimeDependentSteadyStateType = TimeDependentSteadyStateTypes.TIME_AVERAGE;
            // The inherited color is set to index 1.
            ColorIndex = 1;
            TimeArrayExp = new ExpressionArrayClassData();
            ValueArrayExp = new ExpressionArrayClassData();
            TimeTempTimeArrayExp = new ExpressionArrayClassData();
            TimeTempTempArrayExp = new ExpressionArrayClassData();
            TimeTempValueArrayExp = new ExpressionArrayClassData();
            TempArrayExp = new ExpressionArrayClassData();
            TempValueArrayExp = new ExpressionArrayClassData();
            TempDependentLoadAverageTempOrPerNode = 1;
        }

        /// <summary>
        /// Only the table picked by HeatLoadTransientType is validated. For CONSTANT_HEAT_LOAD no
        /// case matches and nothing is checked.
        /// </summary>
        public void CheckData()
        {
            switch (HeatLoadTransientType)
            {
                case (HeatLoadTransientTypes.TEMP_VARY_HEAT_LOAD):
                    // The temperature-varying case pairs TempArray with TempValueArraySI.
                    DataChecker.CheckDoubletArrays(TempArray, TempValueArraySI,
                        "TempArray", "TempValueArraySI");
                    break;
                // The bivariate check takes the time axis, the temperature axis and the value grid
                // together.
                case (HeatLoadTransientTypes.TIME_TEMP_VARY_HEAT_LOAD):
                    DataChecker.CheckBivarArrays(TimeTempTimeArray, TimeTempTempArray,
                        TimeTempValueArraySI, "TimeTempTimeArray", "TimeTempTempArray",
                        "TimeTempValueArraySI");
                    break;
                case (HeatLoadTransientTypes.TIME_VARY_HEAT_LOAD):
                    DataChecker.CheckDoubletArrays(TimeArray, ValueArraySI,
                        "TimeArray", "ValueArraySI");
                    break;
            }
        }

        /// <summary>
        /// The base helper receives "NoId" as the id argument, followed by the submodel and the
        /// name.
        /// </summary>
        public override string ToString()
        {
            return ToString(this.Submodel, "NoId", Name);
        }

        /// <summary>
        /// Each factor comes from converting 1 working unit to SI, so a value in working units
        /// times the factor gives SI. For VOLUME the heat-rate factor is divided by the volume
        /// factor. For example, a heat-rate factor of 1 and a volume factor of 0.001 give 1000.
        /// </summary>
        private double GetToSIFactor(HeatLoadTypes type)
        {
            switch (type)
            {
                case (HeatLoadTypes.LOAD): return Units.ConvertHeatRate(Units.WorkingUnits, 1, Units.SI);
                case (HeatLoadTypes.FLUX): return Units.ConvertFlux(Units.WorkingUnits, 1, Units.SI);
                case (HeatLoadTypes.VOLUME):
                    return Units.ConvertHeatRate(Units.WorkingUnits, 1, Units.SI) /
                           Units.ConvertVolume(Units.WorkingUnits, 1, Units.SI);
                default:
                    // This is reached only for values outside the three named members, such as an
                    // integer cast to the enum.
                    throw new OpenTDException("Unknown HeatLoadTypes value: " + type.ToString());
            }
        }
    }
}
