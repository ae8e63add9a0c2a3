using System;
using System.Text.RegularExpressions;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// An item (for example MAIN.32) together with the subtype of its data (for example T) and,
    /// optionally, the units wanted for it. Two identifiers are equal when their item and subtype
    /// are equal; the units are not compared.
    /// </summary>
    public class DataItemIdentifier
    {
        private static readonly Regex submodelSubtypeIdPattern = new Regex(@"^([A-Za-z][A-Za-z_0-9]{0,31})\.([A-Za-z]+)([0-9]+)$");

        /// <summary>
        /// A null subtype means dimensionless, as in DataArray.
        /// </summary>
        public DataItemIdentifier(ItemIdentifier itemIdentifier, DataSubtype subtype, UnitsData units = null)
        {
            this.ItemIdentifier = itemIdentifier;
            this.Subtype = subtype ?? new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);
            this.Units = units;
        }

        /// <summary>
        /// "TIMEN" gives the solution time. "MAIN.T32" gives node MAIN.32 with subtype T (the
        /// subtype name may end in a fluid constituent, as in "LOOP.XGA5"). Any other name must be
        /// a register name, such as "TSUM", and is dimensionless.
        /// </summary>
        public DataItemIdentifier(string sindaName)
        {
            sindaName = sindaName.Trim();

            if (sindaName.Equals("TIMEN", StringComparison.OrdinalIgnoreCase))
            {
                this.ItemIdentifier = new ItemIdentifier("TIMEN");
                this.Subtype = new DataSubtype(StandardDataSubtypes.TIMEN);
                return;
            }

            var match = submodelSubtypeIdPattern.Match(sindaName);
            if (match.Success)
            {
                this.ItemIdentifier = new ItemIdentifier(match.Groups[1].Value + "." + match.Groups[3].Value);
                this.Subtype = new DataSubtype(new FullStandardDataSubtype(match.Groups[2].Value));
                return;
            }

            if (!ItemIdentifier.registerPattern.IsMatch(sindaName))
            {
                throw new OpenTDException("'" + sindaName + "' not recognized as TIMEN, SUBMODEL.SUBTYPEID or a register name.");
            }
            this.ItemIdentifier = new ItemIdentifier(sindaName);
            this.Subtype = new DataSubtype(StandardDataSubtypes.DIMENSIONLESS);
        }

        public ItemIdentifier ItemIdentifier { get; private set; }

        public DataSubtype Subtype { get; private set; }

        public UnitsData Units { get; private set; }

        /// <summary>
        /// Submodel items read as they are written ("MAIN.T32"), registers by their name, and
        /// other items as the item followed by the subtype.
        /// </summary>
        public override string ToString()
        {
            switch (ItemIdentifier.Type)
            {
                case ItemIdentifier.Types.SUBMODEL_ID:
                    return String.Format("{0}.{1}{2}", ItemIdentifier.Submodel, Subtype, ItemIdentifier.Id);
                case ItemIdentifier.Types.REGISTER:
                    return ItemIdentifier.ToString();
                default:
                    return ItemIdentifier + " " + Subtype;
            }
        }

        #region equality

        public override bool Equals(object obj)
        {
            var x = obj as DataItemIdentifier;
            if (((object)x) == null) { return false; }
            return this.ItemIdentifier == x.ItemIdentifier && this.Subtype == x.Subtype;
        }

        public static bool operator ==(DataItemIdentifier x1, DataItemIdentifier x2)
        {
            if (((object)x1) == null) { return ((object)x2) == null; }
            return x1.Equals(x2);
        }

        public static bool operator !=(DataItemIdentifier x1, DataItemIdentifier x2)
        {
            return !(x1 == x2);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            hash = hash * 29 + (ItemIdentifier == null ? 0 : ItemIdentifier.GetHashCode());
            hash = hash * 29 + Subtype.GetHashCode();
            return hash;
        }

        #endregion
    }
}
