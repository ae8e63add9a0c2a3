/*
 * Holds an arc's geometry as serializable properties and sends it to Thermal Desktop. CreateIn
 * makes an arc in td, takes its handle and proxy, then calls Update, which sends this object
 * through the proxy and copies the stored result back. Service faults are rethrown as
 * OpenTDException.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

using OpenTDv63.Dimension;

using log4net;

namespace OpenTDv63
{
	[DataContract]
	public class Arc : TdDbEntityData
	{
		#region constructor

		public Arc()
		{
			// The defaults are assigned under SI working units, so Radius and the angles are read
			// as SI values; the caller's units are restored afterward.
			Units.SaveWorkingUnitsAndSetToSI();
			Center = new Point3d(0, 0, 0);
			Radius = 1.0;
			StartAngle = 0.0;
			EndAngle = 90.0;
			Thickness = 0;
			Normal = new Vector3d(0, 0, 1);
			Units.RestoreWorkingUnits();
		}
		#endregion

		public override void Update()
		{
			try
			{
                // Copying the returned arc back keeps the local properties in step with what TD
                // stored.
                Utility.ObjectMapper.CopyProperties(TdProxy.SetArc(this), this);
			}
			catch (FaultException ex)
			{
				throw new OpenTDException(ex.Message, ex);
			}
		}

		public override void CreateIn(ThermalDesktop td)
		{
			// TdProxy and Handle are set before Update, because Update depends on them.
			var arc = td.CreateArc();
			Handle = arc.Handle;
			setTdProxy(td.TdProxy);
			Update();
		}
        #region properties
        [DataMember]
        public Point3d Center { get; set; }
        [DataMember]
        public Dimensional<ModelLength> Radius { get; set; }
        [DataMember]
        public Dimensional<Angle> StartAngle { get; set; }
        [DataMember]
        public Dimensional<Angle> EndAngle { get; set; }
        [DataMember]
        public double Thickness { get; set; }
        [DataMember]
        public Vector3d Normal { get; set; }
        #endregion
    }
}
