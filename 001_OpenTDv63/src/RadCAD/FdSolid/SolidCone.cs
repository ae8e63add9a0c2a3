/*
 * Describes a solid cone by its height, inner and outer radii at the base and at the top, and
 * start and end angles, each with a companion expression, added to the shared solid settings.
 * CreateIn makes a cone in the given ThermalDesktop and then pushes this object's data to it
 * through Update. UpdateFromTD pulls the stored cone back by its handle.
 */
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FdSolid
{
    [DataContract]
    public class SolidCone
        : RcFdSolidData, ITdDerived
    {
        #region CONSTRUCTOR
        public SolidCone()
        {
			// Geometry defaults are set while working units are switched to SI. With both top
			// radii at zero, the default cone narrows to a point, and its angles run from 0 to
			// 360.
			Units.SaveWorkingUnitsAndSetToSI();
            Height = 1.0;
            BaseRmin = 0.0;
            BaseRmax = 1.0;
            TopRmin = 0.0;
            TopRmax = 0.0;
            StartAngle = 0.0;
            EndAngle = 360.0;
			Units.RestoreWorkingUnits();
            HeightExp = new ExpressionData();
            BaseRminExp = new ExpressionData();
            BaseRmaxExp = new ExpressionData();
            TopRminExp = new ExpressionData();
            TopRmaxExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
        }
        #endregion

        #region SOLIDCONE API METHODS
        /// <summary>
        /// Removes empty analysis groups, sends this object to the proxy, then copies the
        /// properties of the returned object back onto this one, so it holds whatever the proxy
        /// sent back.
        /// </summary>
        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetSolidCone(this), this);
        }

        /// <summary>
        /// Reads the cone stored under this Handle and overwrites this object's properties with it.
        /// </summary>
        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetSolidCone(Handle, false), this);
        }

        /// <summary>
        /// The steps must run in this order: the new cone's Handle and the proxy have to be set
        /// before Update, because Update calls TdProxy. The cone is first created with default data
        /// and only takes this object's values when Update runs.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();
            var temp = td.CreateSolidCone();
            Handle = temp.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        /// <summary>
        /// Implements ITdDerived again, so an ITdDerived reference to a cone returns these values
        /// rather than the base class's.
        /// </summary>
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcFdSolidCone.cpp"; } }
        #endregion

        #region SOLIDCONE PROPERTIES
        [DataMember]
        public Dimensional<ModelLength> Height { get; set; }
        [DataMember]
        public ExpressionData HeightExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> BaseRmin { get; set; }
        [DataMember]
        public ExpressionData BaseRminExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> BaseRmax { get; set; }
        [DataMember]
        public ExpressionData BaseRmaxExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> TopRmin { get; set; }
        [DataMember]
        public ExpressionData TopRminExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> TopRmax { get; set; }
        [DataMember]
        public ExpressionData TopRmaxExp { get; set; }

        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public ExpressionData StartAngleExp { get; set; }

        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public ExpressionData EndAngleExp { get; set; }
        #endregion
    }
}
