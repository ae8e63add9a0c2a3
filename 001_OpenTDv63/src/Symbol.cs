/*
 * Symbol sends its symbol data to Thermal Desktop and reads it back through the proxy, keyed by
 * Name.
 */
using OpenTDv63;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    public class Symbol : SymbolData
    {
        public override void Update()
        {
            ThermalDesktop.CheckStatus(TdProxy.SetSymbol(this));
        }

        public override void UpdateFromTD()
        {
            SymbolData data;
            ThermalDesktop.CheckStatus(TdProxy.GetSymbol(this.Name, out data));

            ObjectMapper.CopyProperties(data, this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            td.CreateSymbol(this.Name, this.Value);
            
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
