/*
 * Holds a flat list of expression strings with their units type, units, integer flags and comment,
 * as a serializable data contract. It has the same members as the two-dimensional expression array
 * class except that expression is a single list, and it reports version 3 through ITdDerived.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    public class ExpressionArrayClassData : ITdDerived
    {
        public ExpressionArrayClassData() {
            // A constructed instance starts with an empty, non-null list. Data contract
            // deserialization does not run this constructor, so stored data with no expression
            // member leaves it null.
            expression = new List<string>();
            unitsType = UnitsData.UnitsType.DIMENSIONLESS;
            outputToSinda = 0;
            disableWarning = 0;
            sindaUnits = 0;
            units = new UnitsData(OpenTDv63.Units.WorkingUnits);
            comment = String.Empty;
        }

#region ITdDerived

        double ITdDerived.TdVersion { get { return 3; } }
        String ITdDerived.TdSourcePathname { get { return "src\\Gui\\Expression.cpp"; } }
        String ITdDerived.TdClassName { get { return "ExpressionArrayClass"; } }

#endregion ITdDerived

        [DataMember()]
        public List<string> expression {get; set;}
        [DataMember()]
        public UnitsData.UnitsType unitsType {get; set;}
        [DataMember()]
        public int outputToSinda {get; set;}
        [DataMember()]
        public int disableWarning {get; set;}
        [DataMember()]
        public int sindaUnits {get; set;}
        [DataMember()]
        public UnitsData units {get; set;}
        [DataMember()]
        public string comment {get; set;}
    }
}
