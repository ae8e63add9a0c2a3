/*
 * Defines an offset paraboloid as serializable data: the paraboloid's height and radius plus an
 * ellipse given by its origin along X and two semi-axes. Each size has an expression object, and
 * there are no sweep angles. OffsetParaboloid links the data to Thermal Desktop. Update validates,
 * writes through TdProxy and copies the reply back. UpdateFromTD pulls the host's copy by Handle.
 * CreateIn validates, creates the entity, stores its handle and proxy, then calls Update.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Allows OffsetParaboloid instances to be serialized through this data type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(OffsetParaboloid))]
    public class RcOffsetParaboloidData : RcConicData, ITdDerived
    {
        public RcOffsetParaboloidData()
            : base()
        {
            // Under SI, the height is 2 and the radius 1, and the ellipse sits 0.5 along X with
            // both semi-axes 0.5. Equal semi-axes make the default outline circular.
            Units.SaveWorkingUnitsAndSetToSI();
            ParaboloidHeight = 2.0;
            ParaboloidRadius = 1.0;
            EllipseOriginAlongX = 0.5;
            EllipseSemiMajorAxis = 0.5;
            EllipseSemiMinorAxis = 0.5;
            Units.RestoreWorkingUnits();

            // Expression objects are created empty, one per dimensional field.
            ParaboloidHeightExp = new ExpressionData();
            ParaboloidRadiusExp = new ExpressionData();
            EllipseOriginAlongXExp = new ExpressionData();
            EllipseSemiMajorAxisExp = new ExpressionData();
            EllipseSemiMinorAxisExp = new ExpressionData();
        }

        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcOffsetParaboloid.cpp"; }
        }

        #region Variables
        [DataMember]
        public Dimensional<ModelLength> ParaboloidHeight { get; set; }
        [DataMember]
        public Dimensional<ModelLength> ParaboloidRadius { get; set; }
        [DataMember]
        public Dimensional<ModelLength> EllipseOriginAlongX { get; set; }
        [DataMember]
        public Dimensional<ModelLength> EllipseSemiMajorAxis { get; set; }
        [DataMember]
        public Dimensional<ModelLength> EllipseSemiMinorAxis { get; set; }
        [DataMember]
        public ExpressionData ParaboloidHeightExp { get; set; }
        [DataMember]
        public ExpressionData ParaboloidRadiusExp { get; set; }
        [DataMember]
        public ExpressionData EllipseOriginAlongXExp { get; set; }
        [DataMember]
        public ExpressionData EllipseSemiMajorAxisExp { get; set; }
        [DataMember]
        public ExpressionData EllipseSemiMinorAxisExp { get; set; }
        #endregion
    }

    [DataContract]
    public class OffsetParaboloid : RcOffsetParaboloidData
    {
        #region Methods
        public override void Update()
        {
            CheckData();
            // The host's returned object replaces the local data, so values the host normalizes
            // are not lost.
            ObjectMapper.CopyProperties(TdProxy.SetRcOffsetParaboloid(this), (RcOffsetParaboloidData)this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetRcOffsetParaboloid(Handle, false), (RcOffsetParaboloidData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Validated here and again inside Update below.
            CheckData();

            var newEntity = td.CreateOffsetParaboloid();
            Handle = newEntity.Handle;
            // The proxy must be attached before Update, which calls through it.
            setTdProxy(td.TdProxy);

            Update();
        }
        #endregion
    }
}
