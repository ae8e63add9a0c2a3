/*
 * Stores a paraboloid surface as serializable data: height, base and top radii and sweep angles,
 * each with an expression object. Paraboloid synchronizes this data with Thermal Desktop. Writes
 * call CheckData and then copy the host's returned object over the local fields. Reads replace the
 * fields with the host's copy found by Handle. Creation ends with Update once Handle and proxy are
 * known.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Enables Paraboloid to round-trip through the data contract serializer.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Paraboloid))]
    public class RcParaboloidData : RcConicData, ITdDerived
    {
        public RcParaboloidData()
            : base()
        {
            // With SI active, the height defaults to 1 and the radius to 0 at the base and 1 at
            // the top, swept from 0 to 360.
            Units.SaveWorkingUnitsAndSetToSI();
            Height = 1.0;
            BaseRadius = 0.0;
            TopRadius = 1.0;
            StartAngle = 0;
            EndAngle = 360;
            Units.RestoreWorkingUnits();
            HeightExp = new ExpressionData();
            BaseRadiusExp = new ExpressionData();
            TopRadiusExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
        }

        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcParaboloid.cpp"; }
        }

        #region Variables
        [DataMember]
        public Dimensional<ModelLength> Height { get; set; }
        [DataMember]
        public Dimensional<ModelLength> BaseRadius { get; set; }
        [DataMember]
        public Dimensional<ModelLength> TopRadius { get; set; }
        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public ExpressionData HeightExp { get; set; }
        [DataMember]
        public ExpressionData BaseRadiusExp { get; set; }
        [DataMember]
        public ExpressionData TopRadiusExp { get; set; }
        [DataMember]
        public ExpressionData StartAngleExp { get; set; }
        [DataMember]
        public ExpressionData EndAngleExp { get; set; }
        #endregion
    }

    [DataContract]
    public class Paraboloid : RcParaboloidData
    {
        #region Methods
        public override void Update()
        {
            CheckData();
            // Validates first, then takes the host's reply as the new local state.
            ObjectMapper.CopyProperties(TdProxy.SetRcParaboloid(this), (RcParaboloidData)this);
        }

        public override void UpdateFromTD()
        {
            // Read-only sync; nothing is validated.
            ObjectMapper.CopyProperties(TdProxy.GetRcParaboloid(Handle, false), (RcParaboloidData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();

            var newEntity = td.CreateParaboloid();
            Handle = newEntity.Handle;
            // The proxy must be attached before Update, since Update uses it.
            setTdProxy(td.TdProxy);

            Update();
        }
        #endregion
    }
}
