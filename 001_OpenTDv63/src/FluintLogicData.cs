/*
 * Holds a fixed set of named logic text blocks, all strings, as a serializable data contract. It
 * reports version 1 and its source path through ITdDerived, and returns null as its class name.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    public class FluintLogicData : ITdDerived
    {
        /// <summary>
        /// Each block starts as an empty string rather than null. Only constructed objects get
        /// these values, since data contract deserialization does not run this constructor.
        /// </summary>
        public FluintLogicData()
        {
            this.Flow = String.Empty;
            this.Control = String.Empty;
            this.Array = String.Empty;
            this.Flogic0 = String.Empty;
            this.Flogic1 = String.Empty;
            this.Flogic2 = String.Empty;
            this.Output = String.Empty;
            this.Carray = String.Empty;
        }

#region ITdDerived

        double ITdDerived.TdVersion { get { return 1; } }
        String ITdDerived.TdSourcePathname { get { return "src\\CaseSet\\CaseSetFluintLogic.cpp"; } }
        String ITdDerived.TdClassName { get { return null; } }

#endregion ITdDerived

        [DataMember()]
        public string Flow { get; set; }
        [DataMember()]
        public string Control { get; set; }
        [DataMember()]
        public string Array { get; set; }
        [DataMember()]
        public string Flogic0 { get; set; }
        [DataMember()]
        public string Flogic1 { get; set; }
        [DataMember()]
        public string Flogic2 { get; set; }
        [DataMember()]
        public string Output { get; set; }
        [DataMember()]
        public string Carray { get; set; }
    }
}
