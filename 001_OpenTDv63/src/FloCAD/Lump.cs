/*
 * CreateIn makes a default entity in the model and sets Handle and the proxy before Update, which
 * needs both to send this object's properties and read back the result.
 */
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    public class Lump : RcLumpData
    {
        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetRcLump(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            Lump l = td.CreateLump();
            Handle = l.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
