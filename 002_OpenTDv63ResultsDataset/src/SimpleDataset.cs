/*
 * Base for datasets that produce all their arrays at once: GetData takes the full collection,
 * filters it by the requested items, and marks each returned array with this dataset as its
 * source.
 */
using System.Collections.Generic;

namespace OpenTDv63.Results.Dataset
{
	public abstract class SimpleDataset : Dataset, ISimpleDataset
	{
		protected SimpleDataset() : base()
		{
		}

        public abstract DataArrayCollection GetAllData(bool includeXDataAsFirstArray = true);

        public override DataArrayCollection GetData(DataItemIdentifierCollection dataItems)
        {
            var dsDataArrays = GetAllData().Filter(dataItems);
            foreach (var dsDataArray in dsDataArrays)
                dsDataArray.SourceDataset = this;
            return dsDataArrays;
        }
        public override List<List<string>> GetUdcaData(DataItemIdentifierCollection dataItems)
        {
            // Character data is refused outright for every such dataset.
            throw new OpenTDException("UDFA character data not supported by SimpleDataset");
        }
    }
}
