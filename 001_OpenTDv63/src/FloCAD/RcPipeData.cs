using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63.FloCAD
{
    /// <summary>
    /// Pipe data: the handles of the centerline entities the pipe follows.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Pipe))]
    public class RcPipeData : TdDbEntityData, ITdDerived
    {
        public RcPipeData()
        {
            CenterlineHandles = new List<string>();
        }

        double ITdDerived.TdVersion { get { return 1.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcPipe.cpp"; } }

        [DataMember]
        public List<string> CenterlineHandles { get; set; }
    }
}
