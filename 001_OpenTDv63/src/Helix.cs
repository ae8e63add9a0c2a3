/*
 * Describes a helix by base center, axis, base and top radius, height and number of turns, and
 * sends it to Thermal Desktop. CreateIn makes an empty helix there, takes its handle and proxy,
 * then calls Update. Update sends this object and copies the returned values back into it.
 */
using Trans = System.ServiceModel;
using System.Runtime.Serialization;

using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    [DataContract]
    public class Helix : TdDbEntityData
    {
        /// <summary>
        /// The defaults are set between saving and restoring the working units, so the literal
        /// numbers are read under the units state that the first call sets. The axis points along
        /// +Y.
        /// </summary>
        public Helix()
        {
            Units.SaveWorkingUnitsAndSetToSI();

            BaseCenter = new Point3d();
            Axis = new Vector3d(0.0, 1.0, 0.0);
            BaseRadius = 1.0;
            TopRadius = 0.5;
            NumTurns = 3.0;

            Units.RestoreWorkingUnits();
        }

        public override void Update()
        {
            try
            {
                // The result of SetHelix is copied back into this object, so it reflects the
                // values Thermal Desktop holds after the set.
                ObjectMapper.CopyProperties(TdProxy.SetHelix(this), this);
            }
            catch (Trans.FaultException e)
            {
                // Service faults are rethrown as OpenTDException with the same message, and the
                // fault is kept as the inner exception.
                throw new OpenTDException(e.Message, e);
            }
        }

        public override void CreateIn(ThermalDesktop td)
        {
            Helix H = td.CreateHelix();
            Handle = H.Handle;
            // Update calls through TdProxy, so the handle and proxy must be set before it runs.
            setTdProxy(td.TdProxy);
            Update();
        }

        [DataMember]
        public Point3d BaseCenter { get; set; }

        [DataMember]
        public Vector3d Axis { get; set; }

        [DataMember]
        public Dimensional<ModelLength> BaseRadius { get; set; }

        [DataMember]
        public Dimensional<ModelLength> TopRadius { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Height { get; set; }

        [DataMember]
        public double NumTurns { get; set; }
    }
}
