/*
 * Holds an internal ThermalDesktop reference that has no DataMember attribute, so it is not
 * serialized.
 */
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    public class TdConnected
    {
        internal ThermalDesktop td { get; set; }
    }
}
