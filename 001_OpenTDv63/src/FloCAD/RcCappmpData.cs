/*
 * Holds the full settings record for a Cappmp entity so it can be serialized and exchanged with
 * the proxy: two connections, an optional node handle, network logic, ids and many numeric
 * parameters, most paired with an ExpressionData member. The constructor assigns defaults and
 * switches to SI units while it sets the pressure and temperature defaults. Cappmp derives from
 * this record and uses From, To and NodeHandle to create the entity. It then sends the whole
 * record through SetRcCappmp and copies back what returns. ToString labels the entity by submodel,
 * CappmpId and comment.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;

namespace OpenTDv63.FloCAD
{
    /// <summary>
    /// KnownType lets DataContractSerializer accept a Cappmp instance where this type is declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Cappmp))]
    public class RcCappmpData : TdDbEntityData, ITdDerived
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor when deserializing, so members
        /// absent from the data keep CLR defaults such as 0, null or false instead of the values
        /// set here.
        /// </summary>
        public RcCappmpData()
        {
            From = new Connection();
            To = new Connection();
            NodeHandle = string.Empty;
            TCode = new NetworkLogicData();
            Comment = string.Empty;
            // Submodel is a SubmodelNameData; the empty string reaches it through that type's
            // conversion from string.
            Submodel = string.Empty;

            // CreateIn never assigns these ids; after Update they hold whatever SetRcCappmp
            // returned.
            CappmpId = 0;
            JuncId = 0;
            Path1Id = 0;
            Path2Id = 0;
            TieId = 0;
            Rc = 0;
            RcExp = new ExpressionData();
            // Cfc, Ql, Fr, Ua and Af get zero defaults outside the SI block below; a nonzero
            // default for one of them would need the same wrapping as Pl and Tl to mean a fixed
            // quantity.
            Cfc = 0;
            CfcExp = new ExpressionData();
            Xvh = 0.99;
            XvhExp = new ExpressionData();
            Xvl = 0.95;
            XvlExp = new ExpressionData();

            // Working units are switched to SI for these two assignments and restored afterward,
            // so 101325 and 293.15 are taken as pascals and kelvins whatever units the caller had
            // active.
            Units.SaveWorkingUnitsAndSetToSI();
            Pl = 101325;
            Tl = 293.15;
            Units.RestoreWorkingUnits();

            PlExp = new ExpressionData();
            TlExp = new ExpressionData();
            Xl = 0;
            XlExp = new ExpressionData();
            Al = 0;
            AlExp = new ExpressionData();
            Ql = 0;
            QlExp = new ExpressionData();
            Fr = 0;
            FrExp = new ExpressionData();
            Dupi = 1;
            DupiExp = new ExpressionData();
            Dupj = 1;
            DupjExp = new ExpressionData();
            Mch = -2;
            Enabled = 1;
            EnabledExp = new ExpressionData();
            Dupn = 1;
            DupnExp = new ExpressionData();
            Dupl = 1;
            DuplExp = new ExpressionData();
            Ua = 0;
            UaExp = new ExpressionData();
            Af = 0;
            AfExp = new ExpressionData();
            Afth = 0;
            AfthExp = new ExpressionData();
            Hch = 0.02;
            HchExp = new ExpressionData();
            Vapor = 1;
            MakeTie = 0;
            // UserList starts as an empty list rather than null, so items can be added to a new
            // record directly.
            UserList = new List<string>();
            UseAl = 1;
        }

        /// <summary>
        /// Implemented explicitly, so these fixed values are reachable only through an ITdDerived
        /// reference.
        /// </summary>
        double ITdDerived.TdVersion { get { return 2.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcCappmp.cpp"; } }

        /// <summary>
        /// From and To are the values Cappmp.CreateIn passes to td.CreateCappmp; each starts as a
        /// new Connection.
        /// </summary>
        [DataMember]
        public Connection From { get; set; }

        [DataMember]
        public Connection To { get; set; }

        /// <summary>
        /// Null, empty or whitespace all mean no node: CreateIn then passes null to CreateCappmp.
        /// </summary>
        [DataMember]
        public string NodeHandle { get; set; }

        [DataMember]
        public NetworkLogicData TCode { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public SubmodelNameData Submodel { get; set; }

        [DataMember]
        public int CappmpId { get; set; }

        [DataMember]
        public int JuncId { get; set; }

        [DataMember]
        public int Path1Id { get; set; }

        [DataMember]
        public int Path2Id { get; set; }

        [DataMember]
        public int TieId { get; set; }

        [DataMember]
        public double Rc { get; set; }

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

        [DataMember]
        public Dimensional<Pressure> Pl { get; set; }

        [DataMember]
        public ExpressionData PlExp { get; set; }

        [DataMember]
        public Dimensional<Temp> Tl { get; set; }

        [DataMember]
        public ExpressionData TlExp { get; set; }

        [DataMember]
        public double Xl { get; set; }

        [DataMember]
        public ExpressionData XlExp { get; set; }

        [DataMember]
        public double Al { get; set; }

        [DataMember]
        public ExpressionData AlExp { get; set; }

        [DataMember]
        public Dimensional<HeatRate> Ql { get; set; }

        [DataMember]
        public ExpressionData QlExp { get; set; }

        [DataMember]
        public Dimensional<MassFlowRate> Fr { get; set; }

        [DataMember]
        public ExpressionData FrExp { get; set; }

        [DataMember]
        public double Dupi { get; set; }

        [DataMember]
        public ExpressionData DupiExp { get; set; }

        [DataMember]
        public double Dupj { get; set; }

        [DataMember]
        public ExpressionData DupjExp { get; set; }

        [DataMember]
        public int Mch { get; set; }

        [DataMember]
        public int Enabled { get; set; }

        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        [DataMember]
        public double Dupn { get; set; }

        [DataMember]
        public ExpressionData DupnExp { get; set; }

        [DataMember]
        public double Dupl { get; set; }

        [DataMember]
        public ExpressionData DuplExp { get; set; }

        [DataMember]
        public Dimensional<Conductance> Ua { get; set; }

        [DataMember]
        public ExpressionData UaExp { get; set; }

        [DataMember]
        public DimensionalIfPositive<Area> Af { get; set; }

        [DataMember]
        public ExpressionData AfExp { get; set; }

        [DataMember]
        public double Afth { get; set; }

        [DataMember]
        public ExpressionData AfthExp { get; set; }

        [DataMember]
        public double Hch { get; set; }

        [DataMember]
        public ExpressionData HchExp { get; set; }

        [DataMember]
        public int Vapor { get; set; }

        [DataMember]
        public int MakeTie { get; set; }

        [DataMember]
        public List<string> UserList { get; set; }

        [DataMember]
        public int UseAl { get; set; }

        /// <summary>
        /// PlBang is the only property declared here that the constructor leaves unset, so a new
        /// record has it false.
        /// </summary>
        [DataMember]
        public bool PlBang { get; set; }

        /// <summary>
        /// Delegates to the inherited three-argument ToString with Submodel, CappmpId and Comment.
        /// </summary>
        public override string ToString()
        {
            return ToString(Submodel, CappmpId, Comment);
        }
    }
}
