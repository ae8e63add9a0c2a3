using System.Collections.Generic;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Holds the data of one record of one dataset, in SI, each subtype read once. Reset points
    /// it at another dataset and record and forgets what was read; pointed where it already is,
    /// it keeps it.
    /// </summary>
    internal static class DatasetCache
    {
        private static readonly object cacheLock = new object();
        private static Dataset dataset;
        private static long recordNumber;
        private static readonly Dictionary<DataSubtype, List<double>> cache = new Dictionary<DataSubtype, List<double>>();

        internal static void Reset(Dataset dataset, long recordNumber)
        {
            lock (cacheLock)
            {
                if (DatasetCache.dataset == dataset && DatasetCache.recordNumber == recordNumber) { return; }
                DatasetCache.dataset = dataset;
                DatasetCache.recordNumber = recordNumber;
                cache.Clear();
            }
        }

        /// <summary>
        /// The values of the subtype at the record, in SI; empty when the record has none. The
        /// cache is pointed at the dataset and record under the same lock as the read, so a
        /// browser on another thread cannot repoint it in between.
        /// </summary>
        internal static List<double> GetData(Dataset dataset, long recordNumber, DataSubtype subtype)
        {
            lock (cacheLock)
            {
                Reset(dataset, recordNumber);
                List<double> values;
                if (!cache.TryGetValue(subtype, out values))
                {
                    values = dataset.GetDataAtRecord(subtype, recordNumber).GetValues(Units.SI);
                    cache.Add(subtype, values);
                }
                return values;
            }
        }
    }
}
