/*
 * Base for derived arrays whose inputs must all share one standard data subtype. CheckData throws
 * if any input's StandardDataSubtype differs from the first input's, and SetDerivedData gives the
 * result the first input's Subtype.
 */
using OpenTDv63.Results;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    public abstract class OneSubtypeDerivedDataArray : DerivedDataArray
    {
        public OneSubtypeDerivedDataArray(DataArrayCollection inputCollection) : base(inputCollection)
        {
        }

        public OneSubtypeDerivedDataArray()
        {
        }

        protected override void SetDerivedData()
        {
            base.SetDerivedData();
            // First() throws on an empty input collection. CheckData compares only the standard
            // part, so any other part of the copied Subtype comes from the first input alone.
            this.Subtype = this.InputCollection.First().Subtype;
        }

        protected override void CheckData()
        {
            base.CheckData();
            bool first = true;
            // DIMENSIONLESS is only a starting value that the first input replaces; an empty
            // collection passes this loop without error.
            StandardDataSubtypes comp = StandardDataSubtypes.DIMENSIONLESS;

            foreach (DataArray array in this.InputCollection)
            {
                if (first)
                {
                    comp = array.Subtype.StandardDataSubtype;
                    first = false;
                }
                else if (comp != array.Subtype.StandardDataSubtype)
                {
                    throw new OpenTDException("Input arrays must have the same data subtype.");
                }
            }
        }
    }
}
