/*
 * Creates this entity in a ThermalDesktop model from From, To and NodeHandle, then pushes every
 * property through the proxy and copies back the result.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    
    public class Cappmp : RcCappmpData
    {
        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetRcCappmp(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Null, empty or whitespace NodeHandle, including the empty default, is passed as
            // null.
            Cappmp c = td.CreateCappmp(From, To,
                (string.IsNullOrWhiteSpace(NodeHandle)) ? null : NodeHandle);
            Handle = c.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
