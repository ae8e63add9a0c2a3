/*
 * Pairs a numeric value carrying dimension T with an ExpressionData. Implicit conversions to and
 * from double, string and ExpressionData let either part be supplied on its own.
 */
using System.Runtime.Serialization;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    [DataContract]
	internal struct Expressible<T> where T: IDimension, new()
	{
		/// <summary>
		/// Stored in Value when only an expression is given, to mark that no real number was
		/// supplied.
		/// </summary>
		private const double badVal = -12345678.0;

		public Expressible(double value, ExpressionData expression) : this()
		{
            Value = new Dimensional<T>(value);
			// A null expression becomes a new empty ExpressionData, so these constructors never
			// leave Expression null; default(Expressible<T>) still has it null.
			if(expression == null)
                Expression = new ExpressionData();
			else
                Expression = new ExpressionData(expression);
		}

		public Expressible(double value)
			:
				this(value, new ExpressionData()) { }

		public Expressible(ExpressionData expression)
			:
				this(badVal, expression) { }

		public Expressible(string expression) : this()
		{
			Value = new Dimensional<T>(badVal);
			if (expression == null)
				Expression = new ExpressionData();
			else
				Expression = new ExpressionData(expression);
		}

        [DataMember]
        public Dimensional<T> Value { get; private set; }
        [DataMember]
        public ExpressionData Expression { get;private set; }

		public static implicit operator Expressible<T>(double x)
		{
			return new Expressible<T>(x);
		}

		public static implicit operator double(Expressible<T> x)
		{
			return x.Value;
		}

		public static implicit operator Expressible<T>(string x)
		{
			return new Expressible<T>(x);
		}

		/// <summary>
		/// Goes through a new ExpressionData, which in turn converts implicitly to string.
		/// </summary>
		public static implicit operator string(Expressible<T> x)
		{
			return new ExpressionData(x.Expression);
		}

		public static implicit operator Expressible<T>(ExpressionData x)
		{
			return new Expressible<T>(x);
		}

		public static implicit operator ExpressionData(Expressible<T> x)
		{
			return new ExpressionData(x.Expression);
		}

		public override string ToString()
		{
			return string.Format("\"{0}\", {1}", Expression, Value);
		}
	}
}
