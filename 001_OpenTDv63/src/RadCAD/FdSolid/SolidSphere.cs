/*
 * Describes a solid sphere in the model, identified by Handle, with radius limits, two pairs of
 * angle limits and an ExpressionData beside each limit. Update runs CheckData, sends the object,
 * and copies back what the model returns. UpdateFromTD fetches the sphere by Handle. CreateIn
 * makes a new sphere, takes its handle and then pushes this object's values onto it.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD.FdSolid
{
    [DataContract(IsReference = false)]
    public class SolidSphere : RcFdSolidData, ITdDerived
    {
        public SolidSphere()
        {
            // The numbers below are assigned between the save and the restore, so they are read in
            // SI rather than in the caller's working units. RestoreWorkingUnits must follow, or
            // the caller's units stay changed.
            Units.SaveWorkingUnitsAndSetToSI();
            EndAngle = 360;
            Bmax = 180;
            StartAngle = 0;
            Bmin = 0;
            // Rmin defaults to 0 and Rmax to 1 in SI length, so the default sphere is solid.
            Rmax = 1;
            Rmin = 0;
            Units.RestoreWorkingUnits();
            RminExp = new ExpressionData();
            RmaxExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
            BminExp = new ExpressionData();
            BmaxExp = new ExpressionData();
        }

        public override void Update()
        {
            CheckData();
            // Copying the returned object back makes any values the model changes on set show up
            // here too.
            ObjectMapper.CopyProperties(TdProxy.SetSolidSphere(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetSolidSphere(Handle, false), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();
            var data = td.CreateSolidSphere();
            // The handle and the proxy must both be in place before Update, because Update calls
            // TdProxy, and the handle is what ties this object to the new sphere.
            Handle = data.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Conics\\RcFdSolidSphere.cpp"; }
        }
        #endregion

        #region Properties
        [DataMember]
        public Dimensional<ModelLength> Rmin { get; set; }
        [DataMember]
        public ExpressionData RminExp { get; set; }
        [DataMember]
        public Dimensional<ModelLength> Rmax { get; set; }
        [DataMember]
        public ExpressionData RmaxExp { get; set; }
        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public ExpressionData StartAngleExp { get; set; }
        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public ExpressionData EndAngleExp { get; set; }
        [DataMember]
        public Dimensional<Angle> Bmin { get; set; }
        [DataMember]
        public ExpressionData BminExp { get; set; }
        [DataMember]
        public Dimensional<Angle> Bmax { get; set; }
        [DataMember]
        public ExpressionData BmaxExp { get; set; }
        #endregion
    }
}
