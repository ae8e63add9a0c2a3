using OpenTDv63.Dimension;
using OpenTDv63.Utility;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class EllipticCylinder : RcConicData, ITdDerived
    {
        public EllipticCylinder()
        {
            // The defaults are plain numbers read in SI units, so Height 1.0 means one metre and
            // EndAngle 360.0 a full turn. The working units must be restored afterwards so that
            // later assignments are read in the caller's units.
            Units.SaveWorkingUnitsAndSetToSI();
            Height        = 1.0;
            SemiMajor     = 1.0;
            SemiMinor     = 0.5;
            StartAngle    = 0.0;
            // Start 0 and end 360 give a closed cylinder; the semi axes give an ellipse twice as
            // wide along the major axis, 1.0 against 0.5.
            EndAngle      = 360.0;
            Units.RestoreWorkingUnits();
            // The expressions are set after the units are restored; they hold no values of their
            // own here.
            HeightExp     = new ExpressionData();
            SemiMajorExp  = new ExpressionData();
            SemiMinorExp  = new ExpressionData();
            StartAngleExp = new ExpressionData();
            EndAngleExp   = new ExpressionData();
        }

        public override void Update()
        {
            CheckData();
            // Copies back what the tool returns after setting, so any values the tool changes
            // appear in this object.
            OpenTDv63.Utility.ObjectMapper.CopyProperties(TdProxy.SetEllipticCylinder(this), this);
        }

        public override void UpdateFromTD()
        {
            // Overwrites every copied property with the state of the entity that Handle refers to.
            OpenTDv63.Utility.ObjectMapper.CopyProperties(TdProxy.GetEllipticCylinder(Handle, false), this);
        }

        /// <summary>
        /// Checks the data before anything is created, so data that fails the check never leaves an
        /// empty entity in the model.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();
            EllipticCylinder ec = td.CreateEllipticCylinder();
			// Handle and proxy must be set before Update, because Update sends this object through
			// TdProxy and the tool finds the entity by its handle.
			Handle = ec.Handle;
			setTdProxy(td.TdProxy);
			Update();
        }

        /// <summary>
        /// TD version, negative number if unknow
        /// </summary>
        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        /// <summary>
        /// WinDoze path of TD source code which this object is derived from.
        /// </summary>
        string ITdDerived.TdSourcePathname
        {
            get { return $@"src\{@"Conics\RcEllipticCylinder.cpp"}"; }
        }
        #region Properties

		/// <summary>
		/// Height
		/// </summary>
		[DataMember]
		public Dimensional<ModelLength> Height { get; set; }
		/// <summary>
		/// Expression for Height
		/// </summary>
		[DataMember]
		public ExpressionData HeightExp { get; set; }
		/// <summary>
		/// Major semi-axis
		/// </summary>
		[DataMember]
		public Dimensional<ModelLength> SemiMajor { get; set; }
		/// <summary>
		/// Expression for SemiMajor
		/// </summary>
		[DataMember]
		public ExpressionData SemiMajorExp { get; set; }
		/// <summary>
		/// Minor semi-axis
		/// </summary>
		[DataMember]
		public Dimensional<ModelLength> SemiMinor { get; set; }
		/// <summary>
		/// Expression for SemiMinor
		/// </summary>
		[DataMember]
		public ExpressionData SemiMinorExp { get; set; }
		/// <summary>
		/// Start angle
		/// </summary>
		[DataMember]
		public Dimensional<Angle> StartAngle { get; set; }
		/// <summary>
		/// Expression for StartAngle
		/// </summary>
		[DataMember]
		public ExpressionData StartAngleExp { get; set; }
		/// <summary>
		/// End angle
		/// </summary>
		[DataMember]
		public Dimensional<Angle> EndAngle { get; set; }
		/// <summary>
		/// Expression for EndAngle
		/// </summary>
		[DataMember]
		public ExpressionData EndAngleExp { get; set; }
		#endregion
	}

}
