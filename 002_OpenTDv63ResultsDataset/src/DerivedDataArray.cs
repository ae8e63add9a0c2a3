using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Utility;

namespace OpenTDv63.Results.Dataset {
    /// <summary>
    /// Base class for all classes that derive the values in the DataArray from other data sources.
    /// All methods and properties that actually read and set the values are virtual.
    /// By overriding SetDerivedData() and deriving the Count (through .. InputArray.Count or something),
    /// the whole class will operate properly.
    /// </summary>
    public abstract class DerivedDataArray : DataArray {
        /// <summary>Derived array.</summary>
        public DerivedDataArray(DataArrayCollection inputCollection) {
            // The collection is stored as given, so it may be null; CheckData reports that when
            // values are first read.
            InputCollection = inputCollection;
            IgnoreNaNInCalculations = false;
        }

        /// <summary>Derived array.</summary>
        public DerivedDataArray() : this(new DataArrayCollection()) {
        }

        /// <summary>Arrays from which values are derived.</summary>
        public DataArrayCollection InputCollection { get; set; }

        /// <summary>
        /// Setting this flag to true means NOT treating NaN properly,
        /// as if 4/NaN == 0 || NaN > 0 == False, instead of NaN.
        /// </summary>
        public bool IgnoreNaNInCalculations { get; set; }

        /// <summary>
        /// Dataset of the inputCollection.
        /// Derived from the InputArray.
        /// Overriden setter has no effect.
        /// </summary>
        public override Dataset SourceDataset {
            // Read live from the input collection, so replacing InputCollection changes the
            // reported dataset.
            get { return InputCollection.SourceDataset; }
            // Empty on purpose: the copy constructor and parsing may assign this, and the derived
            // value must win.
            internal set { }
        }

        /// <summary>
        /// Number of the item that is responsible for this array.
        /// Derived from the InputArray.
        /// Overriden setter has no effect.
        /// </summary>
        public override ItemIdentifier SourceItem {
            get { return InputCollection.SourceItem; }
            internal set { }
        }

        /// <summary>
        /// Reads the values, using both units .. First calls SetDerivedData() to recalculate all values.
        /// </summary>
        /// <param name="units">Reading units.</param>
        public override List<double> GetValues(UnitsData units) {
            // Values are rebuilt on every read, so changes to the input arrays show up without any
            // explicit refresh.
            SetDerivedData();
            return base.GetValues(units);
        }

        /// <summary>
        /// Number of elements in the array .. First calls SetDerivedData() to recalculate all values.
        /// </summary>
        public override int Count {
            get {
                // Count also rebuilds the whole array, so calling it in a loop repeats the full
                // calculation each time.
                SetDerivedData();
                return base.Count;
            }
        }

        /// <summary>
        /// Index access is not supported by derived data arrays; always throws.
        /// </summary>
        /// <param name="index">Index within the array.</param>
        public override double this[int index] {
            // Values exist only after a rebuild, and a single-index read would bypass that
            // rebuild.
            get { throw new OpenTDException("Derived data arrays do not support index access"); }
            set { throw new OpenTDException("Derived data arrays do not support index access"); }
        }

        /// <summary>
        /// Derive name from input collection.
        /// </summary>
        /// <returns></returns>
        protected override string GetSelfSuggestedName() {
            return InputCollection.Name;
        }

        /// <summary>
        /// SetDerivedData method. Calls CheckData() and nothing else.
        /// </summary>
        protected virtual void SetDerivedData() {
            // Overrides call this first and then fill ValuesSI, so a bad input collection throws
            // before any work is done.
            CheckData();
        }

        /// <summary>
        /// Checks the input InputCollection.
        /// </summary>
        protected override void CheckData() {
            base.CheckData();
            // Null must be tested before Count, which would otherwise throw a
            // NullReferenceException.
            if (InputCollection == null) {
                throw new OpenTDException("Input arrays list is null.");
            }
            if (InputCollection.Count == 0) {
                throw new OpenTDException("Input arrays list does not contain any items.");
            }
        }
    }
}
