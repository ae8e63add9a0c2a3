/*
 * Factory that returns an IBrowser backed by a CachingBrowser bound to one dataset, topology and
 * record number.
 */
using OpenTDv63.Results.Dataset.Topology;

namespace OpenTDv63.Results.Dataset
{
    public static class Browser
    {
        public static IBrowser Create(Dataset dataset, IDatasetTopology datasetTopology,
            long recordNumber)
        {
            return new CachingBrowser(dataset, datasetTopology, recordNumber);
        }
    }
}
