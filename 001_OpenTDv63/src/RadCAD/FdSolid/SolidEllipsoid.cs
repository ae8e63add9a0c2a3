/*
 * Describes a solid ellipsoid by an outer and an inner set of X, Y and Z radii with minimum and
 * maximum heights, plus shared start and end angles; each value is paired with an expression and
 * added to the shared solid settings. CreateIn creates the ellipsoid in a ThermalDesktop and then
 * pushes this object's data to it through Update. Update sends this object out and copies the
 * returned object back. UpdateFromTD reloads this object from the stored ellipsoid by its handle.
 */
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FdSolid
{
    [DataContract]
    public class SolidEllipsoid
        : RcFdSolidData, ITdDerived
    {
        #region CONSTRUCTOR
        public SolidEllipsoid()
        {
			// Defaults are set with working units switched to SI. The outer radii are 1 on each
			// axis and the outer heights run from 0 to 1. The inner radii and heights are given
			// the same values as the outer ones, and the angles run from 0 to 360.
			Units.SaveWorkingUnitsAndSetToSI();
            OuterXRadius = 1.0;
            OuterYRadius = 1.0;
            OuterZRadius = 1.0;
            OuterMinHeight = 0.0;
            OuterMaxHeight = 1.0;
            StartAngle = 0.0;
            EndAngle = 360.0;
            InnerXRadius = 1.0;
            InnerYRadius = 1.0;
            InnerZRadius = 1.0;
            InnerMinHeight = 0.0;
            InnerMaxHeight = 1.0;
			Units.RestoreWorkingUnits();
            OuterXRadiusExp = new ExpressionData();
            OuterYRadiusExp = new ExpressionData();
            OuterZRadiusExp = new ExpressionData();
            OuterMinHeightExp = new ExpressionData();
            OuterMaxHeightExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
            InnerXRadiusExp = new ExpressionData();
            InnerYRadiusExp = new ExpressionData();
            InnerZRadiusExp = new ExpressionData();
            InnerMinHeightExp = new ExpressionData();
            InnerMaxHeightExp = new ExpressionData();
        }
        #endregion

        #region SOLIDELLIPSOID API METHODS
        /// <summary>
        /// CheckData runs first so groups with no faces are not sent. The object the proxy returns
        /// is then copied back onto this one, so local values match it.
        /// </summary>
        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetSolidEllipsoid(this), this);
        }

        /// <summary>
        /// Overwrites every mapped property with the ellipsoid stored under this Handle.
        /// </summary>
        public override void UpdateFromTD()
        {
			ObjectMapper.CopyProperties(TdProxy.GetSolidEllipsoid(Handle, false), this);
        }

        /// <summary>
        /// A default ellipsoid is created first, and this object takes over its Handle and the
        /// proxy. Only then can Update, which calls TdProxy, push this object's data onto it.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();
            var temp = td.CreateSolidEllipsoid();
            Handle = temp.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        /// <summary>
        /// Implementing ITdDerived again makes these values, not the base class's, the ones
        /// returned through the interface.
        /// </summary>
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcFdSolidEllipsoid.cpp"; } }
        #endregion

        #region SOLIDELLIPSOID PROPERTIES
        [DataMember]
        public Dimensional<ModelLength> OuterXRadius { get; set; }
        [DataMember]
        public ExpressionData OuterXRadiusExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> OuterYRadius { get; set; }
        [DataMember]
        public ExpressionData OuterYRadiusExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> OuterZRadius { get; set; }
        [DataMember]
        public ExpressionData OuterZRadiusExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> OuterMinHeight { get; set; }
        [DataMember]
        public ExpressionData OuterMinHeightExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> OuterMaxHeight { get; set; }
        [DataMember]
        public ExpressionData OuterMaxHeightExp { get; set; }

        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public ExpressionData StartAngleExp { get; set; }

        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public ExpressionData EndAngleExp { get; set; }

        /// <summary>
        /// The inner set matches the outer set field by field, each with its own Exp expression.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> InnerXRadius { get; set; }
        [DataMember]
        public ExpressionData InnerXRadiusExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> InnerYRadius { get; set; }
        [DataMember]
        public ExpressionData InnerYRadiusExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> InnerZRadius { get; set; }
        [DataMember]
        public ExpressionData InnerZRadiusExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> InnerMinHeight { get; set; }
        [DataMember]
        public ExpressionData InnerMinHeightExp { get; set; }

        [DataMember]
        public Dimensional<ModelLength> InnerMaxHeight { get; set; }
        [DataMember]
        public ExpressionData InnerMaxHeightExp { get; set; }
        #endregion
    }
}
