/*
 * Holds a spacing mode, a count with its expression form and a list of boundary values as a
 * serializable data contract, reporting version -1000 and its source path through ITdDerived. The
 * constructor sets the backing fields directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    public class NodeBreakdownData : ITdDerived
    {
        public NodeBreakdownData()
        {
            Spacing = SpacingType.EQUAL;
            num = 1;
            numExp = new ExpressionData();
            boundaries = new List<double>();
        }

        #region ITdDerived

        double ITdDerived.TdVersion
        {
            get { return -1000; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Gui\\Nodebreakdown.cpp"; }
        }

        string ITdDerived.TdClassName
        {
            get { return null; }
        }

        #endregion ITdDerived

        [DataMember()]
        public SpacingType Spacing { get; set; }
        /// <summary>
        /// Num, NumExp and Boundaries read and write the private fields below. A new instance has a
        /// count of 1, an empty expression, an empty boundary list and EQUAL spacing.
        /// </summary>
        [DataMember()]
        public int Num { get { return num; } set { num = value; } }
        [DataMember()]
        public ExpressionData NumExp { get { return numExp; } set { numExp = value; } }
        [DataMember()]
        public List<double> Boundaries { get { return boundaries; } set { boundaries = value; } }

        private int num;
        private ExpressionData numExp;
        private List<double> boundaries;

        public enum SpacingType
        {
            EQUAL,
            UNEQUAL
        }
    }
}
