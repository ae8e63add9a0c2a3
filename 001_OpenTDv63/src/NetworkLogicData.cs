/*
 * Holds a comment, several blocks of logic text and a NetworkLogicUnits setting as a serializable
 * data contract, reporting version 3 and its source path through ITdDerived with a null class
 * name. The constructor sets every string to empty and creates a units object. Deserialized
 * instances get only what the stored data holds, since deserialization skips this constructor and
 * the class has no deserializing hook.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    public class NetworkLogicData : ITdDerived
    {
        public NetworkLogicData()
        {
            this.Comment = String.Empty;
            this.Variables0 = String.Empty;
            this.Variables1 = String.Empty;
            this.Variables2 = String.Empty;
            this.Flogic0 = String.Empty;
            this.Flogic1 = String.Empty;
            this.Flogic2 = String.Empty;
            this.Output = String.Empty;
            this.BeforeBuild = String.Empty;
            this.AfterBuild = String.Empty;
            this.PostSolution = String.Empty;
            this.Operations = String.Empty;
            // This is the only member that is not a string. Each instance gets its own new
            // NetworkLogicUnits, so no two constructed instances share one.
            this.TranslateCodeUnits = new NetworkLogicUnits();
        }

#region ITdDerived

        double ITdDerived.TdVersion { get { return 3; } }
        String ITdDerived.TdSourcePathname { get { return "src\\FloCAD\\RcLogicTranslateCode.cpp"; } }
        String ITdDerived.TdClassName { get { return null; } }

#endregion ITdDerived

        [DataMember()]
        public string Comment { get; set; }
        [DataMember()]
        public string Variables0 { get; set; }
        [DataMember()]
        public string Variables1 { get; set; }
        [DataMember()]
        public string Variables2 { get; set; }
        [DataMember()]
        public string Flogic0 { get; set; }
        [DataMember()]
        public string Flogic1 { get; set; }
        [DataMember()]
        public string Flogic2 { get; set; }
        [DataMember()]
        public string Output { get; set; }
        [DataMember()]
        public string BeforeBuild { get; set; }
        [DataMember()]
        public string AfterBuild { get; set; }
        [DataMember()]
        public string PostSolution { get; set; }
        [DataMember()]
        public string Operations { get; set; }
        [DataMember()]
        public NetworkLogicUnits TranslateCodeUnits { get; set; }
    }
}
