/*
 * Node creates a node in the model and adopts its handle and proxy. Its Update checks the data and
 * then copies back the proxy's returned node.
 */
using OpenTDv63.Utility;

namespace OpenTDv63
{
    public class Node : RcNodeData
    {
        public override void Update()
        {
            CheckData();

            ObjectMapper.CopyProperties(TdProxy.SetRcNode(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            var created = td.CreateNode();
            Handle = created.Handle;

            setTdProxy(td.TdProxy);

            Update();
        }
    }
}
