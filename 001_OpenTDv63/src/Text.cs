/*
 * Text creates and updates a text entity in Thermal Desktop.
 */
using OpenTDv63;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    public class Text : TdTextData
    {
        public override void Update()
        {
            TdTextData text = TdProxy.SetTdText(this);

            ObjectMapper.CopyProperties(text, this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            Text text = td.CreateText(this.Text);

            Handle = text.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
