/*
 * Holds the settings of an array interpolation routine: X and Y arrays, each with expressions and
 * units, interpolation and input types, multiplier, period and logic text. Validate checks the
 * arrays, symbols and type-specific rules and throws OpenTDException on the first problem.
 * ArrayInterpolation calls it before sending the object to TD.
 */
using System;
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63
{
    /// <summary>
    /// TD Object used to interpolate a value based on a pair of input arrays.
    /// </summary>
	[DataContract]
	[KnownType(typeof(ArrayInterpolation))]
    public class RcArrayInterpolationData : LogicObject, ITdDerived 
    {
		/// <summary>
		/// The maximum difference between X values to be considered the same point.
		/// </summary>
		public static readonly Double EPSILON = 0.000001;

		#region creators

		public RcArrayInterpolationData() { }
		#endregion

		#region ITdDerived

		/// <summary>
		/// ITdDerived metadata naming the TD source and version this data mirrors.
		/// </summary>
		double ITdDerived.TdVersion
		{
			get { return 6.0; }
		}

		string ITdDerived.TdSourcePathname
		{
			get { return @"src\FloCAD\RcArrayInterpolation.cpp"; }
		}
		#endregion

		#region enums

		/// <summary>
		/// For TIME, the X values must be in time order. USER needs the User field to be set, as
		/// Validate enforces.
		/// </summary>
		public enum InputTypes : int
		{
			TIME = 0, /** Array must be in time order */
			REGISTER = 1,
			USER = 2
		}

        /// <summary>
		/// Determines interpolation method.
		/// </summary>
        public enum InterpTypes : int
		{
			LINEAR = 0,
			CYCLICAL = 1,
			PARABOLIC = 2,
			LAGRANGIAN = 3,
			STEP = 4,
			CYCLICALPARABOLIC = 5
		}

		#endregion

		#region properties

		/// <summary>
		/// Determines the treatment of the X values:
		/// TIME: Array must be in time order
		/// </summary>
		[DataMember]
		public InputTypes InputType { get; set; }

		[DataMember]
		public InterpTypes InterpType { get; set; }

		[DataMember]
		public Double Period { get; set; }

		[DataMember]
		public Boolean ApplyMult { get; set; }

		[DataMember]
			
		public int RoutineType { get; set; }

		[DataMember]
		public Boolean CheckTime { get; set; }

		[DataMember]
		public int XSindaId { get; set; }

		[DataMember]
		public int YSindaId { get; set; }

		/// <summary>
		/// X values.
		/// </summary>
		[DataMember]
		public ListSI X_SI { get; set; } = new ListSI();

		[DataMember]
		public ExpressionArrayClassData XExp { get; set; } = new ExpressionArrayClassData();

		[DataMember]
		public UnitsData.UnitsType XUnitsType { get; set; } = UnitsData.UnitsType.DIMENSIONLESS;

		/// <summary>
		/// Y values.
		/// </summary>
		[DataMember]
		public ListSI Y_SI { get; set; } = new ListSI();

		[DataMember]
		public ExpressionArrayClassData YExp { get; set; } = new ExpressionArrayClassData();

		[DataMember]
		public UnitsData.UnitsType YUnitsType { get; set; } = UnitsData.UnitsType.DIMENSIONLESS;

		/// <summary>
		/// The multiplier defaults to 1.0, so leaving it unchanged does not scale the result.
		/// </summary>
		[DataMember]
		public Double Multiplier { get; set; } = 1.0;

		[DataMember]
		public ExpressionData MultiplierExpression { get; set; } = new ExpressionData();

		[DataMember]
		public ExpressionData PeriodExpression { get; set; } = new ExpressionData();

		[DataMember]
		public String InputSymbol { get; set; } = String.Empty;

		[DataMember]
		public String OutputSymbol { get; set; } = String.Empty;

		[DataMember]
		public String User { get; set; } = String.Empty;

		/// <summary>
		/// The default order of 3 only matters for LAGRANGIAN, where Validate needs at least 3 X
		/// points.
		/// </summary>
		[DataMember]
		public int Order { get; set; } = 3;

		[DataMember]
		public String PreLogic { get; set; } = String.Empty;

		[DataMember]
		public String PostLogic { get; set; } = String.Empty;

		#endregion

		/// <summary>
		/// The checks run in a fixed order and stop at the first failure, so only one problem is
		/// reported per call.
		/// </summary>
		public void Validate()
		{
			if (X_SI.Count == 0) { throw new OpenTDException("X array cannot be empty."); }
			if (Y_SI.Count == 0) { throw new OpenTDException("Y array cannot be empty."); }
			if (OutputSymbol.Length == 0) { throw new OpenTDException("Output symbol must be specified"); }

			// User is required only when InputType is USER; for the other types it may stay empty.
			if (InputType == InputTypes.USER && User.Length == 0)
				{ throw new OpenTDException("User must be specified for 'user' types"); }

			// Both cyclic types need the X array to start at zero, checked within EPSILON.
			if (InterpType == InterpTypes.CYCLICAL || InterpType == InterpTypes.CYCLICALPARABOLIC)
			{
				// For example, a first X of 0.0000005 passes, but 0.00001 is more than EPSILON
				// from zero and throws.
				if (Math.Abs(X_SI[0]) > EPSILON)
				{
					throw new OpenTDException("Cyclic array interpolations time array must start at zero");
				}
			}

			// The check rejects an Order larger than the number of X points: with the default
			// Order 3, two points throw and three pass.
			if (InterpType == InterpTypes.LAGRANGIAN && Order > X_SI.Count)
			{
				throw new OpenTDException("Order of Interpolation must have at least (order + 2) input data points.");
			}
		}
 	}
}
