/*
 * Holds the serializable settings of a heater. These are the connections it applies to and senses
 * from, a power or flux value, on and off temperatures, the steady-state method and damping,
 * transient time and scale lists, proportional-control fields, and separate sensing attributes for
 * transient and steady-state runs, held in RcHeaterSenseData. The constructor sets the defaults
 * and assigns OnTemp and OffTemp under an SI units bracket. Value is kept as ValueSI and converted
 * by ValueToSIFactor, which is chosen by PowerOrFlux.
 */
namespace OpenTDv63 {
    using OpenTDv63.Dimension;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// KnownType lets the DataContract serializer accept a Heater wherever RcHeaterData is
    /// declared. Deserialized instances skip this constructor's defaults.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Heater))]
    public class RcHeaterData: TdDbEntityData, ITdDerived {
        /// <summary>
        /// PreLogic and PostLogic are not assigned here, so they start as null, unlike the other
        /// strings, which start empty.
        /// </summary>
        public RcHeaterData() {
            ApplyConnections            = new List<Connection>();
            SensorConnections           = new List<Connection>();
            Name                        = string.Empty;
            Submodel                    = new SubmodelNameData("MAIN");
            // PowerOrFlux is assigned later but is still POWER, its zero value, at this point.
            // Zero converts to zero under either factor anyway.
            Value                       = 0.0;
            ValueExp                    = new ExpressionData();

            // OnTemp and OffTemp are read as SI values inside this bracket, so OffTemp defaults to
            // 5 SI units above OnTemp (278.15 - 273.15).
            Units.SaveWorkingUnitsAndSetToSI();
            OnTemp                      = 273.15;
            OffTemp                     = 278.15;
            Units.RestoreWorkingUnits();

            OnTempExp                   = new ExpressionData();
            OffTempExp                  = new ExpressionData();
            SSPowerPer                  = 50;
            SSPowerPerExp               = new ExpressionData();
            SSMethod                    = HeaterSteadyStateOptions.SS_CONSTANT_TEMP;
            SSMethodExp                 = new ExpressionData();
            SSMidPointTempOffset        = 0.0;
            SSMidPointTempOffsetExp     = new ExpressionData();
            UseMLINodes                 = 0;
            UseTransientScaling         = 0;
            Times                       = new DimensionalList<Time>();
            Scales                      = new List<double>();
            SSProportionalDamp          = 0.05;
            SSProportionalDampExp       = new ExpressionData();
            // The transient and steady-state settings get two separate instances, so editing one
            // does not change the other.
            TransientSenseAttributes    = new RcHeaterSenseData();
            SteadyStateSenseAttributes  = new RcHeaterSenseData();
            EnabledExp                  = new ExpressionData();
            RegisterDesignator          = string.Empty;
            Proportional                = 0;
            ProportionalExp             = new ExpressionData();
            // This is the only expression that the constructor gives non-empty text.
            ProportionalExp.Value       = "0";
            ApplyProportionalStep       = 0;
            ProportionalSteps           = 0;
            ProportionalStepsExp        = new ExpressionData();
            AppliedTypeLoad             = AppliedTypeBoundaryCond.NOTSPECIFIED;
            AppliedTypeSense            = AppliedTypeBoundaryCond.NOTSPECIFIED;
            PowerOrFlux                 = LoadTypes.POWER;
            ColorIndex                  = 1;
        }

        double ITdDerived.TdVersion {
            get { return 23; }
        }

        string ITdDerived.TdSourcePathname {
            get { return @"src\ConCAD\RcHeater.cpp"; }
        }

        [DataMember]
        public List<Connection> ApplyConnections { get; set; }

        [DataMember]
        public List<Connection> SensorConnections { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public SubmodelNameData Submodel { get; set; }

        /// <summary>
        /// Value is converted the same way as in the conductor: set multiplies by the factor and
        /// get divides by it. Set PowerOrFlux before Value, because changing PowerOrFlux afterwards
        /// changes what Value reads while ValueSI stays unchanged.
        /// </summary>
        public double Value {
            get { return ValueSI / this.ValueToSIFactor; }
            set { ValueSI = value * this.ValueToSIFactor; }
        }
        [DataMember] private double ValueSI;
        [DataMember] public ExpressionData ValueExp { get; set; }

        [DataMember]
        public Dimensional<Temp> OnTemp { get; set; }

        [DataMember]
        public ExpressionData OnTempExp { get; set; }

        [DataMember]
        public Dimensional<Temp> OffTemp { get; set; }

        [DataMember]
        public ExpressionData OffTempExp { get; set; }

        [DataMember]
        public double SSPowerPer { get; set; }

        [DataMember]
        public ExpressionData SSPowerPerExp { get; set; }

        [DataMember]
        public HeaterSteadyStateOptions SSMethod { get; set; }

        [DataMember]
        public ExpressionData SSMethodExp { get; set; }

        [DataMember]
        public Dimensional<TempAbs> SSMidPointTempOffset { get; set; }

        [DataMember]
        public ExpressionData SSMidPointTempOffsetExp { get; set; }

        [DataMember]
        public int UseMLINodes { get; set; }

        [DataMember]
        public int UseTransientScaling { get; set; }

        [DataMember]
        public DimensionalList<Time> Times { get; set; }

        [DataMember]
        public List<double> Scales { get; set; }

        [DataMember]
        public double SSProportionalDamp { get; set; }

        [DataMember]
        public ExpressionData SSProportionalDampExp { get; set; }

        [DataMember]
        public RcHeaterSenseData TransientSenseAttributes { get; set; }

        [DataMember]
        public RcHeaterSenseData SteadyStateSenseAttributes { get; set; }

        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        [DataMember]
        public string RegisterDesignator { get; set; }

        [DataMember]
        public int Proportional { get; set; }

        [DataMember]
        public ExpressionData ProportionalExp { get; set; }

        [DataMember]
        public LoadTypes PowerOrFlux { get; set; }

        [DataMember]
        public int ApplyProportionalStep { get; set; }

        [DataMember]
        public int ProportionalSteps { get; set; }

        [DataMember]
        public ExpressionData ProportionalStepsExp { get; set; }

        [DataMember]
        public AppliedTypeBoundaryCond AppliedTypeLoad { get; set; }

        [DataMember]
        public AppliedTypeBoundaryCond AppliedTypeSense { get; set; }

        [DataMember]
        public string PreLogic { get; set; }

        [DataMember]
        public string PostLogic { get; set; }

        public enum AppliedTypeBoundaryCond {
            SURFACE,
            NODE,
            SOLID,
            EDGEABT,
            NOTSPECIFIED,
            LUMP
        }

        public enum HeaterSteadyStateOptions {
            SS_CONSTANT_TEMP,
            SS_CONSTANT_POWER,
            SS_PROPORTIONAL,
            SS_CONSTANT_TEMP_APPLIED_NODES
        }

        public enum LoadTypes {
            POWER,
            FLUX
        }
        /// <summary>
        /// The heater has no numeric Id, so the fixed text "NoId" takes its place in the base
        /// ToString overload.
        /// </summary>
        public override string ToString() {
            return ToString(Submodel, "NoId", Name);
        }

        /// <summary>
        /// POWER selects the heat-rate conversion and FLUX selects the flux conversion.
        /// </summary>
        private double ValueToSIFactor {
            get {
                switch (PowerOrFlux) {
                case LoadTypes.POWER:
                    return Units.ConvertHeatRate(Units.WorkingUnits, 1.0, Units.SI);
                case LoadTypes.FLUX:
                    return Units.ConvertFlux(Units.WorkingUnits, 1.0, Units.SI);
                default:
                    // Any other value, such as an integer cast to LoadTypes, throws here, so both
                    // reading and writing Value fail until PowerOrFlux is valid.
                    throw new OpenTDException("Unknown value for PowerOrFlux: " + PowerOrFlux.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Holds how a heater senses temperature for one solution mode: a sense type, plus logic text
    /// used when the type calls for user input.
    /// </summary>
    [DataContract]
    public class RcHeaterSenseData : ITdDerived {
        double ITdDerived.TdVersion {
            get { return 1; }
        }

        string ITdDerived.TdSourcePathname {
            get { return @"src\ConCAD\RcHeaterSenseAttributes.cpp"; }
        }

        /// <summary>
        /// This member returns null.
        /// </summary>
        string ITdDerived.TdClassName {
            get { return null; }
        }

        /// <summary>
        /// The defaults are area-weighted averaging and empty user logic.
        /// </summary>
        public RcHeaterSenseData() {
            HeaterSenseType = HeaterSenseTypes.AVERAGE_WEIGHTED_AREA;
            UserLogic       = string.Empty;
        }

        [DataMember]
        public HeaterSenseTypes HeaterSenseType { get; set; }

        [DataMember]
        public string UserLogic { get; set; }

        public enum HeaterSenseTypes {
            AVERAGE_WEIGHTED_AREA,
            MAXIMUM_TEMPERATURE,
            MINIMUM_TEMPERATURE,
            USER_INPUT_LOGIC
        }
    }
}
