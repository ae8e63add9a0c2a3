using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    /// <summary>.NET runtime representation of a registered variable</summary>
    [DataContract]
    public class RegisterData : ITdDerived
    {
        /// <summary>
        /// Strings start empty rather than null, and a new variable takes its value from the global
        /// value source.
        /// </summary>
        public RegisterData()
        {
            Name = string.Empty;
            UserValue = string.Empty;
            Comment = string.Empty;
            valueType = ValueType.GLOBALVALUE;
            Integer = false;
            Disabled = false;
        }

        /// <summary>
        /// Explicit ITdDerived members; a null class name is returned rather than a type name.
        /// </summary>
        double ITdDerived.TdVersion { get { return 2.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\CaseSet\CaseSetRegisterVar.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }

        /// <summary>Source of the variable's value</summary>
        public enum ValueType
        {
#pragma warning disable 1591
            /// <summary>
            /// Values match the serialized integers, so existing entries keep their numbers when
            /// members are added.
            /// </summary>
            GLOBALVALUE = 0,
            USERVALUE = 1,
            SYMBOLEXPRESSION = 2
#pragma warning restore 1591
        }

        /// <summary>Register variable name</summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>User value of the variable</summary>
        [DataMember]
        public string UserValue { get; set; }

        /// <summary>Comment / description of the variable</summary>
        [DataMember]
        public string Comment { get; set; }

        /// <summary>Source of the variable's value</summary>
        [DataMember]
        public ValueType valueType { get; set; }

        /// <summary>is integer value</summary>
        [DataMember]
        public bool Integer { get; set; }

        /// <summary>disabled</summary>
        [DataMember]
        public bool Disabled { get; set; }
    }
}
