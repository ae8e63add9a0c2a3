using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    /// <summary>
    /// Thermal Processor to simulate heat flux or heat generation applied to a node.
    /// </summary>
    public class HeatLoad : RcHeatLoadData
    {

        /// <summary>
        /// Checks the data before calling the host, so invalid data fails here without reaching the
        /// proxy.
        /// </summary>
        public override void Update()
        {
            CheckData();
            OpenTDv63.Utility.ObjectMapper.CopyProperties(TdProxy.SetRcHeatLoad(this), this);
        }

        /// <summary>
        /// The handle and proxy are set first because Update needs the proxy to reach the host
        /// object.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            var heatLoad = td.CreateHeatLoad(this.ApplyConnections);
            this.Handle = heatLoad.Handle;

            this.setTdProxy(td.TdProxy);
            this.Update();
        }
    }
}
