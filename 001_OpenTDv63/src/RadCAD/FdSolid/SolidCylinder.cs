/*
 * Describes a solid cylinder by its height, inner and outer radius, and start and end angles, each
 * paired with an expression, added to the shared solid settings. CreateIn creates the cylinder in
 * a ThermalDesktop and then pushes this object's values to it through Update. UpdateFromTD reloads
 * the object from the stored cylinder by handle.
 */
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FdSolid
{
    [DataContract]
    public class SolidCylinder
        : RcFdSolidData, ITdDerived
    {
        #region CONSTRUCTOR
        public SolidCylinder()
        {
			// Defaults are in SI metres and degrees. Rmin of zero gives a full solid cylinder
			// by default.
			Units.SaveWorkingUnitsAndSetToSI();

			Height = 1.0;
            Rmin = 0.0;
            Rmax = 1.0;
            StartAngle = 0.0;
            EndAngle = 360.0;
			Units.RestoreWorkingUnits();
            HeightExp = new ExpressionData();
            RminExp = new ExpressionData();
            RmaxExp = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp = new ExpressionData();
        }
        #endregion

        #region SOLIDCYLINDER API METHODS
        /// <summary>
        /// Removes empty analysis groups, sends this object to the proxy, and copies the returned
        /// object's properties back, so local values match what the proxy sent back.
        /// </summary>
        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetSolidCylinder(this), this);
        }

        public override void UpdateFromTD()
        {
			ObjectMapper.CopyProperties(TdProxy.GetSolidCylinder(Handle, false), this);
        }

        /// <summary>
        /// Handle and proxy are set before Update because Update goes through TdProxy. The newly
        /// created cylinder receives this object's data only at that final call.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();
            var temp = td.CreateSolidCylinder();
            Handle = temp.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        /// <summary>
        /// Implementing ITdDerived again makes these values, not the base class's, the ones
        /// returned through the interface.
        /// </summary>
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcFdSolidCylinder.cpp"; } }
        #endregion

        #region SOLIDCYLINDER PROPERTIES
        [DataMember]
        public Dimensional<ModelLength> Height { get; set; }
        [DataMember]
        public ExpressionData HeightExp { get; set; }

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
        #endregion
    }
}
