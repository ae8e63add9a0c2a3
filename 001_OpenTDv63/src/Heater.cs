namespace OpenTDv63
{
    using OpenTDv63.Dimension;

    /// <summary>
    ///     Thermal Processor used by the thermal solver to simulate
    ///     powered/unpowered (on/off) electrical heater behavior. A fundamental
    ///     thermal design technique is to use heaters controlled by temperature
    ///     sensors to maintain components within their specified, allowable
    ///     operating temperature ranges.
    /// </summary>
    public class Heater: RcHeaterData {
        /// <summary>
        /// Sends this heater to the host and copies back what the host returns, so locally set
        /// values may be replaced by the host's.
        /// </summary>
        public override void
        Update() {
            OpenTDv63.Utility.ObjectMapper.CopyProperties(TdProxy.SetRcHeater(this), this);
        }

        /// <summary>
        /// The host creates the object from the connection lists only. Its handle and proxy must be
        /// set before Update, because Update goes through the proxy.
        /// </summary>
        public override void
        CreateIn(ThermalDesktop td) {
            var Heater = td.CreateHeater(this.ApplyConnections, this.SensorConnections);
            this.Handle = Heater.Handle;

            this.setTdProxy(td.TdProxy);
            this.Update();
        }
    }
}
