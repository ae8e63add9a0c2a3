using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using OpenTDv63.Utility;

namespace OpenTDv63.Results.Dataset {
	/// <summary>
	/// Arra of a single variable.
	/// </summary>
	public class DataArray : IAutoName, IEnumerable<double> {
		#region Constructors

		/// <summary>Simple array with data.</summary>
		public DataArray(DataItemIdentifier dataItem, IEnumerable<double> values, UnitsData units)
			:this(dataItem.Subtype, values, units, dataItem.ItemIdentifier) {}

		/// <summary>Basic empty data array.</summary>
		public DataArray() : this(StandardDataSubtypes.DIMENSIONLESS, new List<double>(), null, null){}

		/// <summary>Basic data array with dimensionless values.</summary>
		public DataArray(IEnumerable<double> values)
			: this(StandardDataSubtypes.DIMENSIONLESS, values, null, null) { }

		/// <summary>Basic data array.</summary>
		public DataArray(DataSubtype subtype, IEnumerable<double> values, UnitsData units, ItemIdentifier item = null ) {
			//Init basics
			AutoNamer = new AutoNamer(GetSelfSuggestedName);

			//Set values
			SetValues(values, subtype, units, item);
		}

		/// <summary>
		/// Copy constructor.
		/// If you create child classes, you should implement a similar constructor.
		/// </summary>
		public DataArray(DataArray x)
			: this(x.Subtype, x.GetValues(Units.SI), Units.SI, x.SourceItem)
		{
			// Set after the constructor chain runs, so GetSelfSuggestedName does not see the
			// dataset during construction.
			SourceDataset = x.SourceDataset;
		}

		#endregion

		/// <summary>
		/// Sets the values, type and source.
		/// </summary>
		public virtual void SetValues(IEnumerable<double> values, DataSubtype subtype = null, UnitsData units = null, ItemIdentifier item = null) {
			if (values == null) {
				throw new OpenTDException("IEnumerable<double> values is null.");
			}
			if (subtype == null) {
				// A missing subtype defaults to dimensionless, so the values are stored without
				// unit conversion.
				Subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);
			}
			else {
				Subtype = subtype;
			}
			if (units == null) {
				// A missing units argument means the input is read as working units, not SI.
				units = new UnitsData(Units.WorkingUnits);
			}
			SourceItem = item;
			var dimension = Subtype.Dimension;

			//Convert and set values
			ValuesSI = Units.Convert(dimension, units, values.ToList(), Units.SI, Subtype.IsDimensionalOnlyIfPositive);
		}

		/// <summary>
		/// The dataset in which this data is stored.. Automatically set.
		/// </summary>
		public virtual Dataset SourceDataset { get; internal set; }

		/// <summary>
		/// Number of the item (in the dataset) that is responsible for this array. Set during parsing. Can be set externally.
		/// </summary>
		public virtual ItemIdentifier SourceItem { get; internal set; }

		/// <summary>
		/// Subtype describing the item. Set during parsing. Can be set externally.
		/// </summary>
		public virtual DataSubtype Subtype { get; set; }

		/// <summary>
		/// Returns data item identifier of this data set. Returns null in case the Source item or Subtype is not set.
		/// </summary>
		public DataItemIdentifier SourceDataItem {
			get { return SourceItem != null && Subtype != null ? new DataItemIdentifier(SourceItem, Subtype) : null; }
		}

		/// <summary>
		/// Represents the dimensionality of the data array.
		/// </summary>
		public UnitsData.UnitsType Dimension {
			get { return Subtype.Dimension; }
		}

		/// <summary>Data Value is integer.</summary>
		public bool IsInteger {
			get { return Subtype.ValueType == DataSubtype.ValueTypes.INTEGER; }
		}

		/// <summary>Returns the values with current working units.</summary>
		public List<double> GetValues() {
			return GetValues(Units.WorkingUnits);
		}

		/// <summary>Returns the values.</summary>
		public virtual List<double> GetValues(UnitsData units) {
			if (units == Units.SI) {
				// Returns a copy, so callers cannot change the stored values through the returned
				// list.
				return new List<double>(ValuesSI);
			}
			return Units.Convert(Subtype.Dimension, Units.SI, ValuesSI, units, Subtype.IsDimensionalOnlyIfPositive);
		}

		/// <summary>Number of elements in the array.</summary>
		public virtual int Count { get { return ValuesSI.Count; } }

		/// <summary>Accesses a single item in the array with cuttent working units.</summary>
		/// <param name="index">Index within the array.</param>
		public virtual double this[int index] {
			get {
				var valueSI = ValuesSI[index];
				// For subtypes that are dimensional only when positive, zero and negative values
				// are returned raw, matching the setter.
				if (Subtype.IsDimensionalOnlyIfPositive && valueSI <= 0) {
					return valueSI;
				}
				else {
					return Units.Convert(Subtype.Dimension, Units.SI, valueSI, Units.WorkingUnits);
				}
			}
			set {
				if (Subtype.IsDimensionalOnlyIfPositive && value <= 0) {
					ValuesSI[index] = value;
				}
				else {
					var dimension = Subtype.Dimension;
					// The converted value is written to the stored list, so it persists in SI and
					// does not depend on later unit changes.
					ValuesSI[index] = Units.Convert(dimension, Units.WorkingUnits, value, Units.SI);
				}
			}
		}

		#region Values

		/// <summary>Data values in SI</summary>
		protected List<double> ValuesSI;

		#endregion

		#region Implicit Conversions

		/// <summary>
		/// Returns all values in working units.
		/// </summary>
		public static implicit operator List<double>(DataArray x) {
			return x.GetValues();
		}

		/// <summary>
		/// Allows a single array to be passed where a list of arrays is expected.
		/// </summary>
		public static implicit operator List<DataArray>(DataArray x) {
			return new List<DataArray> {x};
		}

		#endregion

		#region Checks

		protected virtual void CheckData() { }

		#endregion

		#region AutoName Infrastructure

		/// <summary>
		/// Name management container.
		/// </summary>
		protected AutoNamer AutoNamer { get; set; }

		/// <summary>
		/// Name. Setting the name value will negate the auto naming.
		/// </summary>
		public string Name {
			get { return AutoNamer.Name; }
			set { AutoNamer.Name = value; }
		}

		/// <summary>
		/// Suggested AutoName.
		/// </summary>
		public string InternalSuggestedName { 
			get { return AutoNamer.InternalSuggestedName; }
			set { AutoNamer.InternalSuggestedName = value; }
		}

		/// <summary>
		/// Suggested AutoName, that is overriden if InternalSuggestedName is not set. Called from AutoNamer class.
		/// </summary>
		protected virtual string GetSelfSuggestedName() {
			var autoName = string.Empty;

			// The item identifier comes first and the dataset name follows, for example an item
			// name followed by "from" and the dataset name.
			if (SourceDataItem != null && !string.IsNullOrWhiteSpace(SourceDataItem.ToString())) {
				autoName = SourceDataItem.ToString();
			}

			if (SourceDataset != null) {
				var sourceDatasetName = SourceDataset.ToString();
				if (!string.IsNullOrWhiteSpace(sourceDatasetName)) {
					autoName = StringUtility.AppendToStringWithDelimiter(autoName, "from " + sourceDatasetName, " ");
				}
			}

			return autoName;
		}

		public override string ToString() {
			return Name;
		}		

		#endregion

		#region IEnumerable

		IEnumerator IEnumerable.GetEnumerator() {
			return new DataArrayEnumerator(this);
		}

		public IEnumerator<double> GetEnumerator() {
			return new DataArrayEnumerator(this);
		}

		#endregion
	}
}
