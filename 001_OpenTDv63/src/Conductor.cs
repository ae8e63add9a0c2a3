/*
 * Conductor sends its own values to ThermalDesktop through TdProxy.SetRcConductor after CheckData,
 * then copies the returned object's properties back onto itself; CreateIn first creates the
 * conductor between From and To and takes its Handle.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Internal.Utility;

namespace OpenTDv63
{
    public class Conductor : RcConductorData
    {
        public override void Update()
        {
            CheckData();
            Utility.ObjectMapper.CopyProperties(TdProxy.SetRcConductor(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            Conductor conductor = td.CreateConductor(From, To);
            Handle = conductor.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
