using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Results.Utility;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// A list of DataItemIdentifiers, with the items and the subtype they have in common.
    /// </summary>
    public class DataItemIdentifierCollection : List<DataItemIdentifier>
    {
        public DataItemIdentifierCollection() { }

        public DataItemIdentifierCollection(IEnumerable<DataItemIdentifier> collection) : base(collection) { }

        /// <summary>
        /// Each name is parsed by DataItemIdentifier(string).
        /// </summary>
        public DataItemIdentifierCollection(params string[] sindaNames) : base(sindaNames.Select(name => new DataItemIdentifier(name))) { }

        /// <summary>
        /// Pairs every item with the same subtype.
        /// </summary>
        public DataItemIdentifierCollection(ItemIdentifierCollection itemIdentifiers, DataSubtype subtype)
            : base(itemIdentifiers.Select(item => new DataItemIdentifier(item, subtype))) { }

        public ItemIdentifierCollection ItemIdentifiers
        {
            get { return new ItemIdentifierCollection(this.Select(dataItem => dataItem.ItemIdentifier)); }
        }

        /// <summary>
        /// The subtype of every item, or null when they differ or the collection is empty.
        /// </summary>
        public DataSubtype Subtype
        {
            get { return this.GetCommonValueEquatable<DataItemIdentifier, DataSubtype>("Subtype", null); }
        }

        public override string ToString()
        {
            return string.Join(", ", this);
        }
    }
}
