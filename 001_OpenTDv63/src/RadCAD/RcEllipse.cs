/*
 * Describes an elliptical surface as serializable data and keeps it in step with a live Thermal
 * Desktop drawing. RcEllipseData holds the dimensional sizes and sweep angles, with one expression
 * object for each of them. Ellipse adds the round trip: CreateIn validates, makes the host entity,
 * records its handle and proxy, and then calls Update. Update validates again, sends the data and
 * copies the host's reply back. UpdateFromTD only reads, using the handle.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// KnownType lets the data contract serializer accept an Ellipse wherever this data type is
    /// declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Ellipse))]
    public class RcEllipseData : RcConicData, ITdDerived
    {
        public RcEllipseData()
            : base()
        {
            // Defaults are assigned while the working units are switched to SI and are restored
            // afterwards, so the literals are read in SI whatever units the caller had active.
            Units.SaveWorkingUnitsAndSetToSI();
            SemiMajorAxis = 2.0;
            SemiMinorAxis = 1.0;
            SemiMajorInnerRadius = 0.0;
            StartAngle = 0;
            EndAngle = 360;
            Units.RestoreWorkingUnits();

            // Each of the five dimensional values gets its own empty expression object, made after
            // the unit block.
            SemiMajorAxisExp = new ExpressionData();
            SemiMinorAxisExp = new ExpressionData();
            SemiMajorInnerRadiusExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
        }

        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcEllipse.cpp"; }
        }

        #region Variables
        [DataMember]
        public Dimensional<ModelLength> SemiMajorAxis { get; set; }
        [DataMember]
        public Dimensional<ModelLength> SemiMinorAxis { get; set; }
        [DataMember]
        public Dimensional<ModelLength> SemiMajorInnerRadius { get; set; }
        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public ExpressionData SemiMajorAxisExp { get; set; }
        [DataMember]
        public ExpressionData SemiMinorAxisExp { get; set; }
        [DataMember]
        public ExpressionData SemiMajorInnerRadiusExp { get; set; }
        [DataMember]
        public ExpressionData StartAngleExp { get; set; }
        [DataMember]
        public ExpressionData EndAngleExp { get; set; }
        #endregion
    }

    [DataContract]
    public class Ellipse : RcEllipseData
    {
        #region Methods
        public override void Update()
        {
            CheckData();
            // The host's returned copy overwrites the local values, so anything the host adjusts
            // shows up here.
            ObjectMapper.CopyProperties(TdProxy.SetRcEllipse(this), (RcEllipseData)this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetRcEllipse(Handle, false), (RcEllipseData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();

            var newEntity = td.CreateEllipse();
            Handle = newEntity.Handle;
            setTdProxy(td.TdProxy);

            // Handle and proxy must be set before this call because Update reaches the host
            // through TdProxy.
            Update();
        }
        #endregion
    }
}
