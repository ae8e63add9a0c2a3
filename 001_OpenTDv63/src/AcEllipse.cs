/*
 * Holds an ellipse's geometry as serializable properties and sends it to a connected Thermal
 * Desktop instance. CreateIn asks td to create an ellipse, takes its handle and proxy, then calls
 * Update. Update sends this object through the proxy and copies the returned entity back onto it,
 * so local values match what TD stored. Service faults come back as OpenTDException.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

using OpenTDv63.Dimension;

using log4net;

namespace OpenTDv63
{
    /// <summary>
    /// TD object that represents an ellipse whose properties match the Autocad Ellipse object.
    /// </summary>
	[DataContract]
    public class AcEllipse : TdDbEntityData
    {
		#region constructor

		public AcEllipse()
		{
            // The defaults are set while SI is the working unit system, so the dimensional angles
            // are read as SI values no matter what units the caller had; the caller's units are
            // restored afterward.
            Units.SaveWorkingUnitsAndSetToSI();
            Center = new Point3d(0, 0, 0);
			RadiusRatio = 0.5;
			Normal = new Vector3d(0, 0, 1);
			MajorAxis = new Vector3d(1, 0, 0);
			StartAngle = 0.0;
			EndAngle = 360.0;
            Units.RestoreWorkingUnits();
        }
        #endregion

        public override void Update()
        {
            try
            {
                // Copying the proxy's result back overwrites this instance's properties with the
                // values TD actually stored.
                Utility.ObjectMapper.CopyProperties(TdProxy.SetAcEllipse(this), this);
            }
            catch (FaultException ex)
            {
                throw new OpenTDException(ex.Message, ex);
            }
        }

        public override void CreateIn(ThermalDesktop td)
        {
			// The handle and proxy must be in place before Update, because Update sends this
			// object through TdProxy.
			var ellipse = td.CreateAcEllipse();
			Handle = ellipse.Handle;
			setTdProxy(td.TdProxy);
			Update();
		}

        #region properties
        [DataMember]
        public Point3d Center { get; set; }
        [DataMember]
        public double RadiusRatio { get; set; }
        [DataMember]
        public Vector3d Normal { get; set; }
        [DataMember]
        public Vector3d MajorAxis { get; set; }
        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        #endregion
    }
}
