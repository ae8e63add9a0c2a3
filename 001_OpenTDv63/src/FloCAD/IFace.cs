/*
 * Creates the entity between AttachedTankA and AttachedTankB, then Update sends all properties
 * through the proxy and copies the returned values back into this object.
 */
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    public class IFace : RcIFaceData
    {
        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetRcIFace(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            IFace iF = td.CreateIFace(AttachedTankA, AttachedTankB); 
            Handle = iF.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
