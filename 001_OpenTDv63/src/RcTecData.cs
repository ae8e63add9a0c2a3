/*
 * Tec connection data contract; KnownType lets serialized instances carry the derived Tec type.
 */
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    [KnownType(typeof(Tec))]
    public class RcTecData : RcConnData, ITdDerived
    {
        double ITdDerived.TdVersion { get { return 12.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcTec.cpp"; } }
    }
}
