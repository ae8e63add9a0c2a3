namespace OpenTDv63.Results.Dataset.Topology
{
    using OpenTDv63.Results.Dataset;

    /// <summary>
    /// Base class for all of the object info classes
    /// </summary>
    public class ObjectInfoBase : IObjectInfoBase
    {
        /// <summary>
        /// Constructor specifying the pcs name and id of the object.
        /// </summary>
        /// <param name="sindaName">Name and id of the object.</param>
        public ObjectInfoBase(SindaName sindaName)
        {
            // The identifier is built once from the name, with no record number (-1) like any
            // submodel item's.
            this.SindaName = sindaName;
            this.ItemIdentifier = new ItemIdentifier(
                OpenTDv63.Results.Dataset.ItemIdentifier.Types.SUBMODEL_ID, sindaName.Submodel, sindaName.Id, -1L, string.Empty);
        }


        /// <summary>
        /// Gets the name of the object as derived from the pcs network.
        /// </summary>
        public SindaName SindaName { get; private set; }

        /// <summary>
        /// Gets the item identifier of the object.
        /// </summary>
        /// <seealso cref="IDataset.GetData(ItemIdentifierCollection, DataSubtype, UnitsData)"/>
        /// <seealso cref="ItemIdentifier"/>
        public ItemIdentifier ItemIdentifier { get; private set; }

    }
}
