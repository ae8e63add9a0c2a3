/*
 * Represents an elliptic cone surface as serializable data: height, base and top semi-major axes,
 * an aspect ratio and sweep angles, each with an expression object. EllipticCone moves that data
 * into and out of Thermal Desktop through TdProxy. Every write first runs CheckData and then
 * copies the host's returned object back. A read by Handle overwrites the local fields. CreateIn
 * must set Handle and the proxy before its closing Update, because Update sends everything through
 * that proxy.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    [KnownType(typeof(EllipticCone))]
    public class RcEllipticConeData : RcConicData, ITdDerived
    {
        public RcEllipticConeData()
            : base()
        {
            Units.SaveWorkingUnitsAndSetToSI();
            Height = 1.0;
            // The defaults give a base semi-major axis of 0 against a top of 1 over a height of 1.
            BaseSemiMajorAxis = 0.0;
            TopSemiMajorAxis = 1.0;
            // AspectRatio is a plain double rather than Dimensional, so the SI switch has no
            // effect on it.
            AspectRatio = 2.0;
            StartAngle = 0;
            EndAngle = 360;
            Units.RestoreWorkingUnits();
            HeightExp = new ExpressionData();
            BaseSemiMajorAxisExp = new ExpressionData();
            TopSemiMajorAxisExp = new ExpressionData();
            AspectRatioExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
        }

        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcEllipticCone.cpp"; }
        }

        #region Variables
        [DataMember]
        public Dimensional<ModelLength> Height { get; set; }
        [DataMember]
        public Dimensional<ModelLength> BaseSemiMajorAxis { get; set; }
        [DataMember]
        public Dimensional<ModelLength> TopSemiMajorAxis { get; set; }
        /// <summary>
        /// The only field here that is stored without a unit.
        /// </summary>
        [DataMember]
        public double AspectRatio { get; set; }
        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public ExpressionData HeightExp { get; set; }
        [DataMember]
        public ExpressionData BaseSemiMajorAxisExp { get; set; }
        [DataMember]
        public ExpressionData TopSemiMajorAxisExp { get; set; }
        [DataMember]
        public ExpressionData AspectRatioExp { get; set; }
        [DataMember]
        public ExpressionData StartAngleExp { get; set; }
        [DataMember]
        public ExpressionData EndAngleExp { get; set; }
        #endregion
    }

    [DataContract]
    public class EllipticCone : RcEllipticConeData
    {
        #region Methods
        public override void Update()
        {
            CheckData();
            // Validation comes before the host call; the reply then replaces the local field
            // values.
            ObjectMapper.CopyProperties(TdProxy.SetRcEllipticCone(this), (RcEllipticConeData)this);
        }

        public override void UpdateFromTD()
        {
            // Read-only path, with no validation step.
            ObjectMapper.CopyProperties(TdProxy.GetRcEllipticCone(Handle, false), (RcEllipticConeData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();

            var newEntity = td.CreateEllipticCone();
            Handle = newEntity.Handle;
            // Update reaches the host through TdProxy, so the proxy must be attached before the
            // call below.
            setTdProxy(td.TdProxy);

            Update();
        }
        #endregion
    }
}
