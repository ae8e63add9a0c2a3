/*
 * Captures an ogive surface as serializable data: a large and a small radius, sweep angles and a
 * height range from HMin to HMax, each with an expression object. Ogive connects this data to a
 * Thermal Desktop drawing. A write validates, sends the object through TdProxy and copies the
 * returned object back. A read fetches the host's copy by Handle. CreateIn runs the steps in a
 * fixed order so that Update has a handle and proxy to use.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Lets the serializer recognize Ogive where RcOgiveData is declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Ogive))]
    public class RcOgiveData : RcConicData, ITdDerived
    {
        public RcOgiveData()
            : base()
        {
            // With SI active, the radii default to 2 and 1, the sweep to 0–360 and the height
            // range to 0–1. The caller's units are restored afterwards.
            Units.SaveWorkingUnitsAndSetToSI();
            LargeRadius = 2.0;
            SmallRadius = 1.0;
            StartAngle = 0;
            EndAngle = 360;
            HMin = 0.0;
            HMax = 1.0;
            Units.RestoreWorkingUnits();

            LargeRadiusExp = new ExpressionData();
            SmallRadiusExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
            HMinExp = new ExpressionData();
            HMaxExp = new ExpressionData();
        }

        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcOgive.cpp"; }
        }

        #region Variables
        [DataMember]
        public Dimensional<ModelLength> LargeRadius { get; set; }
        [DataMember]
        public Dimensional<ModelLength> SmallRadius { get; set; }
        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public Dimensional<ModelLength> HMin { get; set; }
        [DataMember]
        public Dimensional<ModelLength> HMax { get; set; }
        [DataMember]
        public ExpressionData LargeRadiusExp { get; set; }
        [DataMember]
        public ExpressionData SmallRadiusExp { get; set; }
        [DataMember]
        public ExpressionData StartAngleExp { get; set; }
        [DataMember]
        public ExpressionData EndAngleExp { get; set; }
        [DataMember]
        public ExpressionData HMinExp { get; set; }
        [DataMember]
        public ExpressionData HMaxExp { get; set; }
        #endregion
    }

    [DataContract]
    public class Ogive : RcOgiveData
    {
        #region Methods
        public override void Update()
        {
            CheckData();
            // CheckData guards the write; the host's reply then overwrites the local fields.
            ObjectMapper.CopyProperties(TdProxy.SetRcOgive(this), (RcOgiveData)this);
        }

        public override void UpdateFromTD()
        {
            // No validation is needed when pulling; the host's values replace the local ones.
            ObjectMapper.CopyProperties(TdProxy.GetRcOgive(Handle, false), (RcOgiveData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();

            var newEntity = td.CreateOgive();
            Handle = newEntity.Handle;
            // Handle and proxy are set before Update, because Update depends on both.
            setTdProxy(td.TdProxy);

            Update();
        }
        #endregion
    }
}
