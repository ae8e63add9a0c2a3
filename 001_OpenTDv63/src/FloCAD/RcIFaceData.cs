/*
 * Holds the serializable settings record for an IFace: enable flag, comment, fluid submodel, two
 * tank connections, an interface type and numeric parameters, most paired with an ExpressionData
 * member. IFace.CreateIn creates the entity from AttachedTankA and AttachedTankB only. The type
 * and all other values reach the model when Update sends this record through SetRcIFace and copies
 * the returned record back. The constructor supplies defaults, which DataContractSerializer skips
 * when it rebuilds an instance.
 */
using OpenTDv63.Dimension;
using System.Runtime.Serialization;

namespace OpenTDv63.FloCAD
{
    [DataContract]
    [KnownType(typeof(IFace))]
    public class RcIFaceData : TdDbEntityData, ITdDerived
    {
        public RcIFaceData()
        {
            Enabled = 1;
            EnabledExp = new ExpressionData();
            Comment = string.Empty;
            // As in RcFTieData, the empty string becomes a FluidSubmodelData whose constructor
            // seeds one entry in each fluid list.
            Submodel = string.Empty;
            // These two connections are the only values IFace.CreateIn passes to td.CreateIFace.
            AttachedTankA = new Connection();
            AttachedTankB = new Connection();

            Id = 0;
            // A new record starts as FLAT, value 1, not the zero member NULLIFACE; a deserialized
            // record lacking IFaceType would be NULLIFACE, because the constructor is not run.
            IFaceType = IFaceTypes.FLAT;
            UserOverride = false;
            Dupa = 1;
            DupaExp = new ExpressionData();
            Dupb = 1;
            DupbExp = new ExpressionData();
            Ema = 0d;
            EmaExp = new ExpressionData();
            Vlo = 0d;
            VloExp = new ExpressionData();
            // No working-units switch surrounds these dimensional defaults, unlike Pl and Tl in
            // RcCappmpData, so the nonzero 1E30 values for Vhi, Rcap and Rbp are assigned while
            // whatever working units the caller set remain active.
            Vhi = 1E30;
            VhiExp = new ExpressionData();
            Dpab = 0d;
            DpabExp = new ExpressionData();
            Dpdv = 0d;
            DpdvExp = new ExpressionData();
            Vzro = 0;
            VzroExp = new ExpressionData();
            Vsub = 0;
            VsubExp = new ExpressionData();
            Rcap = 1E30;
            RcapExp = new ExpressionData();
            Rbp = 1E30;
            RbpExp = new ExpressionData();
            // Xil and Xih get the same 0.95 and 0.99 defaults as Xvl and Xvh in RcCappmpData.
            Xil = 0.95;
            XilExp = new ExpressionData();
            Xih = 0.99;
            XihExp = new ExpressionData();
            Fpv = 0d;
            FpvExp = new ExpressionData();
            Pa = 1;
            PaExp = new ExpressionData();
            Pb = -1;
            PbExp = new ExpressionData();
            Va = 0d;
            VaExp = new ExpressionData();
            Vb = 0d;
            VbExp = new ExpressionData();
            // Icap and Vapor are plain ints without an ExpressionData partner.
            Icap = 0;
            Vapor = 1;
            TCode = new NetworkLogicData();
        }

        /// <summary>
        /// Explicit ITdDerived members: version 5.0 and the source path are visible only through
        /// that interface.
        /// </summary>
        double ITdDerived.TdVersion { get { return 5.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcIFace.cpp"; } }

        [DataMember]
        public int Enabled { get; set; }

        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public FluidSubmodelData Submodel { get; set; }

        [DataMember]
        public Connection AttachedTankA { get; set; }

        [DataMember]
        public Connection AttachedTankB { get; set; }

        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Values run from NULLIFACE = 0 through FLAT = 1, OFFSET = 2, SPRING = 3 and SPHERE = 4 to
        /// WICK = 5; adding a member anywhere but the end shifts the later numbers.
        /// </summary>
        public enum IFaceTypes
        {
            NULLIFACE = 0,
            FLAT,
            OFFSET,
            SPRING,
            SPHERE,
            WICK
        }

        [DataMember]
        public IFaceTypes IFaceType { get; set; }

        [DataMember]
        public bool UserOverride { get; set; }

        [DataMember]
        public double Dupa { get; set; }

        [DataMember]
        public ExpressionData DupaExp { get; set; }

        [DataMember]
        public double Dupb { get; set; }

        [DataMember]
        public ExpressionData DupbExp { get; set; }

        [DataMember]
        public Dimensional<Inertial> Ema { get; set; }

        [DataMember]
        public ExpressionData EmaExp { get; set; }

        [DataMember]
        public Dimensional<Volume> Vlo { get; set; }

        [DataMember]
        public ExpressionData VloExp { get; set; }

        [DataMember]
        public Dimensional<Volume> Vhi { get; set; }

        [DataMember]
        public ExpressionData VhiExp { get; set; }

        [DataMember]
        public Dimensional<Pressure> Dpab { get; set; }

        [DataMember]
        public ExpressionData DpabExp { get; set; }

        [DataMember]
        public Dimensional<PressurePerVolume> Dpdv { get; set; }

        [DataMember]
        public ExpressionData DpdvExp { get; set; }

        [DataMember]
        public Dimensional<Volume> Vzro { get; set; }

        [DataMember]
        public ExpressionData VzroExp { get; set; }

        [DataMember]
        public Dimensional<Volume> Vsub { get; set; }

        [DataMember]
        public ExpressionData VsubExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Rcap { get; set; }

        [DataMember]
        public ExpressionData RcapExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Rbp { get; set; }

        [DataMember]
        public ExpressionData RbpExp { get; set; }

        [DataMember]
        public double Xil { get; set; }

        [DataMember]
        public ExpressionData XilExp { get; set; }

        [DataMember]
        public double Xih { get; set; }

        [DataMember]
        public ExpressionData XihExp { get; set; }

        [DataMember]
        public Dimensional<Pressure> Fpv { get; set; }

        [DataMember]
        public ExpressionData FpvExp { get; set; }

        [DataMember]
        public double Pa { get; set; }

        [DataMember]
        public ExpressionData PaExp { get; set; }

        [DataMember]
        public double Pb { get; set; }

        [DataMember]
        public ExpressionData PbExp { get; set; }

        [DataMember]
        public Dimensional<PressurePerVolume> Va { get; set; }

        [DataMember]
        public ExpressionData VaExp { get; set; }

        [DataMember]
        public Dimensional<PressurePerVolume> Vb { get; set; }

        [DataMember]
        public ExpressionData VbExp { get; set; }

        [DataMember]
        public int Icap { get; set; }

        [DataMember]
        public int Vapor { get; set; }
        
        [DataMember]
        public NetworkLogicData TCode { get; set; }

        /// <summary>
        /// Labels the interface by fluid submodel, Id and Comment through the inherited overload.
        /// </summary>
        public override string ToString()
        {
            return ToString(Submodel, Id, Comment);
        }
    }
}
