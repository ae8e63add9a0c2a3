/*
 * Pairs a standard data subtype with a fluid constituent, built either directly or by parsing one
 * string in the form ToString writes, where the constituent name follows the subtype with no
 * separator. The string constructor first tries the whole text as a subtype and only then splits
 * off its last character as the constituent.
 */
using System;

namespace OpenTDv63.Results.Dataset
{
    public struct FullStandardDataSubtype
    {
        public FullStandardDataSubtype(StandardDataSubtypes subtype, FluidConstituents fluidConstituent) 
        {
            this.Subtype = subtype;
            this.FluidConstituent = fluidConstituent;
        }

        /// <summary>
        /// Chains to the two-argument constructor with DEFAULT, so ToString prints only the subtype
        /// name, while a whole-string parse in the string constructor sets NOT_SET instead.
        /// </summary>
        public FullStandardDataSubtype(StandardDataSubtypes subtype) : this(subtype, FluidConstituents.DEFAULT)
        {
        }

        /// <summary>
        /// Parsing ignores case, so "deltap" gives DeltaP. A whole-string match gives fluid NOT_SET,
        /// not DEFAULT. Otherwise the last character is tried as the constituent and the rest as
        /// the subtype. An empty string throws ArgumentOutOfRangeException from Substring.
        /// </summary>
        public FullStandardDataSubtype(string fullStdSubtype)
        {
            // The constituent parse below has no ignore-case flag, so after this upper-casing it
            // can match only constituent names written in capitals.
            fullStdSubtype = fullStdSubtype.ToUpper();
            var tempSubtype = StandardDataSubtypes.NOT_SET;
            var tempFluid = FluidConstituents.NOT_SET;

            if (!System.Enum.TryParse<StandardDataSubtypes>(fullStdSubtype, true, out tempSubtype))
            {
                // Split example: for "ABC", possibleFluid is "C" and possibleNotFluid is "AB". A
                // one-character string leaves possibleNotFluid empty, which fails to parse and
                // throws the OpenTDException below.
                var possibleFluid = fullStdSubtype.Substring(fullStdSubtype.Length - 1);
                var possibleNotFluid = fullStdSubtype.Substring(0, fullStdSubtype.Length - 1);

                if (!System.Enum.TryParse<StandardDataSubtypes>(possibleNotFluid, true, out tempSubtype))
                    throw new OpenTDException($"Could not parse '{fullStdSubtype}' as a DataSubtypes enum.");

                if (!System.Enum.TryParse<FluidConstituents>(possibleFluid, out tempFluid))
                    throw new OpenTDException($"Could not parse '{fullStdSubtype}' as a DataSubtypes enum.");
            }

            this.Subtype = tempSubtype;
            this.FluidConstituent = tempFluid;
        }

        /// <summary>
        /// The setters are private, so neither part changes after construction; a default struct
        /// holds the zero value of both enums.
        /// </summary>
        public StandardDataSubtypes Subtype { get; private set; }
        public FluidConstituents FluidConstituent { get; private set; }

        public override string ToString()
        {
            // Comparing with 0 also covers a constituent holding the enum's zero value; any other
            // constituent is appended directly after the subtype name.
            if (this.FluidConstituent == FluidConstituents.DEFAULT || this.FluidConstituent == 0)
            {
                return this.Subtype.ToString();
            }
            else 
            {
                return $"{this.Subtype.ToString()}{this.FluidConstituent.ToString()}";
            }
        }
    }
}
