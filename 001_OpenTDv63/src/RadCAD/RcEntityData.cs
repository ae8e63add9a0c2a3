/*
 * Common data for RadCAD surfaces. It covers node numbering, optical and volumetric properties,
 * analysis-group membership, thickness and material, MLI insulation, conductivity multipliers and
 * the handles of items attached to the surface. Most settings come in Top/Bot pairs, and many
 * values have an ExpressionData companion. The constructor gives every member a non-null default,
 * with nonzero lengths and temperatures entered under SI working units. CheckData is the only
 * behaviour: Cone, Disk and Cylinder call it before sending, and it removes analysis groups whose
 * ActiveSides is NOTINCONFIG.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63;
using OpenTDv63.Dimension;

namespace OpenTDv63.RadCAD
{
  [DataContract]
  public class RcEntityData : TdDbEntityData, ITdDerived
  {
    /// <summary>
    /// The ActiveSides of an AnalysisGroupSurfaceInfo uses these values; NOTINCONFIG is the one
    /// that CheckData strips out.
    /// </summary>
    public enum Active { TOP, BOTTOM, BOTH, NONE, NOTINCONFIG };
    public enum IdType { SEQUENTIAL_NODE_LIST, USER_DEFINED_NODE_LIST };
    public enum NodePositionsType { CENTERED, EDGE };
    public enum VolumetricParticipation { ACTIVE, INACTIVE, NOT_PRESENT };
    public enum InsulationNodeSubmodelIdOption { ID_OFFSET_ONLY, SINGLE_SUBMODEL_ONLY,
      ID_OFFSET_AND_SINGLE_SUBMODEL };

    /// <summary>
    /// Both sides default to SEQUENTIAL_NODE_LIST, with start id 1 in submodel MAIN and a node name
    /// list of {"MAIN.1"}.
    /// </summary>
    [DataMember]
    public IdType TopIdType { get; set; }
    [DataMember]
    public IdType BotIdType { get; set; }
    [DataMember]
    public int TopStartId { get; set; }
    [DataMember]
    public int BotStartId { get; set; }
    [DataMember]
    public SubmodelNameData TopStartSubmodel { get; set; }
    [DataMember]
    public SubmodelNameData BotStartSubmodel { get; set; }
    [DataMember]
    public List<string> TopNodeNames { get; set; }
    [DataMember]
    public List<string> BotNodeNames { get; set; }
    /// <summary>
    /// SameSideNumbering is an int flag that defaults to 1.
    /// </summary>
    [DataMember]
    public int SameSideNumbering { get; set; }
    [DataMember]
    public NodePositionsType NodePositions { get; set; }
    /// <summary>
    /// Each of BreakdownU and BreakdownV gets its own NodeBreakdownData created in the constructor,
    /// so the two never share an instance.
    /// </summary>
    [DataMember]
    public NodeBreakdownData BreakdownU { get; set; }
    [DataMember]
    public NodeBreakdownData BreakdownV { get; set; }

    /// <summary>
    /// The override dictionaries start empty; a key appears only when something adds it.
    /// </summary>
    [DataMember]
    public Dictionary<string, string> TopOpticOverride { get; set; }
    [DataMember]
    public Dictionary<string, string> BotOpticOverride { get; set; }
    [DataMember]
    public string Comment { get; set; }
    [DataMember]
    public string TopOpticalProp { get; set; }
    [DataMember]
    public string BotOpticalProp { get; set; }

    [DataMember]
    public Dictionary<string, string> TopVolumetricOverride { get; set; }
    [DataMember]
    public Dictionary<string, string> BotVolumetricOverride { get; set; }
    [DataMember]
    public string TopVolumetricProp { get; set; }
    [DataMember]
    public string BotVolumetricProp { get; set; }
    [DataMember]
    public string TopVolumetricSubmodel { get; set; }
    [DataMember]
    public string BotVolumetricSubmodel { get; set; }
    [DataMember]
    public List<string> TopVolumetricIds { get; set; }
    [DataMember]
    public List<string> BotVolumetricIds { get; set; }

    /// <summary>
    /// AnalysisGroups is keyed by group name. The default holds one entry, "BASE", active on BOTH,
    /// and CheckData leaves it in place.
    /// </summary>
    [DataMember]
    public Dictionary<string, AnalysisGroupSurfaceInfo> AnalysisGroups { get; set; }
    /// <summary>
    /// The volumetric dictionary holds "BASE" with NOT_PRESENT in both slots; CheckData never looks
    /// at it.
    /// </summary>
    [DataMember]
    public Dictionary<string, AnalysisGroupVolumetricInfo> AnalysisGroupsVolumetric { get; set; }

    [DataMember]
    public Dimensional<ModelLength> TopThickness { get; set; }
    [DataMember]
    public Dimensional<ModelLength> BotThickness { get; set; }
    [DataMember]
    public Dimensional<ModelLength> TopBotSepDist { get; set; }
    /// <summary>
    /// GenerateCCData, UseTopMLI, UseBotMLI, the Output flags, UseTopMaterialStack,
    /// UseBotMaterialStack and ShowArrow are int flags that use 0 or 1 in the defaults rather than
    /// bool.
    /// </summary>
    [DataMember]
    public int GenerateCCData { get; set; }
    [DataMember]
    public ExpressionData GenerateCCDataExp { get; set; }
    [DataMember]
    public string TopMaterial { get; set; }
    [DataMember]
    public string BotMaterial { get; set; }
    [DataMember]
    public string TopOrientName { get; set; }
    [DataMember]
    public string BotOrientName { get; set; }
    [DataMember]
    public string TopBotMaterial { get; set; }
    [DataMember]
    public int OutputNodesAsArithmetic { get; set; }
    [DataMember]
    public int UseTopMLI { get; set; }
    [DataMember]
    public int UseBotMLI { get; set; }
    [DataMember]
    public ExpressionData UseTopMLIExp { get; set; }
    [DataMember]
    public ExpressionData UseBotMLIExp { get; set; }
    [DataMember]
    public string TopMLIMaterial { get; set; }
    [DataMember]
    public string BotMLIMaterial { get; set; }
    [DataMember]
    public Dimensional<ModelLength> TopMLIThickness { get; set; }
    [DataMember]
    public Dimensional<ModelLength> BotMLIThickness { get; set; }
    [DataMember]
    public SubmodelNameData TopMLISubmodel { get; set; }
    [DataMember]
    public SubmodelNameData BotMLISubmodel { get; set; }
    [DataMember]
    public int TopMLINumOffset { get; set; }
    [DataMember]
    public int BotMLINumOffset { get; set; }
    [DataMember]
    public int OutputTopMLINodesAsArithmetic { get; set; }
    [DataMember]
    public int OutputBotMLINodesAsArithmetic { get; set; }
    /// <summary>
    /// Temperatures convert between units with an offset as well as a scale. The 293.15 defaults
    /// only mean what they say because they are set while SI is in effect.
    /// </summary>
    [DataMember]
    public Dimensional<Temp> TopMliInitialTemp { get; set; }
    [DataMember]
    public Dimensional<Temp> BotMliInitialTemp { get; set; }

    [DataMember]
    public ExpressionData TopMliInitialTempExp { get; set; }
    [DataMember]
    public ExpressionData BotMliInitialTempExp { get; set; }
    /// <summary>
    /// Each side starts with one MLI layer and an empty override list.
    /// </summary>
    [DataMember]
    public int TopMLINumLayers {get;set;}
    [DataMember]
    public int BotMLINumLayers { get; set; }
    [DataMember]
    public List<string> TopMLIOverride { get; set; }
    [DataMember]
    public List<string> BotMLIOverride { get; set; }
    [DataMember]
    public int UseTopMaterialStack { get; set; }
    [DataMember]
    public int UseBotMaterialStack { get; set; }
    [DataMember]
    public string TopMaterialStackName { get; set; }
    [DataMember]
    public string BotMaterialStackName { get; set; }
    [DataMember]
    public int ShowArrow { get; set; }

    [DataMember]
    public ExpressionData TopThicknessExp { get; set; }
    [DataMember]
    public ExpressionData BotThicknessExp { get; set; }
    [DataMember]
    public ExpressionData TopBotSepDistExp { get; set; }
    [DataMember]
    public ExpressionData TopMLIThicknessExp { get; set; }
    [DataMember]
    public ExpressionData BotMLIThicknessExp { get; set; }
    /// <summary>
    /// The four multipliers default to 1.0, and each has its own ExpressionData companion.
    /// </summary>
    [DataMember]
    public double DensityMult { get; set; }
    [DataMember]
    public double KuMult { get; set; }
    [DataMember]
    public double KvMult { get; set; }
    [DataMember]
    public double KwMult { get; set; }
    [DataMember]
    public ExpressionData DensityMultExp { get; set; }
    [DataMember]
    public ExpressionData KuMultExp { get; set; }
    [DataMember]
    public ExpressionData KvMultExp { get; set; }
    [DataMember]
    public ExpressionData KwMultExp { get; set; }
    [DataMember]
    public string TopFmcOpticalProp { get; set; }
    [DataMember]
    public string BotFmcOpticalProp { get; set; }
    [DataMember]
    public SubmodelNameData CondSubmodel { get; set; }
    /// <summary>
    /// Both insulation id options default to ID_OFFSET_ONLY.
    /// </summary>
    [DataMember]
    public InsulationNodeSubmodelIdOption TopInsulationNodeSubmodelIdOption { get; set; }
    [DataMember]
    public InsulationNodeSubmodelIdOption BotInsulationNodeSubmodelIdOption { get; set; }
    [DataMember]
    public bool CoreLateralConduction { get; set; }

    /// <summary>
    /// These getters return the underlying serialized lists themselves, not copies, so a caller who
    /// adds to one changes what is sent.
    /// </summary>
    public List<string> AttachedNodeHandles
    {
      get { return _AttachedNodeHandles; }
    }
    public List<string> AttachedConductorHandles
    {
      get { return _AttachedConductorHandles; }
    }
    public List<string> AttachedHeatLoadHandles
    {
      get { return _AttachedHeatLoadHandles; }
    }
    public List<string> AttachedTieHandles
    {
      get { return _AttachedTieHandles; }
    }
    public List<string> AttachedPipeHandles
    {
      get { return _AttachedPipeHandles; }
    }
    public List<string> AttachedCompartmentHandles
    {
      get { return _AttachedCompartmentHandles; }
    }
    /// <summary>
    /// The underscored lists are the serialized members that the read-only properties above expose;
    /// each starts empty.
    /// </summary>
    [DataMember]
    public List<string> _AttachedNodeHandles { get; set; }
    [DataMember]
    public List<string> _AttachedConductorHandles { get; set; }
    [DataMember]
    public List<string> _AttachedHeatLoadHandles { get; set; }
    [DataMember]
    public List<string> _AttachedTieHandles { get; set; }
    [DataMember]
    public List<string> _AttachedPipeHandles { get; set; }
    [DataMember]
    public List<string> _AttachedCompartmentHandles { get; set; }

    public RcEntityData()
    {
      TopIdType = RcEntityData.IdType.SEQUENTIAL_NODE_LIST;
      BotIdType = RcEntityData.IdType.SEQUENTIAL_NODE_LIST;
      TopStartId = 1;
      BotStartId = 1;
      // Plain strings are assigned to SubmodelNameData here, which relies on that type's implicit
      // conversion from string.
      TopStartSubmodel = "MAIN" ;
      BotStartSubmodel = "MAIN" ;
      TopNodeNames = new List<string>{"MAIN.1"};
      BotNodeNames = new List<string>{"MAIN.1"};
      SameSideNumbering = 1;
      NodePositions = RcEntityData.NodePositionsType.CENTERED;

      BreakdownU = new NodeBreakdownData();
      BreakdownV = new NodeBreakdownData();

      TopOpticOverride = new Dictionary<string, string> { };
      BotOpticOverride = new Dictionary<string, string> { };
      Comment = string.Empty;
      TopOpticalProp = "DEFAULT";
      BotOpticalProp = "DEFAULT";

      TopVolumetricOverride = new Dictionary<string, string> { };
      BotVolumetricOverride = new Dictionary<string, string> { };
      TopVolumetricProp = "DEFAULT";
      BotVolumetricProp = "DEFAULT";
      // Volumetric defaults use submodel "INACTIVE" with ids {"INACTIVE.1"} on both sides.
      TopVolumetricSubmodel = "INACTIVE";
      BotVolumetricSubmodel = "INACTIVE";
      TopVolumetricIds = new List<string>{"INACTIVE.1"};
      BotVolumetricIds = new List<string>{"INACTIVE.1"};

      AnalysisGroups = new Dictionary<string, AnalysisGroupSurfaceInfo>{{"BASE", new AnalysisGroupSurfaceInfo("BASE", RcEntityData.Active.BOTH)}};
      AnalysisGroupsVolumetric = new Dictionary<string, AnalysisGroupVolumetricInfo>{{"BASE", new AnalysisGroupVolumetricInfo("BASE", RcEntityData.VolumetricParticipation.NOT_PRESENT,  RcEntityData.VolumetricParticipation.NOT_PRESENT)}};

      // Thickness 0.001 and MLI initial temperature 293.15 are entered in SI, and the restore
      // afterwards returns the caller's working units.
      Units.SaveWorkingUnitsAndSetToSI();
      TopThickness = 0.001;
      BotThickness = 0.001;
      TopMliInitialTemp = 293.15;
      BotMliInitialTemp = 293.15;
      Units.RestoreWorkingUnits();
      // TopBotSepDist and the MLI thicknesses are set after the restore, but as zeros they read
      // the same in every length unit.
      TopBotSepDist = 0.0;
      GenerateCCData = 1;
      GenerateCCDataExp = new ExpressionData();
      TopMaterial = "DEFAULT";
      BotMaterial = "DEFAULT";
      TopOrientName = string.Empty;
      BotOrientName = string.Empty;
      TopBotMaterial = "DEFAULT";
      OutputNodesAsArithmetic = 0;
      UseTopMLI = 0;
      UseBotMLI = 0;
      UseTopMLIExp = new ExpressionData();
      UseBotMLIExp = new ExpressionData();
      TopMLIMaterial = "DEFAULT";
      BotMLIMaterial = "DEFAULT";
      TopMLIThickness = 0.0;
      BotMLIThickness = 0.0;
      TopMLISubmodel = "MAIN";
      BotMLISubmodel = "MAIN";
      // The top and bottom MLI offsets default to different values, 10000 and 20000.
      TopMLINumOffset = 10000;
      BotMLINumOffset = 20000;
      OutputTopMLINodesAsArithmetic = 0;
      OutputBotMLINodesAsArithmetic = 0;
      TopMliInitialTempExp = new ExpressionData();
      BotMliInitialTempExp = new ExpressionData();
      TopMLINumLayers = 1;
      BotMLINumLayers = 1;
      TopMLIOverride = new List<string> { };
      BotMLIOverride = new List<string> { };
      UseTopMaterialStack = 0;
      UseBotMaterialStack = 0;
      TopMaterialStackName = string.Empty;
      BotMaterialStackName = string.Empty;
      ShowArrow = 0;
      TopThicknessExp = new ExpressionData();
      BotThicknessExp = new ExpressionData();
      TopBotSepDistExp = new ExpressionData();
      TopMLIThicknessExp = new ExpressionData();
      BotMLIThicknessExp = new ExpressionData();
      DensityMult = 1.0;
      KuMult = 1.0;
      KvMult = 1.0;
      KwMult = 1.0;
      DensityMultExp = new ExpressionData();
      KuMultExp = new ExpressionData();
      KvMultExp = new ExpressionData();
      KwMultExp = new ExpressionData();
      TopFmcOpticalProp = "DEFAULT";
      BotFmcOpticalProp = "DEFAULT";
      CondSubmodel = "MAIN";
      TopInsulationNodeSubmodelIdOption = RcEntityData.InsulationNodeSubmodelIdOption.ID_OFFSET_ONLY;
      BotInsulationNodeSubmodelIdOption = RcEntityData.InsulationNodeSubmodelIdOption.ID_OFFSET_ONLY;
      CoreLateralConduction = false;
      _AttachedNodeHandles = new List<string>();
      _AttachedConductorHandles = new List<string>();
      _AttachedHeatLoadHandles = new List<string>();
      _AttachedTieHandles = new List<string>();
      _AttachedPipeHandles = new List<string>();
      _AttachedCompartmentHandles = new List<string>();
    }

    /// <summary>
    /// Explicit ITdDerived implementations that return fixed values; they can only be reached
    /// through an ITdDerived reference.
    /// </summary>
    double ITdDerived.TdVersion
    {
      get { return 5.5e+22; }
    }

    string ITdDerived.TdSourcePathname
    {
      get { return "src\\Gui\\NodeProps.cpp"; }
    }

    string ITdDerived.TdClassName
    {
      get { return null; }
    }

    /// <summary>
    /// The keys are copied into a new list first, because removing from a Dictionary while
    /// enumerating its live Keys collection throws InvalidOperationException. For example, {"BASE":
    /// BOTH, "X": NOTINCONFIG} leaves only "BASE". An empty dictionary is left untouched, and
    /// repeated calls change nothing further.
    /// </summary>
    public void CheckData()
    {
      foreach (string name in new List<string>(AnalysisGroups.Keys))
      {
        if (AnalysisGroups[name].ActiveSides == Active.NOTINCONFIG)
        {
          AnalysisGroups.Remove(name);
        }
      }
    }
  }
}
