/*
 * CreateIn creates the entity from its lump and path connections and FTieType, takes its handle
 * and proxy, then Update pushes all properties and copies back the returned state.
 */
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    public class FTie : RcFTieData
    {
        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetRcFTie(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            FTie f = td.CreateFTie(AttachedLumpC, AttachedLumpD, AttachedPath, FTieType);
            Handle = f.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
