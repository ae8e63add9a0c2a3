/*
 * Holds an ellipsoidal surface as serializable data: three radii, minimum and maximum heights and
 * sweep angles, each with a matching expression object. The Ellipsoid subclass ties that data to a
 * Thermal Desktop drawing. Writing runs CheckData, passes the object to the proxy and copies the
 * proxy's reply onto itself. Reading replaces the data fields with the host's copy, looked up by
 * Handle. Creation has to go in this order: validate, create the entity, take its handle, attach
 * the proxy, update.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Registers Ellipsoid so that a serialized instance of the subclass can round-trip through
    /// this data contract.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Ellipsoid))]
    public class RcEllipsoidData : RcConicData, ITdDerived
    {
        public RcEllipsoidData()
            : base()
        {
            // The SI switch brackets only the dimensional defaults. Radii are 2, 1 and 1 along X,
            // Y and Z, heights run from -1 to 1 and the sweep from 0 to 360.
            Units.SaveWorkingUnitsAndSetToSI();
            XRadius = 2.0;
            YRadius = 1.0;
            ZRadius = 1.0;
            MinHeight = -1.0;
            MaxHeight = 1.0;
            StartAngle = 0;
            EndAngle = 360;
            Units.RestoreWorkingUnits();
            XRadiusExp = new ExpressionData();
            YRadiusExp = new ExpressionData();
            ZRadiusExp = new ExpressionData();
            MinHeightExp = new ExpressionData();
            MaxHeightExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
        }

        /// <summary>
        /// Explicit interface members, reachable only through an ITdDerived reference.
        /// </summary>
        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcEllipsoid.cpp"; }
        }

        #region Variables
        [DataMember]
        public Dimensional<ModelLength> XRadius { get; set; }
        [DataMember]
        public Dimensional<ModelLength> YRadius { get; set; }
        [DataMember]
        public Dimensional<ModelLength> ZRadius { get; set; }
        [DataMember]
        public Dimensional<ModelLength> MinHeight { get; set; }
        [DataMember]
        public Dimensional<ModelLength> MaxHeight { get; set; }
        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public ExpressionData XRadiusExp { get; set; }
        [DataMember]
        public ExpressionData YRadiusExp { get; set; }
        [DataMember]
        public ExpressionData ZRadiusExp { get; set; }
        [DataMember]
        public ExpressionData MinHeightExp { get; set; }
        [DataMember]
        public ExpressionData MaxHeightExp { get; set; }
        [DataMember]
        public ExpressionData StartAngleExp { get; set; }
        [DataMember]
        public ExpressionData EndAngleExp { get; set; }
        #endregion
    }

    [DataContract]
    public class Ellipsoid : RcEllipsoidData
    {
        #region Methods
        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetRcEllipsoid(this), (RcEllipsoidData)this);
        }

        public override void UpdateFromTD()
        {
            // No CheckData here; the host's values are taken as they arrive.
            ObjectMapper.CopyProperties(TdProxy.GetRcEllipsoid(Handle, false), (RcEllipsoidData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Checked before any entity is made in the drawing; Update checks again before it
            // writes.
            CheckData();

            var newEntity = td.CreateEllipsoid();
            Handle = newEntity.Handle;
            setTdProxy(td.TdProxy);

            // Update needs the handle and proxy set just above.
            Update();
        }
        #endregion
    }
}
