/*
 * ThermalLogicData carries nine strings for case-set thermal logic, one per block such as node,
 * conductor, control, array, three variables blocks, output and carray. The constructor sets every
 * property to empty rather than null, so serializing or reading a new object finds no null
 * strings. It has no proxy and no update methods, so it only carries data.
 */
using System;
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63
{
    [DataContract]
    public class ThermalLogicData : ITdDerived
    {
        public ThermalLogicData()
        {
            Node = string.Empty;
            Conductor = string.Empty;
            Control = string.Empty;
            Array = string.Empty;
            Variables0 = string.Empty;
            Variables1 = string.Empty;
            Variables2 = string.Empty;
            Output = string.Empty;
            Carray = string.Empty;
        }

        double ITdDerived.TdVersion { get { return 1.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\CaseSet\CaseSetThermalLogic.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }


        [DataMember]
        public string Node { get; set; }
        [DataMember]
        public string Conductor { get; set; }
        [DataMember]
        public string Control { get; set; }
        [DataMember]
        public string Array { get; set; }
        [DataMember]
        public string Variables0 { get; set; }
        [DataMember]
        public string Variables1 { get; set; }
        [DataMember]
        public string Variables2 { get; set; }
        [DataMember]
        public string Output { get; set; }
        [DataMember]
        public string Carray { get; set; }
    }
}
