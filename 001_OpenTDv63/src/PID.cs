using System.Linq;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    /// <summary>
    /// The PID class represents a RCNODE's PID_RC feature.
    /// </summary>
    public class PID : RcPIDData
    {
        /// <summary>
        /// Updates the PID settings in Thermal Desktop.
        /// </summary>
        public override void Update()
        {
            ThermalDesktop.CheckStatus(TdProxy.SetRcPID(this));
        }

        /// <summary>
        /// Creates a PID in Thermal Desktop from this instance.
        /// </summary>
        /// <param name="td">The ThermalDesktop object in which to create set of PID settings.</param>
        public override void CreateIn(ThermalDesktop td)
        {
            // The new PID gets its handle from Thermal Desktop first. The proxy is attached next,
            // and only then does Update push this instance's settings onto that handle.
            PID pid = td.CreatePID();
            Handle = pid.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

    }
}
