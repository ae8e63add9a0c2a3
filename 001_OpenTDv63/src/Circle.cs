/*
 * Holds a circle's center, radius, thickness and normal as serializable properties and sends them
 * to Thermal Desktop. CreateIn creates a circle in td, takes its handle and proxy, and calls
 * Update. Update sends this object through the proxy and copies the stored result back, turning
 * service faults into OpenTDException.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

using OpenTDv63.Dimension;

using log4net;

namespace OpenTDv63
{
    /// <summary>
    /// TD object that represents a circle whose properties match the Autocad Circle object.
    /// </summary>
    [DataContract]
    public class Circle : TdDbEntityData
    {
        #region constructor

        public Circle()
        {
            // Radius is dimensional, so it is set while SI is the working unit system; 1.0
            // therefore means one SI length unit, and the caller's units are restored afterward.
            Units.SaveWorkingUnitsAndSetToSI();
            Center = new Point3d(0, 0, 0);
            Radius = 1.0;
            Thickness = 0;
            Normal = new Vector3d(0, 0, 1);
            Units.RestoreWorkingUnits();
        }
        #endregion

        public override void Update()
        {
            try
            {
                // Whatever TD returns replaces the local values, so any values TD adjusts show up
                // here.
                Utility.ObjectMapper.CopyProperties(TdProxy.SetCircle(this), this);
            }
            catch (FaultException ex)
            {
                throw new OpenTDException(ex.Message, ex);
            }
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Update needs the handle and proxy taken from the created circle, so they are set
            // first.
            var circle = td.CreateCircle();
            Handle = circle.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        #region properties
        [DataMember]
        public Point3d Center { get; set; }
        [DataMember]
        public Dimensional<ModelLength> Radius { get; set; }
        [DataMember]
        public double Thickness { get; set; }
        [DataMember]
        public Vector3d Normal { get; set; }
        #endregion
    }
}
