/*
 * Combines several input datasets into one view for listing submodels, registers and entity ids.
 * Each query first runs CheckInputDatasets, which throws when InputDatasets is null or empty. It
 * then asks every input in turn and merges the answers through a HashSet, so a name or id reported
 * by several inputs appears only once. The order of the returned list follows the set, not the
 * order of the inputs. Source names a source only when all inputs agree on it.
 */
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset {
	public abstract class DerivedDataset : RecordFocusedDataset, IDataset {
		public DerivedDataset() {
			// Starts empty, so every query throws until inputs are added; the setter can also
			// replace the list with null, which CheckInputDatasets reports.
			InputDatasets = new List<Dataset>();
		}

		public List<Dataset> InputDatasets { get; set; }

		#region IDataset Implementations

		public override string Source {
			get {
				// A failed input check is turned into an empty string here instead of an
				// exception, so reading Source on a dataset with no inputs does not throw.
				try {
					CheckInputDatasets();
				}
				catch {
					return string.Empty;
				}

				var firstSource = InputDatasets.First().Source;
				// Example: inputs with sources A and A give A; inputs with A and B give an empty
				// string, since no single source covers them.
				if (InputDatasets.All(d => d.Source == firstSource)) {
					return firstSource;
				}

				return string.Empty;
			}
			// Source can only be derived; any attempt to set it throws.
			protected set { throw new OpenTDException("Cannot set DerivedDataArray.SourceDataset directly. It will be derived from InputArrays."); }
		}

		public override List<string> GetThermalSubmodels() {
			CheckInputDatasets();

			// The HashSet drops duplicates across inputs; for example, submodels {X, Y} and {Y, Z}
			// give three names.
			var submodels = new HashSet<string>();
			foreach (var i in InputDatasets) {
				foreach (var s in i.GetThermalSubmodels()) {
					submodels.Add(s);
				}
			}

			return new List<string>(submodels);
		}

		public override List<string> GetFluidSubmodels() {
			CheckInputDatasets();

			var submodels = new HashSet<string>();
			foreach (var i in InputDatasets) {
				foreach (var s in i.GetFluidSubmodels()) {
					submodels.Add(s);
				}
			}

			return new List<string>(submodels);
		}

		public override List<string> GetRegisterNames() {
			CheckInputDatasets();

			var registerNames = new HashSet<string>();
			foreach (var i in InputDatasets) {
				foreach (var s in i.GetRegisterNames()) {
					registerNames.Add(s);
				}
			}

			return new List<string>(registerNames);
		}

		/// <summary>
		/// The same submodel name is passed to every input, and equal ids from different inputs
		/// collapse to one entry.
		/// </summary>
		public override List<long> GetNodeIds(string submodel) {
			CheckInputDatasets();

			var ids = new HashSet<long>();
			foreach (var i in InputDatasets) {
				foreach (var j in i.GetNodeIds(submodel)) {
					ids.Add(j);
				}
			}

			return new List<long>(ids);
		}

		public override List<long> GetLumpIds(string submodel) {
			CheckInputDatasets();

			var ids = new HashSet<long>();
			foreach (var i in InputDatasets) {
				foreach (var j in i.GetLumpIds(submodel)) {
					ids.Add(j);
				}
			}

			return new List<long>(ids);
		}

		public override List<long> GetPathIds(string submodel) {
			CheckInputDatasets();

			var ids = new HashSet<long>();
			foreach (var i in InputDatasets) {
				foreach (var j in i.GetPathIds(submodel)) {
					ids.Add(j);
				}
			}

			return new List<long>(ids);
		}

		public override List<long> GetTieIds(string submodel) {
			CheckInputDatasets();

			var ids = new HashSet<long>();
			foreach (var i in InputDatasets) {
				foreach (var j in i.GetTieIds(submodel)) {
					ids.Add(j);
				}
			}

			return new List<long>(ids);
		}

		public override List<long> GetFtieIds(string submodel) {
			CheckInputDatasets();

			var ids = new HashSet<long>();
			foreach (var i in InputDatasets) {
				foreach (var j in i.GetFtieIds(submodel)) {
					ids.Add(j);
				}
			}

			return new List<long>(ids);
		}

		public override List<long> GetIfaceIds(string submodel) {
			CheckInputDatasets();

			var ids = new HashSet<long>();
			foreach (var i in InputDatasets) {
				foreach (var j in i.GetIfaceIds(submodel)) {
					ids.Add(j);
				}
			}

			return new List<long>(ids);
		}

		public override List<long> GetConductorIds(string submodel) {
			CheckInputDatasets();

			var ids = new HashSet<long>();
			foreach (var i in InputDatasets) {
				foreach (var j in i.GetConductorIds(submodel)) {
					ids.Add(j);
				}
			}

			return new List<long>(ids);
		}

		/// <summary>
		/// This is virtual so subclasses can add checks; every query above calls it first, and
		/// Source catches its exception.
		/// </summary>
		protected virtual void CheckInputDatasets() {
			if (InputDatasets == null) {
				throw new OpenTDException("InputDatasets list is null.");
			}
			if (InputDatasets.Count == 0) {
				throw new OpenTDException("InputDatasets list does not contain any items.");
			}
		}

		#endregion
	}
}
