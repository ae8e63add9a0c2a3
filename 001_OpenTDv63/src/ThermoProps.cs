/*
 * ThermoProps sends and receives thermo-properties data through the proxy, keyed by Name.
 */
using OpenTDv63;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    public class ThermoProps : ThermoPropsData
    {
        public override void Update()
        {
            // CheckData validates the object locally before anything is sent.
            this.CheckData();
            ThermalDesktop.CheckStatus(TdProxy.SetThermoProps(this));
        }

        public override void UpdateFromTD()
        {
            ThermoPropsData data;
            ThermalDesktop.CheckStatus(TdProxy.GetThermoProps(this.Name, out data));

            ObjectMapper.CopyProperties(data, this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            td.CreateThermoProps(Name);

            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
