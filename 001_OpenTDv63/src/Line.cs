/*
 * Creates and syncs a line through the ThermalDesktop proxy. CreateIn must run before Update,
 * because Update needs the handle and proxy that CreateIn sets.
 */
namespace OpenTDv63
{
    public class Line : LineData
    {
        public override void Update()
        {
            Utility.ObjectMapper.CopyProperties(this.TdProxy.SetLine(this), this);
        }
        public override void CreateIn(ThermalDesktop td)
        {
            Line r = td.CreateLine(this.pointA, this.pointB);
            this.Handle = r.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
