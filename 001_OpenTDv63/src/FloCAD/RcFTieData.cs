/*
 * Holds the serializable settings record for an FTie: enable flag, comment, fluid submodel, three
 * connections, a tie type, twin data and numeric parameters paired with ExpressionData members.
 * FTie.CreateIn creates the entity from AttachedLumpC, AttachedLumpD, AttachedPath and FTieType,
 * then exchanges this whole record with the proxy through SetRcFTie.
 */
using OpenTDv63.Dimension;
using System.Runtime.Serialization;

namespace OpenTDv63.FloCAD
{
    [DataContract]
    [KnownType(typeof(FTie))]
    public class RcFTieData : TdDbEntityData, ITdDerived
    {
        public RcFTieData()
        {
            Enabled = 1;
            EnabledExp = new ExpressionData();
            Comment = string.Empty;
            // string.Empty converts through FluidSubmodelData's implicit operator, whose
            // constructor seeds FluidIds, FluidLetters and FluidFilenames with one entry each, so
            // the default submodel's fluid lists are not empty.
            Submodel = string.Empty;
            AttachedLumpC = new Connection();
            AttachedLumpD = new Connection();
            AttachedPath = new Connection();

            Id = 0;
            FTieType = FTieTypes.USERFTIE;
            UserOverride = false;
            Twinned = false;
            TwinId = 0;
            Gf = 0d;
            GfExp = new ExpressionData();
            Qf = 0d;
            QfExp = new ExpressionData();
            Dupc = 1;
            DupcExp = new ExpressionData();
            Dupd = 1;
            DupdExp = new ExpressionData();
            TCode = new NetworkLogicData();
        }

        /// <summary>
        /// Fixed values exposed only through an ITdDerived reference.
        /// </summary>
        double ITdDerived.TdVersion { get { return 5.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcFTie.cpp"; } }

        [DataMember]
        public int Enabled { get; set; }

        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// Typed as FluidSubmodelData, unlike the SubmodelNameData used by RcCappmpData.
        /// </summary>
        [DataMember]
        public FluidSubmodelData Submodel { get; set; }

        [DataMember]
        public Connection AttachedLumpC { get; set; }

        [DataMember]
        public Connection AttachedLumpD { get; set; }

        [DataMember]
        public Connection AttachedPath { get; set; }

        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// USERFTIE is 0, and CONSTQ and AXIAL take 1 and 2 implicitly, so inserting or reordering
        /// members changes the integer behind each name.
        /// </summary>
        public enum FTieTypes
        {
            USERFTIE = 0,
            CONSTQ,
            AXIAL
        }

        [DataMember]
        public FTieTypes FTieType { get; set; }

        [DataMember]
        public bool UserOverride { get; set; }

        [DataMember]
        public bool Twinned { get; set; }

        [DataMember]
        public int TwinId { get; set; }

        [DataMember]
        public Dimensional<Conductance> Gf { get; set; }

        [DataMember]
        public ExpressionData GfExp { get; set; }

        [DataMember]
        public Dimensional<HeatRate> Qf { get; set; }

        [DataMember]
        public ExpressionData QfExp { get; set; }

        [DataMember]
        public double Dupc { get; set; }

        [DataMember]
        public ExpressionData DupcExp { get; set; }

        [DataMember]
        public double Dupd { get; set; }

        [DataMember]
        public ExpressionData DupdExp { get; set; }

        [DataMember]
        public NetworkLogicData TCode { get; set; }

        /// <summary>
        /// Delegates to the inherited overload with the fluid submodel, Id and Comment.
        /// </summary>
        public override string ToString()
        {
            return ToString(Submodel, Id, Comment);
        }
    }
}
