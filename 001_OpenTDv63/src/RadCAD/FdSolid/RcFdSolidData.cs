/*
 * Holds the serializable settings shared by the solid shapes: material, node numbering and
 * breakdown, density and conductivity multipliers, analysis groups, and a set of parallel per-face
 * lists for optics, contact and insulation. The constructor gives every per-face list six default
 * entries, so index i in one list lines up with index i in every other. The shape subclasses add
 * their geometry and call CheckData before sending data out, which removes analysis groups that
 * name no faces. ToString builds a short label from the type name, handle and comment.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FdSolid
{
    /// <summary>
    /// Only members marked [DataMember] take part in data-contract serialization; the explicit
    /// ITdDerived members below do not.
    /// </summary>
    [DataContract]
    public class RcFdSolidData
        : TdDbEntityData, ITdDerived
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Defaults are set in a fixed order: scalar settings and empty lists first, then the loop
        /// that gives each per-face list its six entries. ThermoMaterial, CondSubmodel and
        /// ShowArrow are each assigned twice; the later values ("DEFAULT", "MAIN" and 0) are the
        /// ones that remain.
        /// </summary>
        public RcFdSolidData()
        {
            ThermoMaterial = string.Empty;
            IdType = RcEntityData.IdType.SEQUENTIAL_NODE_LIST;
            StartSubmodel = (SubmodelNameData)"MAIN";
            StartId = 1;
            NodeNames = new List<string>();
            CondSubmodel = (SubmodelNameData)string.Empty;
            // Starts with one group named BASE whose face list is empty. CheckData removes any
            // group whose faces sum to zero, so this default group is dropped unless faces are
            // added to it first.
            AnalysisGroups = new Dictionary<string, AnalysisGroupSolidInfo>
            {
                { "BASE", new AnalysisGroupSolidInfo("BASE", Active.OUTSIDE, new List<int>()) }
            };
            ShowArrow = 0;
            Comment = string.Empty;
            LocalTrans = new Transformation();
            BaseTrans = new Matrix3d();
            ThermoMaterial = "DEFAULT";
            CondSubmodel = (SubmodelNameData)"MAIN";
            NodeType = NodePositionsType.CENTERED;
            OutputNodesAsArithmetic = 0;
            BreakdownU = new NodeBreakdownData();
            BreakdownV = new NodeBreakdownData();
            BreakdownW = new NodeBreakdownData();
            ShowArrow = 0;
            DensityMult = 1.0;
            KuMult = 1.0;
            KvMult = 1.0;
            KwMult = 1.0;
            DensityMultExp = new ExpressionData();
            KuMultExp = new ExpressionData();
            KvMultExp = new ExpressionData();
            KwMultExp = new ExpressionData();
            GenerateCondCap = 1;
            GenerateCondCapExp = new ExpressionData();
            OutsideOpticalProperties = new List<string>();
            InsideOpticalProperties = new List<string>();
            OutsideFmcOpticalProperties = new List<string>();
            InsideFmcOpticalProperties = new List<string>();
            UseFaceContact = new List<int>();
            FaceContactValue = new DimensionalList<CondPerArea>();
            FaceContactExp = new List<ExpressionData>();
            AreaContactAbsolute = new List<int>();
            UseFaceMli = new List<int>();
            UseFaceMliExp = new List<ExpressionData>();
            MliMaterial = new List<string>();
            MliThickness = new DimensionalList<ModelLength>();
            MliThicknessExp = new List<ExpressionData>();
            MliOffset = new List<int>();
            MliNodeType = new List<MliNodeTypes>();
            MliInitialTemp = new DimensionalList<Temp>();
            MliInitialTempExp = new List<ExpressionData>();
            MliNodeLayers = new List<int>();
            MliOverrides = new List<List<string>>();
            OpticOverride = new List<Dictionary<string, string>>();
            MliMaterialStackNameArray = new List<string>();
            UseMliMaterialStack = new List<int>();
            MliSubmodelNames = new List<string>();
            MliInsulationNodeSubmodelIdOption = new List<InsulationNodeSubmodelIdOptions>();

            // Six passes, one per face, so each per-face list ends with exactly six entries and
            // the same index selects the same face in every list.
            for (int face = 0; face < 6; face++)
            {
                OutsideOpticalProperties.Add("DEFAULT");
                InsideOpticalProperties.Add("DEFAULT");
                OutsideFmcOpticalProperties.Add("DEFAULT");
                InsideFmcOpticalProperties.Add("DEFAULT");
                UseFaceContact.Add(0);
                FaceContactValue.Add(0.0);
                FaceContactExp.Add(new ExpressionData());
                AreaContactAbsolute.Add(0);
                UseFaceMli.Add(0);
                UseFaceMliExp.Add(new ExpressionData());
                MliMaterial.Add("DEFAULT");
                MliThickness.Add(0.0);
                MliThicknessExp.Add(new ExpressionData());
                MliOffset.Add(10000);
                MliNodeType.Add(MliNodeTypes.DIFFUSION);
                // The temperature literal is added while working units are switched to SI, so
                // 293.15 is taken as kelvin and not in the caller's temperature unit. The restore
                // straight after brings the caller's units back for the rest of the loop.
                Units.SaveWorkingUnitsAndSetToSI();
                MliInitialTemp.Add(293.15);
                Units.RestoreWorkingUnits();
                MliInitialTempExp.Add(new ExpressionData());
                MliNodeLayers.Add(1);
                // Each face gets its own new list and dictionary, so changing one face's overrides
                // does not change another face's.
                MliOverrides.Add(new List<string>());
                OpticOverride.Add(new Dictionary<string, string>());
                MliMaterialStackNameArray.Add("DEFAULT");
                UseMliMaterialStack.Add(0);
                MliSubmodelNames.Add("MAIN");
                MliInsulationNodeSubmodelIdOption.Add(InsulationNodeSubmodelIdOptions.ID_OFFSET_ONLY);
            }

            AttachedNodeHandles = new List<string>();
        }
        #endregion

        /// <summary>
        /// These are explicit interface members, so they can be reached only through an ITdDerived
        /// reference. The shape subclasses implement ITdDerived again, so for them their own values
        /// are returned instead of these.
        /// </summary>
        double ITdDerived.TdVersion { get { return 22; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcFdSolid.cpp"; } }

        #region RCFDSOLID PROPERTIES
        /// <summary>
        /// Keyed by group name, as in the BASE default, whose key and stored name are the same.
        /// </summary>
        [DataMember]
        public Dictionary<string, AnalysisGroupSolidInfo> AnalysisGroups { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public Transformation LocalTrans { get; set; }
        [DataMember]
        public Matrix3d BaseTrans { get; set; }
        [DataMember]
        public string ThermoMaterial { get; set; }
        [DataMember]
        public RcEntityData.IdType IdType { get; set; }
        [DataMember]
        public SubmodelNameData StartSubmodel { get; set; }
        [DataMember]
        public int StartId { get; set; }
        [DataMember]
        public List<string> NodeNames { get; set; }
        [DataMember]
        public SubmodelNameData CondSubmodel { get; set; }
        [DataMember]
        public NodePositionsType NodeType { get; set; }
        [DataMember]
        public int OutputNodesAsArithmetic { get; set; }
        [DataMember]
        public NodeBreakdownData BreakdownU { get; set; }
        [DataMember]
        public NodeBreakdownData BreakdownV { get; set; }
        [DataMember]
        public NodeBreakdownData BreakdownW { get; set; }
        /// <summary>
        /// This list and the other per-face lists hold one entry per face, six after construction,
        /// in the same face order.
        /// </summary>
        [DataMember]
        public List<string> OutsideOpticalProperties { get; set; }
        [DataMember]
        public List<string> InsideOpticalProperties { get; set; }
        [DataMember]
        public List<string> OutsideFmcOpticalProperties { get; set; }
        [DataMember]
        public List<string> InsideFmcOpticalProperties { get; set; }
        [DataMember]
        public int ShowArrow { get; set; }
        [DataMember]
        public List<int> UseFaceContact { get; set; }
        /// <summary>
        /// Value lists like this one are paired with a list of the same name ending in Exp that
        /// holds one ExpressionData per face.
        /// </summary>
        [DataMember]
        public DimensionalList<CondPerArea> FaceContactValue { get; set; }
        [DataMember]
        public List<ExpressionData> FaceContactExp { get; set; }
        [DataMember]
        public List<int> AreaContactAbsolute { get; set; }
        /// <summary>
        /// The multipliers default to 1.0, and each has a matching Exp expression that starts out
        /// empty.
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
        public List<int> UseFaceMli { get; set; }
        [DataMember]
        public List<ExpressionData> UseFaceMliExp { get; set; }
        [DataMember]
        public List<string> MliMaterial { get; set; }
        [DataMember]
        public DimensionalList<ModelLength> MliThickness { get; set; }
        [DataMember]
        public List<ExpressionData> MliThicknessExp { get; set; }
        [DataMember]
        public List<int> MliOffset { get; set; }
        [DataMember]
        public List<MliNodeTypes> MliNodeType { get; set; }
        [DataMember]
        public DimensionalList<Temp> MliInitialTemp { get; set; }
        [DataMember]
        public List<ExpressionData> MliInitialTempExp { get; set; }
        [DataMember]
        public List<int> MliNodeLayers { get; set; }
        [DataMember]
        public List<List<string>> MliOverrides { get; set; }
        [DataMember]
        public List<Dictionary<string, string>> OpticOverride { get; set; }
        [DataMember]
        public int GenerateCondCap { get; set; }
        [DataMember]
        public ExpressionData GenerateCondCapExp { get; set; }
        [DataMember]
        public List<string> MliMaterialStackNameArray { get; set; }
        [DataMember]
        public List<int> UseMliMaterialStack { get; set; }
        [DataMember]
        public List<string> MliSubmodelNames { get; set; }
        [DataMember]
        public List<InsulationNodeSubmodelIdOptions> MliInsulationNodeSubmodelIdOption { get; set; }
        [DataMember]
        public List<string> AttachedNodeHandles { get; set; }
        #endregion

        #region RCFDSOLID METHODS
        /// <summary>
        /// Removes analysis groups marked NOTINCONFIG, and also groups whose Faces entries sum to
        /// zero; a null or empty Faces list counts as zero. For example, Faces {0,0,1} sums to 1
        /// and the group is kept, while {0,0,0} sums to 0 and the group is removed.
        /// </summary>
        public void CheckData()
        {
            // Loops over a copy of the keys because removing entries while enumerating the
            // dictionary's own Keys collection would throw InvalidOperationException.
            foreach (string groupName in new List<string>(AnalysisGroups.Keys))
            {
                int faceSum = 0;
                if (AnalysisGroups[groupName].Faces != null)
                    foreach (int face in AnalysisGroups[groupName].Faces)
                        faceSum += face;

                if (AnalysisGroups[groupName].ActiveSides == Active.NOTINCONFIG || faceSum == 0)
                    AnalysisGroups.Remove(groupName);
            }
        }

        /// <summary>
        /// Joins the type name, then "::" and the handle, then the comment in quotes, leaving out
        /// any part that is null or whitespace. For example, TypeName "SolidCone", Handle "2F" and
        /// Comment "top" give SolidCone::2F "top"; with no comment the result is just
        /// SolidCone::2F.
        /// </summary>
        public override string ToString()
        {
            string typeName = !string.IsNullOrWhiteSpace(TypeName) ? TypeName : string.Empty;
            string handle = !string.IsNullOrWhiteSpace(Handle) ? "::" + Handle : string.Empty;
            string comment = !string.IsNullOrWhiteSpace(Comment) ? " \"" + Comment + "\"" : string.Empty;
            return string.Format("{0}{1}{2}", typeName, handle, comment);
        }
        #endregion

        #region ENUMS
        /// <summary>
        /// Tells which sides of an analysis group's faces are active. NOTINCONFIG is the value
        /// CheckData uses to drop a group.
        /// </summary>
        public enum Active
        {
            OUTSIDE = 0,
            INSIDE = 1,
            BOTH = 2,
            NONE = 3,
            NOTINCONFIG = 4,
        }

        public enum MliNodeTypes
        {
            DIFFUSION = 0,
            ARITHMETIC = 1,
        }

        public enum NodePositionsType
        {
            CENTERED = 0,
            EDGE = 1,
        }
        #endregion
    }
}
