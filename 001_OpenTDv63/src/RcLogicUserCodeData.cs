/*
 * Holds user-written code for a logic object: the code text, the routine it goes in, and its
 * declarations and use statements, all starting empty or VAR0.
 */
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    [KnownType(typeof(UserCode))]
    public class RcLogicUserCodeData : LogicObject, ITdDerived
    {
        double ITdDerived.TdVersion { get { return 2; } }

        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcLogicUserCode.cpp"; } }

        [DataMember] public string Code { get; set; }
        /// <summary>
        /// The routine choice starts at VAR0.
        /// </summary>
        [DataMember] public LogicObjectRoutineTypes Routine { get; set; }
        [DataMember] public string Declarations { get; set; }
        [DataMember] public string UseStatements { get; set; }

        public RcLogicUserCodeData()
        {
            Code = string.Empty;
            Routine = LogicObjectRoutineTypes.VAR0;
            Declarations = string.Empty;
            UseStatements = string.Empty;
        }
    }
}
