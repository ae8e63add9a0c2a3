/*
 * Holds the serializable settings of a conductor: a From connection, a list of To connections, a
 * value with its expression, time and temperature-difference tables, natural-convection inputs and
 * fluid choices. The constructor sets the defaults, and the convection sizes and pressure are
 * assigned while the units are switched to SI. Value is stored only as ValueSI. Reads and writes
 * of Value convert through ValueToSIFactor, which depends on UseMaterial, IsRadiation, IsPerArea
 * and the working units in effect at that moment. CheckData passes the two table pairs to
 * DataChecker.
 */
namespace OpenTDv63
{
    using OpenTDv63.Dimension;
    using OpenTDv63.Internal.Utility;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// KnownType lets the DataContract serializer accept a Conductor wherever RcConductorData is
    /// declared. DataContract deserialization does not run the constructor, so a member missing
    /// from the stream stays at its CLR default instead of the values set below.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Conductor))]
    public class RcConductorData: TdDbEntityData, ITdDerived
    {
        /// <summary>
        /// From and OneWayAdvection are not assigned here, so a new instance has From null and
        /// OneWayAdvection 0.
        /// </summary>
        public RcConductorData()
        {
            To                       = new List<Connection>();
            Name                     = string.Empty;
            Submodel                 = new SubmodelNameData("MAIN");
            Id                       = 0;
            // The flags that ValueToSIFactor reads are assigned after this line, but they are
            // still 0 here, so this uses the conductance factor. The later assignments of 0 keep
            // that path.
            Value                    = 1;
            ValueExp                 = new ExpressionData();
            UseMaterial              = 0;
            ThermoMaterial           = "DEFAULT";
            IsRadiation              = 0;
            IsPerArea                = 0;
            UseMLINodes              = 0;
            OneWay                   = OneWayTypes.BIDIRECTIONAL;
            UseVersusTime            = 0;
            TimeArray                = new DimensionalList<Time>();
            ValueArraySI             = new ListSI();
            UseVsTempDiff            = 0;
            TempDiffArray            = new DimensionalList<TempAbs>();
            ValueDiffArraySI         = new ListSI();
            CorrelationType          = CorrelationTypes.NO_CORRELATION;
            NcMultFactor             = 1;
            NcMultFactorExp          = new ExpressionData();

            // Between this call and RestoreWorkingUnits, the numbers assigned to the dimensional
            // members are read as SI values rather than in the caller's working units. Any SI
            // default added later belongs inside this bracket.
            Units.SaveWorkingUnitsAndSetToSI();
            NcHeight                 = 1; // Length or hydraulic diameter of the convection cell.
            NcDiameter               = 1; // Diameter or inner diameter of the cell.
            NcCharLength             = 1; // Characteristic length of the cell.
            NcWidth                  = 1; // Width or outer diameter of the convection cell.
            NcGap                    = 1;
            NcPressure               = 101325; // Pressure in the cell.
            Units.RestoreWorkingUnits();

            NcHeightExp              = new ExpressionData();
            NcDiameterExp            = new ExpressionData();
            NcCharLengthExp          = new ExpressionData();
            NcWidthExp               = new ExpressionData();
            NcGapExp                 = new ExpressionData();
            // Zero is the same in any unit, so this zero default and the zero flux and velocity
            // defaults below sit outside the SI bracket.
            NcAngleFromVert          = 0;
            NcAngleFromVertExp       = new ExpressionData();
            NcPressureExp            = new ExpressionData();
            NcFlux                   = 0;
            NcFluxExp                = new ExpressionData();
            NcTempDiffMult           = 1;
            NcTempDiffMultExp        = new ExpressionData();
            NcTempDiffExponent       = 1;
            NcTempDiffExponentExp    = new ExpressionData();
            NcLiquidOrGas            = FluidTypes.GAS;
            FluidId                  = 8729;
            TCode                    = new NetworkLogicData();
            EnabledExp               = new ExpressionData();
            FluidName                = string.Empty;
            NuNum                    = 0;
            NuNumExp                 = new ExpressionData();
            ReEx                     = 0;
            ReExExp                  = new ExpressionData();
            PrEx                     = 0;
            PrExExp                  = new ExpressionData();
            Velocity                 = 0.0;
            VelocityExp              = new ExpressionData();
            AppliedType              = AppliedTypeBoundaryCond.NOTSPECIFIED;
        }

        /// <summary>
        /// This explicit interface implementation is reachable only through ITdDerived and returns
        /// a constant.
        /// </summary>
        double ITdDerived.TdVersion
        {
            get { return 23; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\ConCAD\RcConductor.cpp"; }
        }

        [DataMember] public Connection From { get; set; }

        [DataMember] public List<Connection> To { get; set; }

        [DataMember] public string Name { get; set; }

        [DataMember] public SubmodelNameData Submodel { get; set; }

        [DataMember] public int Id { get; set; }

        /// <summary>
        /// Value has no stored field of its own. The getter divides ValueSI by the factor at the
        /// time of the read, so changing the working units or the three flags changes what Value
        /// returns while ValueSI stays the same. Setting Value = 2 with a factor of 0.5 stores
        /// ValueSI = 1, and reading it back under the same settings gives 1 / 0.5 = 2.
        /// </summary>
        public double Value
        {
            get { return ValueSI / this.ValueToSIFactor; }
            set { ValueSI = this.ValueToSIFactor * value; }
        }
        /// <summary>
        /// This field is the serialized form of Value, always in SI.
        /// </summary>
        [DataMember] private double ValueSI;
        [DataMember] public ExpressionData ValueExp { get; set; }

        [DataMember] public int UseMaterial { get; set; }

        [DataMember] public string ThermoMaterial { get; set; }

        [DataMember] public int IsRadiation { get; set; }

        [DataMember] public int IsPerArea { get; set; }

        [DataMember] public int UseMLINodes { get; set; }

        [DataMember] public OneWayTypes OneWay { get; set; }

        [DataMember] public int UseVersusTime { get; set; }

        [DataMember] public DimensionalList<Time> TimeArray { get; set; }

        [DataMember] public ListSI ValueArraySI { get; set; }

        [DataMember] public int UseVsTempDiff { get; set; }

        [DataMember] public DimensionalList<TempAbs> TempDiffArray { get; set; }

        [DataMember] public ListSI ValueDiffArraySI { get; set; }

        [DataMember] public CorrelationTypes CorrelationType { get; set; }

        [DataMember] public double NcMultFactor { get; set; }

        [DataMember] public ExpressionData NcMultFactorExp { get; set; }

        [DataMember] public Dimensional<ModelLength> NcHeight { get; set; }

        [DataMember] public ExpressionData NcHeightExp { get; set; }

        [DataMember] public Dimensional<ModelLength> NcDiameter { get; set; }

        [DataMember] public ExpressionData NcDiameterExp { get; set; }

        [DataMember] public Dimensional<ModelLength> NcCharLength { get; set; }

        [DataMember] public ExpressionData NcCharLengthExp { get; set; }

        [DataMember] public Dimensional<ModelLength> NcWidth { get; set; }

        [DataMember] public ExpressionData NcWidthExp { get; set; }

        [DataMember] public Dimensional<ModelLength> NcGap { get; set; }

        [DataMember] public ExpressionData NcGapExp { get; set; }

        [DataMember] public Dimensional<Angle> NcAngleFromVert { get; set; }

        [DataMember] public ExpressionData NcAngleFromVertExp { get; set; }

        [DataMember] public Dimensional<Pressure> NcPressure { get; set; }

        [DataMember] public ExpressionData NcPressureExp { get; set; }

        [DataMember] public Dimensional<Flux> NcFlux { get; set; }

        [DataMember] public ExpressionData NcFluxExp { get; set; }

        [DataMember] public double NcTempDiffMult { get; set; }

        [DataMember] public ExpressionData NcTempDiffMultExp { get; set; }

        [DataMember] public double NcTempDiffExponent { get; set; }

        [DataMember] public ExpressionData NcTempDiffExponentExp { get; set; }

        [DataMember] public FluidTypes NcLiquidOrGas { get; set; }

        [DataMember] public int FluidId { get; set; }

        [DataMember] public NetworkLogicData TCode { get; set; }

        [DataMember] public ExpressionData EnabledExp { get; set; }

        [DataMember] public string FluidName { get; set; }

        [DataMember] public double NuNum { get; set; }

        [DataMember] public ExpressionData NuNumExp { get; set; }

        [DataMember] public double ReEx { get; set; }

        [DataMember] public ExpressionData ReExExp { get; set; }

        [DataMember] public double PrEx { get; set; }

        [DataMember] public ExpressionData PrExExp { get; set; }

        [DataMember] public Dimensional<Velocity> Velocity { get; set; }

        [DataMember] public ExpressionData VelocityExp { get; set; }

        [DataMember] public AppliedTypeBoundaryCond AppliedType { get; set; }

        [DataMember] public int OneWayAdvection { get; set; }

        /// <summary>
        /// Each call passes an x array, its paired y array and both names for messages: TimeArray
        /// with ValueArraySI, then TempDiffArray with ValueDiffArraySI.
        /// </summary>
        public void CheckData()
        {
            DataChecker.CheckDoubletArrays(TimeArray, ValueArraySI, "TimeArray", "ValueArraySI");
            DataChecker.CheckDoubletArrays(TempDiffArray, ValueDiffArraySI, "TempDiffArray", "ValueDiffArraySI");
        }

        /// <summary>
        /// Enum members take numbers in declaration order, so NOTSPECIFIED is 4. Inserting or
        /// reordering members changes those numbers.
        /// </summary>
        public enum AppliedTypeBoundaryCond
        {
            SURFACE,
            NODE,
            SOLID,
            EDGEABT,
            NOTSPECIFIED,
            LUMP
        }

        public enum CorrelationTypes
        {
            NO_CORRELATION,
            VERT_FLAT_PLATE_ISOTHERMAL,
            VERT_FLAT_PLATE_ISOFLUX,
            VERT_CYLINDER_ISOTHERMAL,
            VERT_CYLINDER_ISOFLUX,
            HORIZ_FLAT_UP_HEAT_OR_DOWN_COOL,
            HORIZ_FLAT_DOWN_HEAT_UP_COOL,
            HORIZ_FLAT_UPSIDE,
            HORIZ_FLAT_DOWNSIDE,
            HORIZ_CYL_ISOTHERMAL,
            RECT_FINS_ISOTHERMAL,
            SPHERE_GAS_INSIDE,
            FUNCTION_OF_TEMP_DIFF,
            EXTERNAL_FLAT_PLATE,
            EXTERNAL_CYLINDER,
            EXTERNAL_SPHERE,
            EXTERNAL_OBJ,
            EXTERNAL_TUBE_BANK,
            ADVECTION
        }

        public enum FluidTypes
        {
            LIQUID,
            GAS
        }

        public enum OneWayTypes
        {
            BIDIRECTIONAL,
            FROM2TO,
            TO2FROM
        }

        /// <summary>
        /// This uses the base ToString overload with the submodel, the numeric Id and the Name.
        /// </summary>
        public override string ToString()
        {
            return ToString(Submodel, Id, Name);
        }

        /// <summary>
        /// The result is the number of SI units in one working unit of whatever Value measures.
        /// </summary>
        private double ValueToSIFactor
        {
            get
            {
                // Every branch below overwrites this 0.0 before it is returned.
                var factor = 0.0;
                if(UseMaterial != 0)
                {
                    // When a material is used, only the length conversion applies, and IsRadiation
                    // and IsPerArea are ignored.
                    factor = Units.Convert(Units.WorkingUnits.modelLength, 1.0, Units.SI.modelLength);
                }
                else //UseMaterial == 0
                {
                    //factor for units of conductor can be "(conductance/pre-multiplier)"
                    if(IsRadiation != 0)
                    {
                        factor = Units.ConvertArea(Units.WorkingUnits, 1.0, Units.SI);
                    }
                    else //IsRadiation == 0 so it is a conduction/convection conductor
                    {
                        factor = Units.ConvertConductance(Units.WorkingUnits, 1.0, Units.SI);
                    }

                    //factor for ValueType="PER_AREA"
                    if(IsPerArea != 0)
                    {
                        // The area factor is divided out for per-area values. For a conduction
                        // conductor, a conductance factor c and an area factor a give c / a. A
                        // per-area radiation conductor gives a / a = 1, so Value and ValueSI are
                        // equal.
                        factor /= Units.ConvertArea(Units.WorkingUnits, 1.0, Units.SI);
                    }
                }
                return factor;
            }
        }
    }
}
