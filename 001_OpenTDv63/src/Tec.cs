/*
 * Tec connection that is created between From and To in ThermalDesktop, takes the new entity's
 * handle and proxy, then pushes its own data through Update.
 */
using OpenTDv63.Internal.Communication;

namespace OpenTDv63
{
    public class Tec : RcTecData
    {
        public override void Update()
        {
            Utility.ObjectMapper.CopyProperties(TdProxy.SetRcTec(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            Tec tec = td.CreateTec(From, To);
            Handle = tec.Handle;

            setTdProxy(td.TdProxy);

            Update();
        }
    }
}
