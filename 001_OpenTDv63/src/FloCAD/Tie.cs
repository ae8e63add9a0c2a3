using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;
using Form=System.Windows.Forms.Form;

namespace OpenTDv63.FloCAD
{
    /// <summary>
    /// Tie object.
    /// </summary>
    public class Tie : RcTieData
    {
        /// <summary>
        /// Sends this tie to the model and copies the returned state back, so values the model
        /// adjusts are reflected locally.
        /// </summary>
        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetRcTie(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // CreateTie takes the path connections as plain handles, while thermal objects and
            // lumps are passed as connection lists.
            var attachedPathHandles = new List<string>();
            foreach (var path_conn in AttachedPaths)
            {
                attachedPathHandles.Add(path_conn.Handle);
            }

            var tie = td.CreateTie(AttachedThermalObjects, AttachedLumps, attachedPathHandles);
            // The handle and proxy must be set before Update, because Update writes through
            // TdProxy to the entity with this handle.
            Handle = tie.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
    }

    /// <summary>
    /// Serializable Tie Data Object.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Tie))]
    public class RcTieData : TdDbEntityData, ITdDerived
    {
        /// <summary>
        /// Create a Tie data objects.
        /// </summary>
        public RcTieData()
        {
            // Every reference member is given a non-null default so a new tie can serialize and
            // format its text without null checks.
            Submodel = new FluidSubmodelData();

            Comment = String.Empty;

            AttachedLumps = new List<Connection>();
            AttachedThermalObjects = new List<Connection>();
            AttachedPaths = new List<Connection>();
            AttachedPipeLumps = new List<Connection>();

            // The conductance is assigned while the working units are still in effect, unlike the
            // lengths set inside the SI block below.
            TieUa = 1.0;
            TieUaExp = new ExpressionData();

            // Zero means the conductance is not per area, matching the 1 = Yes, 0 = No rule on
            // IsPerArea.
            IsPerArea = 0; // per meter squared

            TopBottom = 0;

            UseMLINodes = 0; // false

            // An empty Id list makes ToString show "?" as the id.
            Id = new List<int>();

            TieType = TieTypes.HTU;

            UserList = new List<string>();

            // Node specifiers
            Node2Lump = true;
            // The tie uses the UA value directly rather than 1/h*A by default.
            UseUa = true;
            UsePathArea = false;

            Modr = 3;
            Modw = 2;

            TieUAWeighting = TieUAWeightings.NUAS;
            CorrelationType = FluidCorrelationTypes.NO_CORRELATION;

            // Working units are temporarily converted to SI while setting the dimensional defaults
            // I'm doing this because I'd like to store the values consistently in their SI units.
            // This is to facilitate non-SI based work in the future.
            Units.SaveWorkingUnitsAndSetToSI();

            // These dimensional lengths are only assigned between the save and restore calls, so
            // 1.0 means one meter whatever units the caller is working in.
            NcHeight = 1.0;
            NcDiameter = 1.0;
            NcCharLength = 1.0;
            NcWidth = 1.0;
            NcGap = 1.0;
            NcSlotLength = 1.0;

            Dch = 1.0; // Hydraulic diameter [length]
            // 9.806 is standard gravity in meters per second squared, so the SI block must stay
            // around it.
            Accm = 9.806; // Acceleration [length/time2]
            // A wall thickness of 0.001 in SI is one millimeter.
            Thkl = 0.001; // Wall thickness [length]

            // Now go back to whatever working units were being used before
            Units.RestoreWorkingUnits();

            NcHeightExp = new ExpressionData();
            NcDiameterExp = new ExpressionData();
            NcCharLengthExp = new ExpressionData();
            NcWidthExp = new ExpressionData();
            NcGapExp = new ExpressionData();

            // This angle and the flux are set after the units are restored, so zero is the only
            // value here that is the same in any unit.
            NcAngleFromVert = 0.0;
            NcAngleFromVertExp = new ExpressionData();

            NcFlux = 0.0;
            NcFluxExp = new ExpressionData();

            NcSlotLengthExp = new ExpressionData();

            NcNumber = 1;
            NcNumberExp = new ExpressionData();

            PipeOverride = false;

            Twinned = false;
            TwinIds = new List<int>();

            EnabledExp = new ExpressionData();
            DchExp = new ExpressionData();

            LiqLevel = 0.0;
            LiqLevelExp = new ExpressionData();

            Depth = 0.0; // Vapor thickness []
            DepthExp = new ExpressionData();
            AccmExp = new ExpressionData();

            // Liquid side heat film coefficient [pwrPerAreaPerTempAbs] > 0 = constant conductance, < 0 = calculated
            Hcon = -1.0;
            HconExp = new ExpressionData();
            ThklExp = new ExpressionData();

            Spr = 1.7;
            SprExp = new ExpressionData();

            Csf = 0.01;
            CsfExp = new ExpressionData();

            Fport = 1.0;
            FportExp = new ExpressionData();

            // Xol at 0 and Xoh at 1 set the two end-area multipliers to their outer limits by
            // default.
            Xol = 0.0;
            XolExp = new ExpressionData();

            Xoh = 1.0;
            XohExp = new ExpressionData();

            Itac = 3;

            TopPort = 0;

            Velocity = 0;
            VelocityExp = new ExpressionData();

            Nusselt = 0;
            NusseltExp = new ExpressionData();

            PipeDisc = 2;

            Rlam = 1958.785;
            RlamExp = new ExpressionData();

            Rturb = 6421.96;
            RturbExp = new ExpressionData();

            // The default uses the whole path; the documented range for this fraction is 0 to 1.
            PathFrac = 1.0;
            PathFracExp = new ExpressionData();

            // These values are set after the units are restored, so the dimensional ones hold
            // zero, the only value that stays the same in every unit.
            TieUb = 0;
            TieUam = 1;
            TieUedt = 0;
            TieAht = 0;
            TieUev = 0;
            TieUet = 0;
            TieUer = 0.8;
            TieUep = 0;
            TieUek = 0;
            TieUed = 0;
            TieUecp = 0;
            TieUec = 0.3;
            TieUeh = 0.4;

            TieXntm = 1;
            TieXnta = 0;
            TieXnlm = 1;
            TieXnul = 3.66;
            TieXnb = 0.7;
            TieXnla = 0;

            TieUvel = 0;

            TieHffl = 0.09;
            TieChff = 0.13089969166666668;
            TieCdb = 0.023;
            TieDtef = 0;

            // Each numeric tie setting above has a matching expression field; keep the two lists
            // in step when adding one.
            TieExpUb = new ExpressionData();
            TieExpUam = new ExpressionData();
            TieExpUedt = new ExpressionData();
            TieExpAht = new ExpressionData();
            TieExpUev = new ExpressionData();
            TieExpUet = new ExpressionData();
            TieExpUer = new ExpressionData();
            TieExpUep = new ExpressionData();
            TieExpUek = new ExpressionData();
            TieExpUed = new ExpressionData();
            TieExpUecp = new ExpressionData();
            TieExpUec = new ExpressionData();
            TieExpUeh = new ExpressionData();
            TieExpXntm = new ExpressionData();
            TieExpXnta = new ExpressionData();
            TieExpXnlm = new ExpressionData();
            TieExpXnul = new ExpressionData();
            TieExpXnb = new ExpressionData();
            TieExpXnla = new ExpressionData();
            TieExpUvel = new ExpressionData();
            TieExpHffl = new ExpressionData();
            TieExpChff = new ExpressionData();
            TieExpCdb = new ExpressionData();
            TieExpDtef = new ExpressionData();

            NetworkLogic = new NetworkLogicData();
        }

        #region Data Members

        /// <summary>
        /// Version and source path link this data contract to the matching native object and must
        /// change when its layout does.
        /// </summary>
        double ITdDerived.TdVersion { get { return 31; } }

        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\rctie.cpp"; } }

        /// <summary>
        /// Submodel association.
        /// </summary>
        [DataMember]
        public FluidSubmodelData Submodel { get; set; }

        /// <summary>
        /// User comment.
        /// </summary>
        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// Attached lumps.
        /// </summary>
        [DataMember]
        public List<Connection> AttachedLumps { get; set; }

        /// <summary>
        /// Attached thermal objects.
        /// </summary>
        [DataMember]
        public List<Connection> AttachedThermalObjects { get; set; }

        /// <summary>
        /// Attached paths.
        /// </summary>
        [DataMember]
        public List<Connection> AttachedPaths { get; set; }

        /// <summary>
        /// Attached lumps from mattached pipes.
        /// </summary>
        [DataMember]
        public List<Connection> AttachedPipeLumps { get; set; }

        /// <summary>
        /// Heat transfer conductance [pwr/deg]
        /// </summary>
        [DataMember]
        public Dimensional<Conductance> TieUa { get; set; }

        /// <summary>
        /// Expression field for TieUa.
        /// </summary>
        [DataMember]
        public ExpressionData TieUaExp { get; set; }

        /// <summary>
        /// Heat transfer conductance flag [1 = Yes, 0 = No]
        /// </summary>
        [DataMember]
        public int IsPerArea { get; set; }

        /// <summary>
        /// Integer flag with no meaning given; the constructor sets it to 0.
        /// </summary>
        [DataMember]
        public int TopBottom { get; set; }

        /// <summary>
        /// Check for conductance flag: 1 = ON
        /// </summary>
        [DataMember]
        public int UseMLINodes { get; set; }

        /// <summary>
        /// Ids of the lumps or compartments.
        /// </summary>
        [DataMember]
        public List<int> Id { get; set; }

        /// <summary>
        /// Tie object type.
        /// </summary>
        [DataMember]
        public TieTypes TieType { get; set; }

        /// <summary>
        /// User interface list of lumps or compartments connected to.
        /// </summary>
        [DataMember]
        public List<string> UserList { get; set; }

        // Node specifier properties

        /// <summary>
        /// Flag to determine which end of the tie attaches to the lump or compartment or node.
        /// </summary>
        [DataMember]
        public bool Node2Lump { get; set; }

        /// <summary>
        /// Flag to determine whether to use 'ua' or '1/h*A'
        /// </summary>
        [DataMember]
        public bool UseUa { get; set; }

        /// <summary>
        /// Flag to indicate that path cross sectional area should be  used and thermoCapacitance manipulation shouldn't occur
        ///   in pathless ties.  Non-zero means the path is heatwise with the  end of the tie.
        /// </summary>
        [DataMember]
        public bool UsePathArea { get; set; }

        /// <summary>
        /// The conductance node number that this tie is associated with.
        /// </summary>
        [DataMember]
        public int Modr { get; set; }

        /// <summary>
        /// The numeric value for whether or not unmatched areas are on.
        ///   This must toggle when going between tie methods 1 & 2, and
        ///   back to 1.
        /// </summary>
        [DataMember]
        public int Modw { get; set; }

        /// <summary>
        /// Tie UA weighting type.
        /// </summary>
        [DataMember]
        public TieUAWeightings TieUAWeighting { get; set; }

        /// <summary>
        /// Convection correlation type.
        /// </summary>
        [DataMember]
        public FluidCorrelationTypes CorrelationType { get; set; }

        /// <summary>
        /// For ties connected to compartments, this is the height used in the convection correlation.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> NcHeight { get; set; }

        /// <summary>
        /// Expression field for NcHeight.
        /// </summary>
        [DataMember]
        public ExpressionData NcHeightExp { get; set; }

        /// <summary>
        /// For ties connected to compartments, this is the diameter used in the convection correlation.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> NcDiameter { get; set; }

        /// <summary>
        /// Expression field for NcDiameter.
        /// </summary>
        [DataMember]
        public ExpressionData NcDiameterExp { get; set; }

        /// <summary>
        /// For ties connected to compartments, this is a characteristic length used in the convection correlation.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> NcCharLength { get; set; }

        /// <summary>
        /// Expression field for NcCharLength.
        /// </summary>
        [DataMember]
        public ExpressionData NcCharLengthExp { get; set; }

        /// <summary>
        /// For ties connected to compartments, this is the width used in the convection correlation.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> NcWidth { get; set; }
        /// <summary>
        /// Expression field for NcWidth.
        /// </summary>
        [DataMember]
        public ExpressionData NcWidthExp { get; set; }

        /// <summary>
        /// For ties connected to compartments, this is the gap used in the convection correlation.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> NcGap { get; set; }

        /// <summary>
        /// Expression field for NcGap.
        /// </summary>
        [DataMember]
        public ExpressionData NcGapExp { get; set; }

        /// <summary>
        /// For ties connected to compartments, this the the angle from vertical used in the convection correlation.
        /// </summary>
        [DataMember]
        public Dimensional<Angle> NcAngleFromVert { get; set; }

        /// <summary>
        /// Expression field for NcAngleFromVert.
        /// </summary>
        [DataMember]
        public ExpressionData NcAngleFromVertExp { get; set; }

        /// <summary>
        /// For some convection correlations, this is the flux used to determine convection coefficient.
        /// </summary>
        [DataMember]
        public Dimensional<Flux> NcFlux { get; set; }
        /// <summary>
        /// Expression field for NcFlux.
        /// </summary>
        [DataMember]
        public ExpressionData NcFluxExp { get; set; }

        /// <summary>
        /// For ties connected to compartments, this is the slot length to use in the convection correlation.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> NcSlotLength { get; set; }

        /// <summary>
        /// Expression field for NcSlotLength.
        /// </summary>
        [DataMember]
        public ExpressionData NcSlotLengthExp { get; set; }

        /// <summary>
        /// The number of times the Nusselt number A value should be copied into this tie.
        /// Typically used for external convection correlations.
        /// </summary>
        [DataMember]
        public double NcNumber { get; set; }

        /// <summary>
        /// Expression field for NcNumber.
        /// </summary>
        [DataMember]
        public ExpressionData NcNumberExp { get; set; }

        /// <summary>
        /// Check if this is a pipe override.
        /// </summary>
        [DataMember]
        public bool PipeOverride { get; set; }

        /// <summary>
        /// Check if this is a twinned model.
        /// </summary>
        [DataMember]
        public bool Twinned { get; set; }

        /// <summary>
        /// List of twinned Ids.
        /// </summary>
        [DataMember]
        public List<int> TwinIds { get; set; }

        /// <summary>
        /// Expression field used to determine of the tie is enabled or not.
        /// </summary>
        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        /// <summary>
        /// Hydraulic diameter [length]
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> Dch { get; set; }

        /// <summary>
        /// Expression field for Dch.
        /// </summary>
        [DataMember]
        public ExpressionData DchExp { get; set; }

        /// <summary>
        /// Liquid level [length]
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> LiqLevel { get; set; }

        /// <summary>
        /// Expression field for LiqLevel.
        /// </summary>
        [DataMember]
        public ExpressionData LiqLevelExp { get; set; }

        /// <summary>
        /// Depth [length]
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> Depth { get; set; }

        /// <summary>
        /// Expression field for Depth.
        /// </summary>
        [DataMember]
        public ExpressionData DepthExp { get; set; }

        /// <summary>
        /// Local acceleration [length/sec2]
        /// </summary>
        [DataMember]
        public Dimensional<Gravity> Accm { get; set; }
 
        /// <summary>
        /// Expression field for Accm.
        /// </summary>
        [DataMember]
        public ExpressionData AccmExp { get; set; }

        /// <summary>
        /// Liquid side heat film coefficient [pwrPerAreaPerTempAbs] > 0 = constant conducatance, < 0 = calculated.
        /// </summary>
        [DataMember]
        public DimensionalIfPositive<CondPerArea> Hcon { get; set; }

        /// <summary>
        ///  Expression field for Hcon.
        /// </summary>
        [DataMember]
        public ExpressionData HconExp { get; set; }

        
        /// <summary>
        /// Wall thickness [length]
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> Thkl { get; set; }

        /// <summary>
        /// Expression field for Thkl.
        /// </summary>
        [DataMember]
        public ExpressionData ThklExp { get; set; }

        /// <summary>
        /// Wickness percolation number.
        /// </summary>
        [DataMember]
        public double Spr { get; set; }

        /// <summary>
        /// Expression field for Spr.
        /// </summary>
        [DataMember]
        public ExpressionData SprExp { get; set; }

        /// <summary>
        /// Solid vapor flow [0-1]
        /// </summary>
        [DataMember]
        public double Csf { get; set; }

        /// <summary>
        /// Expression field for Csf.
        /// </summary>
        [DataMember]
        public ExpressionData CsfExp { get; set; }

        /// <summary>
        /// Fraction of total end area between the model portion and the adjoining lump.
        /// </summary>
        [DataMember]
        public double Fport { get; set; }

        /// <summary>
        /// Expression field for Fport.
        /// </summary>
        [DataMember]
        public ExpressionData FportExp { get; set; }

        /// <summary>
        /// Local lump temperature multiplier for wet partial ends.
        /// </summary>
        [DataMember]
        public double Xol { get; set; }

        /// <summary>
        /// Expression field for Xol.
        /// </summary>
        [DataMember]
        public ExpressionData XolExp { get; set; }

        /// <summary>
        /// Local lump temperature multiplier for the remaining end area.
        /// </summary>
        [DataMember]
        public double Xoh { get; set; }

        /// <summary>
        /// Expression field for Xoh.
        /// </summary>
        [DataMember]
        public ExpressionData XohExp { get; set; }

        /// <summary>
        /// File connection type.
        /// </summary>
        [DataMember]
        public int Itac { get; set; }

        /// <summary>
        /// Integer setting with no meaning given; the constructor sets it to 0.
        /// </summary>
        [DataMember]
        public int TopPort { get; set; }

        /// <summary>
        /// Velocity picked up from input data network.
        /// </summary>
        [DataMember]
        public Dimensional<Velocity> Velocity { get; set; }

        /// <summary>
        /// Expression field for Velocity.
        /// </summary>
        [DataMember]
        public ExpressionData VelocityExp { get; set; }

        /// <summary>
        /// Nusselt's number picked up by the input data network.
        /// </summary>
        [DataMember]
        public double Nusselt { get; set; }

        /// <summary>
        /// Expression field for Nusselt.
        /// </summary>
        [DataMember]
        public ExpressionData NusseltExp { get; set; }

        /// <summary>
        /// Integer setting with no meaning given; the constructor sets it to 2.
        /// </summary>
        [DataMember]
        public int PipeDisc { get; set; }

        /// <summary>
        /// Laminar Reynolds number multiplier.
        /// </summary>
        [DataMember]
        public double Rlam { get; set; }

        /// <summary>
        /// Expression field for Rlam.
        /// </summary>
        [DataMember]
        public ExpressionData RlamExp { get; set; }

        /// <summary>
        /// Turbulent Reynolds number multiplier.
        /// </summary>
        [DataMember]
        public double Rturb { get; set; }

        /// <summary>
        /// Expression field for Rturb.
        /// </summary>
        [DataMember]
        public ExpressionData RturbExp { get; set; }

        /// <summary>
        /// 1 < path frac < 0.  Fraction of the path being used.
        /// </summary>
        [DataMember]
        public double PathFrac { get; set; }

        /// <summary>
        /// Expression field for PathFrac.
        /// </summary>
        [DataMember]
        public ExpressionData PathFracExp { get; set; }

        [DataMember]
        public Dimensional<CondPerArea> TieUb { get; set; }

        [DataMember]
        public double TieUam { get; set; }

        [DataMember]
        public double TieUedt { get; set; }

        [DataMember]
        public Dimensional<Area> TieAht { get; set; }

        [DataMember]
        public double TieUev { get; set; }

        [DataMember]
        public double TieUet { get; set; }

        [DataMember]
        public double TieUer { get; set; }

        [DataMember]
        public double TieUep { get; set; }

        [DataMember]
        public double TieUek { get; set; }

        [DataMember]
        public double TieUed { get; set; }

        [DataMember]
        public double TieUecp { get; set; }

        [DataMember]
        public double TieUec { get; set; }

        [DataMember]
        public double TieUeh { get; set; }

        [DataMember]
        public double TieXntm { get; set; }

        [DataMember]
        public double TieXnta { get; set; }

        [DataMember]
        public double TieXnlm { get; set; }

        [DataMember]
        public double TieXnul { get; set; }

        [DataMember]
        public double TieXnb { get; set; }

        [DataMember]
        public double TieXnla { get; set; }

        [DataMember]
        public Dimensional<Velocity> TieUvel { get; set; }

        [DataMember]
        public double TieHffl { get; set; }

        [DataMember]
        public double TieChff { get; set; }

        [DataMember]
        public double TieCdb { get; set; }

        [DataMember]
        public Dimensional<TempAbs> TieDtef { get; set; }

        /// <summary>
        /// Expression field for TieUb.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUb { get; set; }

        /// <summary>
        /// Expression field for TieUam.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUam { get; set; }

        /// <summary>
        /// Expression field for TieUedt.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUedt { get; set; }

        /// <summary>
        /// Expression field for TieAht.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpAht { get; set; }

        /// <summary>
        /// Expression field for TieUev.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUev { get; set; }

        /// <summary>
        /// Expression field for TieUet.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUet { get; set; }

        /// <summary>
        /// Expression field for TieUer.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUer { get; set; }

        /// <summary>
        /// Expression field for TieUep.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUep { get; set; }

        /// <summary>
        /// Expression field for TieUek.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUek { get; set; }

        /// <summary>
        /// Expression field for TieUed.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUed { get; set; }

        /// <summary>
        /// Expression field for TieUecp.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUecp { get; set; }

        /// <summary>
        /// Expression field for TieUec.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUec { get; set; }

        /// <summary>
        /// Expression field for TieUeh.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUeh { get; set; }

        /// <summary>
        /// Expression field for TieXntm.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpXntm { get; set; }

        /// <summary>
        /// Expression field for TieXnta.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpXnta { get; set; }

        /// <summary>
        /// Expression field for TieXnlm.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpXnlm { get; set; }

        /// <summary>
        /// Expression field for TieXnul.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpXnul { get; set; }

        /// <summary>
        /// Expression field for TieXnb.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpXnb { get; set; }

        /// <summary>
        /// Expression field for TieXnla.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpXnla { get; set; }

        /// <summary>
        /// Expression field for TieUvel.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpUvel { get; set; }

        /// <summary>
        /// Expression field for TieHffl.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpHffl { get; set; }

        /// <summary>
        /// Expression field for TieChff.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpChff { get; set; }

        /// <summary>
        /// Expression field for TieCdb.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpCdb { get; set; }

        /// <summary>
        /// Expression field for TieDtef.
        /// </summary>
        [DataMember]
        public ExpressionData TieExpDtef { get; set; }

        /// <summary>
        /// The tie's network logic.
        /// </summary>
        [DataMember]
        public NetworkLogicData NetworkLogic { get; set; }

        #endregion

        #region Enumerations

        /// <summary>
        /// Tie object type.
        /// </summary>
        public enum TieTypes
        {
            /// <summary>
            /// The order sets the numeric values, which are serialized, so new members go at the
            /// end.
            /// </summary>
            HTU,
            HTN,
            HTNC,
            HTNPATH,
            HTP
        }

        /// <summary>
        /// Convection correlation types.
        /// </summary>
        public enum FluidCorrelationTypes
        {
            /// <summary>
            /// The numeric values are serialized, so append new correlations at the end rather than
            /// insert them.
            /// </summary>
            NO_CORRELATION = 0,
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
            JET_SINGLE_ROUND_NOZZLE,
            JET_SINGLE_SLOTTED_NOZZLE,
            JET_ARRAYED_ROUND_NOZZLE,
            JET_ARRAYED_SLOTTED_NOZZLE,
            LUMP_CONDUCTION,
            CYLINDER_FILL,
            EXTERNAL_FLAT_PLATE,
            EXTERNAL_CYLINDER,
            EXTERNAL_SPHERE,
            EXTERNAL_OBJ,
            EXTERNAL_TUBE_BANK
        }

        /// <summary>
        /// Tie UA weighting types.
        /// </summary>
        public enum TieUAWeightings
        {
            /// <summary>
            /// These values are explicit because they are stored as numbers; do not renumber them.
            /// </summary>
            NUAS = 0,
            UAOVERN = 1,
            UAPERAREA = 2
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            string id = "?";
            // One id shows alone; several show as first..last, for example ids 3, 4, 9 give
            // "3..9", which hides any gaps.
            if (Id.Count == 1)
            {
                id = Id[0].ToString();
            }
            else if (Id.Count > 1)
            {
                id = String.Format("{0}..{1}",Id[0],Id[Id.Count - 1]);
            }
            // Submodel is turned into text by an explicit cast, so it must not be null here.
            return ToString((string)Submodel, id, Comment);
        }

        #endregion
    }
}
