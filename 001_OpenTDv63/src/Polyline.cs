using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Utility;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    /// <summary>
    /// The Polyline Class.
    /// </summary>
    /// <threadsafety instance="true"/>
    [DataContract]
    public class Polyline : TdDbEntityData
    {
        /// <summary>
        /// Initializes a new instance of the Polyline Class.
        /// </summary>
        public Polyline()
        {
            Vertices = new List<PolylineVertex>();
            Closed = false;
            // Default normal is +Z, so the polyline lies in the XY plane at Elevation 0.
            Normal = new Vector3d( 0.0, 0.0, 1.0 );
            Elevation = 0.0;
            ExtrusionThickness = 0.0;

            Units.SaveWorkingUnitsAndSetToSI();

            Units.RestoreWorkingUnits();
        }

        /// <summary>
        /// Updates this Polyline.
        /// </summary>
        public override void Update()
        {
            try
            {
                // The values returned by Thermal Desktop are copied back into this object, so
                // anything the server adjusts shows up here. Service faults are rethrown as
                // OpenTDException.
                ObjectMapper.CopyProperties(TdProxy.SetPolyline(this), this);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new OpenTDException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Creates this Polyline in Thermal Desktop.
        /// </summary>
        /// <param name="td">The ThermalDesktop object in which to create the Polyline.</param>
        public override void CreateIn(ThermalDesktop td)
        {
            // Same order as the other CreateIn methods: get a handle, attach the proxy, then
            // Update sends the vertices and settings.
            Polyline poly = td.CreatePolyline();
            Handle = poly.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        /// <value>
        /// The Vertices of the Polyline.
        /// </value>
        [DataMember]
        public List<PolylineVertex> Vertices { get; set; }

        /// <value>
        /// Whether or not the Polyline is closed.
        /// </value>
        [DataMember]
        public bool Closed { get; set; }

        /// <value>
        /// The Normal vector of the Polyline.
        /// </value>
        [DataMember]
        public Vector3d Normal { get; set; }

        /// <value>
        /// The Elevation of the Polyline.
        /// </value>
        [DataMember]
        public Dimensional<ModelLength> Elevation { get; set; }

        /// <value>
        /// The ExtrusionThickness of the Polyline.
        /// </value>
        [DataMember]
        public Dimensional<ModelLength> ExtrusionThickness { get; set; }
    }
}
