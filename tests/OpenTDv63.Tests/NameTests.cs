/*
 * Checks name parsing. Input is trimmed and upper-cased, so " MAIN.32" and "tsum" become MAIN.32
 * and TSUM. A submodel.id string equals the two-argument identifier. In a data item, the subtype
 * prefix before the id (T, CGLA, DeltaP) is split off, and CGLA yields fluid constituent A.
 */
using OpenTDv63.Results.Dataset;
using Xunit;

namespace OpenTDv63.Tests
{
    public class NameTests
    {
        [Fact]
        public void ItemAndSubtypeNamesParseAndBadNamesAreRefused()
        {
            var items = new ItemIdentifierCollection(" MAIN.32", "tsum");
            Assert.Equal(new[] { "MAIN.32", "TSUM" }, new[] { items[0].ToString(), items[1].ToString() });
            Assert.Equal(ItemIdentifier.Types.NOT_SET, items.Type);
            Assert.Equal(new ItemIdentifier("MAIN", 32), items[0]);

            var dataItems = new DataItemIdentifierCollection("MAIN.T32", "LOOP.CGLA5", "LOOP.DeltaP3", "timen");
            Assert.Equal("MAIN.T32, LOOP.CGLA5, LOOP.DeltaP3, TIMEN", dataItems.ToString());
            Assert.Equal(FluidConstituents.A, dataItems[1].Subtype.FluidConstituent);
            Assert.Equal(StandardDataSubtypes.DeltaP, dataItems[2].Subtype.StandardDataSubtype);
            Assert.Equal(StandardDataSubtypes.TIMEN, dataItems[3].Subtype.StandardDataSubtype);
            // The collection mixes subtypes, so it reports a null Subtype. MAIN.T32 equals item
            // MAIN.32 paired with subtype T.
            Assert.Null(dataItems.Subtype);
            Assert.Equal(dataItems[0], new DataItemIdentifier(new ItemIdentifier("MAIN.32"), StandardDataSubtypes.T));
            // Subtype names are matched without regard to case and printed in their own casing, so
            // "deltatb" prints as "DeltaTB".
            Assert.Equal("DeltaTB", new FullStandardDataSubtype("deltatb").ToString());

            // A name starting with a digit, an unknown subtype, and a subtype with no id are each
            // refused. An id beyond the range of a long is refused too, and its message quotes the
            // offending digits.
            Assert.Throws<OpenTDException>(() => new ItemIdentifier("9MAIN.1"));
            Assert.Throws<OpenTDException>(() => new DataItemIdentifier("MAIN.NOPE1"));
            Assert.Throws<OpenTDException>(() => new DataItemIdentifier("MAIN.T"));
            var e = Assert.Throws<OpenTDException>(() => new ItemIdentifier("MAIN.99999999999999999999"));
            Assert.Contains("'99999999999999999999'", e.Message);
        }
    }
}
