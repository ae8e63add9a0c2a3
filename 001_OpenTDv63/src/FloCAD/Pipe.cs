/*
 * Writes this pipe's data to Thermal Desktop, then reads the stored pipe back and copies its
 * properties onto this object, so the object matches the model.
 */
namespace OpenTDv63.FloCAD
{
    public class Pipe : RcPipeData
    {
        public override void Update()
        {
            ThermalDesktop.CheckStatus(TdProxy.SetRcPipe(this));
            var rcPipeData = new RcPipeData();
            ThermalDesktop.CheckStatus(TdProxy.GetRcPipe(Handle, false, out rcPipeData));
            OpenTDv63.Utility.ObjectMapper.CopyProperties(rcPipeData, this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            var tmp = td.CreatePipe(CenterlineHandles);

            // Handle and proxy must be set before Update, because Update sends and rereads the
            // pipe through them.
            this.Handle = tmp.Handle;
            this.setTdProxy(td.TdProxy);
            this.Update();
        }
    }
}
