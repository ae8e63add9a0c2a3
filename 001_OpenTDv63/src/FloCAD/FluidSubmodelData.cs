using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;

namespace OpenTDv63.FloCAD
{
    /// <summary>
    /// Fluid submodel settings sent to the remote service; FluidSubmodel is listed as a known type
    /// so a derived instance can travel where this type is declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(FluidSubmodel))]
    public class FluidSubmodelData : SubmodelData
    {
        public FluidSubmodelData() : this("FLOW") { }
        public FluidSubmodelData(string name)
            : base(name)
        {
            // The three Fluid lists are parallel: entry i of each describes the same fluid, so
            // their lengths must stay equal (CheckData enforces this).
            FluidIds = new List<int>();
            FluidLetters = new List<int>();
            FluidFilenames = new List<string>();
            // A new submodel starts with exactly one fluid: id 8729, letter 0 (A) and an empty
            // filename.
            FluidIds.Add(8729);
            FluidLetters.Add(0);
            FluidFilenames.Add("");
        }

        [DataMember]
        public List<int> FluidIds { get; set; }

        [DataMember]
        public List<int> FluidLetters { get; set; }

        [DataMember]
        public List<string> FluidFilenames { get; set; }

        /// <summary>
        /// Ensures the array lengths of the FluidIds, FluidLetters, and FluidFilenames are the same.
        /// Ensures the FluidLetters are unique and between 0 and 25.
        /// </summary>
        /// <exception cref="BadDataException">
        /// Array lengths don't match. Array values exist out of range (e.g. FluidLetters &gt; 25).
        /// </exception>
        public void CheckData()
        {
            int lenIds = FluidIds.Count;
            int lenLetters = FluidLetters.Count;
            int lenNames = FluidFilenames.Count;
            // Only lengths are compared here; an empty set of lists passes this check and the
            // letter check.
            if (lenIds != lenLetters || lenLetters != lenNames)
            {
                throw new BadDataException("Fluid array lengths don't match: FluidIds: " + lenIds +
                    ", FluidLetters: " + lenLetters + ", Filenames: " + lenNames);
            }

            // Runs after the length check, so letter checks only happen on lists that already line
            // up.
            CheckFluidLetters();
        }

        /// <summary>
        /// Checks if the FluidLetters are okay.
        /// </summary>
        /// <exception cref="BadDataException">One or more FluidLetters contains bad data.</exception>
        public void CheckFluidLetters()
        {
            // FluidLetters needs to be unique.
            if (FluidLetters.Distinct().Count() != FluidLetters.Count)
            {
                throw new BadDataException("FluidLetters contains one or more repeated integers.");
            }

            // Letters map 0 to A through 25 to Z, so only 26 distinct fluids can be assigned.
            foreach (int i in FluidLetters)
            {
                if (i < 0 || i > 25)
                {
                    throw new BadDataException("FluidLetters contains one or more integers <0 or >25. " +
                        "(0 = A, 1 = B, etc.)");
                }
            }
        }

        /// <summary>
        /// Clears the Fluid* lists.
        /// </summary>
        public void ClearFluidLists()
        {
            // All three lists are cleared together so they stay parallel; callers must add entries
            // to each list in the same order afterwards.
            FluidFilenames.Clear();
            FluidIds.Clear();
            FluidLetters.Clear();
        }

        /// <summary>
        /// Lets a plain submodel name be assigned where a FluidSubmodelData is expected, producing
        /// the default single-fluid lists.
        /// </summary>
        public static implicit operator FluidSubmodelData(string submodelName)
        {
            return new FluidSubmodelData(submodelName);
        }

        public static implicit operator string(FluidSubmodelData s)
        {
            // Throws NullReferenceException when s is null.
            return s.ToString();
        }

        protected override void ProxyRename(string from, string to)
        {
            // The rename is done through the proxy; a failing status is passed to CheckStatus.
            ThermalDesktop.CheckStatus(TdProxy.RenameFluidSubmodel(from, to));
        }
    }
}
