/*
 * Holds a two-dimensional table of expression strings with the units type, units, integer flags
 * and comment that go with it, as a serializable data contract. It reports its version, source
 * path and class name through ITdDerived. The constructor sets every member, so a newly built
 * instance has no null list or units.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    public class ExpressionArrayClass2Data : ITdDerived
    {
        public ExpressionArrayClass2Data() {
            // Each inner list is one row of the table. Rows start empty, and nothing in this class
            // requires them to be the same length.
            expression = new List<List<string>>();
            unitsType = UnitsData.UnitsType.DIMENSIONLESS;
            outputToSinda = 0;
            disableWarning = 0;
            sindaUnits = 0;
            units = new UnitsData(OpenTDv63.Units.WorkingUnits);
            comment = String.Empty;
        }

#region ITdDerived

        /// <summary>
        /// This type reports version 2, while the one-dimensional expression array class reports 3.
        /// </summary>
        double ITdDerived.TdVersion { get { return 2; } }
        String ITdDerived.TdSourcePathname { get { return "src\\Gui\\Expression.cpp"; } }
        String ITdDerived.TdClassName { get { return "ExpressionArrayClass2"; } }

#endregion ITdDerived

        [DataMember()]
        public List<List<string>> expression {get; set;}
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
