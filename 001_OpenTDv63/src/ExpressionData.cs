/*
 * Wraps one expression string with its units, units type, SINDA flags, warning flag and comment,
 * for serialization. Every constructor chains to the parameterless one, which calls Initialize,
 * and deserialization calls Initialize as well. So each member has a default before given values
 * or stored data overwrite it. The implicit string conversion and ToString both yield Value.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    public class ExpressionData : ITdDerived
    {
        public ExpressionData()
        {
            Initialize();
        }

        public ExpressionData(string expression) : this()
        {
            Value = expression;
        }

        /// <summary>
        /// Runs the one-argument constructor first, which sets Value, and then replaces the default
        /// units with the given object.
        /// </summary>
        public ExpressionData(string expression, UnitsData expressionUnits) : this(expression)
        {
            this.units = expressionUnits;
        }

        public ExpressionData(ExpressionData x) : this()
        {
            this.unitsType = x.unitsType;
            this.Value = x.Value;
            // Builds a new UnitsData from the source's units, so the copy and the original do not
            // share one units object.
            this.units = new UnitsData(x.units);
            this.OutputToSinda = x.OutputToSinda;
            this.ExpressionInSindaUnits = x.ExpressionInSindaUnits;
            this.DisableWarnings = x.DisableWarnings;
            this.Comment = x.Comment;
        }

        /// <summary>
        /// Data contract deserialization skips constructors, so this hook sets the defaults first.
        /// Members missing from the stored data then keep those defaults instead of being null.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializingChildMethod(StreamingContext context)
        {
            Initialize();
        }

        private void Initialize()
        {
            unitsType = UnitsData.UnitsType.DIMENSIONLESS;
            this.Value = String.Empty;
            this.units = new UnitsData(OpenTDv63.Units.WorkingUnits);
            this.OutputToSinda = false;
            this.ExpressionInSindaUnits = false;
            this.DisableWarnings = false;
            this.Comment = String.Empty;
        }

#region ITdDerived

        double ITdDerived.TdVersion { get { return 5; } }

        string ITdDerived.TdSourcePathname { get { return "src\\Gui\\Expression.cpp"; } }

        string ITdDerived.TdClassName { get { return null; } }

#endregion ITdDerived

        [DataMember()]
        public UnitsData.UnitsType unitsType { get; set; }
        [DataMember()]
        public UnitsData units { get; set; }
        [DataMember()]
        public bool OutputToSinda { get; set; }
        [DataMember()]
        public bool ExpressionInSindaUnits { get; set; }
        [DataMember()]
        public bool DisableWarnings { get; set; }
        [DataMember()]
        public string Comment { get; set; }
        [DataMember()]
        public string Value { get; set; }

        /// <summary>
        /// Lets an ExpressionData be used where a string is expected. A null reference throws
        /// NullReferenceException, because x.ToString() is called on it.
        /// </summary>
        public static implicit operator string(ExpressionData x) { return x.ToString(); }
        public override string ToString()
        {
            return Value;
        }
    }
}
