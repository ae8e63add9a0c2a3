/*
 * Serializable data for a collection of user-defined Fortran arrays with an enable expression. The
 * KnownType attribute lets UDFACollection instances be serialized where this base type is
 * declared. A new instance has an empty array list and an enable expression of "1".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    [KnownType(typeof(UDFACollection))]
    public class RcLogicUDFACollectionData : LogicObject, ITdDerived
    {
        #region ITdDerived
        double ITdDerived.TdVersion
        {
            get {return 1.0;}
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\FloCAD\RcLogicFortranArray.cpp"; }
        }

        string ITdDerived.TdClassName
        {
            get { return @"RcLogicFortranArray"; }
        }
        #endregion // ITdDerived
        #region public properties
        [DataMember]
        public List<UDFA> FortranArrays { get; set; } = new List<UDFA>();

        [DataMember]
        public ExpressionData EnabledExpression { get; set; } = new ExpressionData("1");
        #endregion // public properties
    }
}
