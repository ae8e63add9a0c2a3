/*
 * Holds one pipe standard signature as three serializable strings: Name, Schedule and Nom_SI. Its
 * ITdDerived members report a source path, a version of -1 and a null class name.
 */
using System.Runtime.Serialization;

namespace OpenTDv63.FloCAD
{
    /// <summary>
    /// Sonata data structure for a pipe standard signature
    /// </summary>
    [DataContract]
    public class PipeStdSignatureData : ITdDerived
    {
        /// <summary>
        /// Strings start empty rather than null, so a fresh instance formats as " -  - ".
        /// </summary>
        public PipeStdSignatureData()
        {
            Name = string.Empty;
            Nom_SI = string.Empty;
            Schedule = string.Empty;
        }

        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\PipeStdSignature.h"; } }
        string ITdDerived.TdClassName { get { return null; } }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Nom_SI { get; set; }
        [DataMember]
        public string Schedule { get; set; }
        public override string ToString()
        {
            // Order is Name, Schedule, Nom_SI, e.g. "X", "S", "N" gives "X - S - N".
            return string.Format("{0} - {1} - {2}", Name, Schedule, Nom_SI);
        }
    }
}
