using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

using OpenTDv63.Dimension;

using log4net;

namespace OpenTDv63
{
	/// <summary>
	/// TD object representing a polyline in 3-dimensional space.
	/// </summary>
	[DataContract]
    public class Polyline3d : TdDbEntityData
    {
        public Polyline3d() 
        {
            Vertices = new List<Point3d>();
            Closed = false;
        }

		public override void Update()
		{
			try
			{
                // The host's returned copy overwrites this object, so any values the host adjusts
                // are reflected back here.
                Utility.ObjectMapper.CopyProperties(TdProxy.SetPolyline3d(this), this);
			}
			catch (FaultException ex)
			{
				// Faults from the service are rewrapped so callers only need to catch
				// OpenTDException.
				throw new OpenTDException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Creates an entity in the specified current ThermalDesktop instance.
		/// </summary>
		/// <param name="td"></param>
		public override void CreateIn(ThermalDesktop td)
		{
            // The host builds the entity from the vertices and closed flag. Only its handle is
            // kept, and Update then pushes the remaining properties.
            var polyline = td.CreatePolyline3d(this.Vertices, this.Closed);
            Handle = polyline.Handle;
			setTdProxy(td.TdProxy);
			Update();
		}

        #region properties
        [DataMember]
        public List<Point3d> Vertices { get; set; }

        [DataMember]
        public bool Closed { get; set; }
        #endregion
    }
}
