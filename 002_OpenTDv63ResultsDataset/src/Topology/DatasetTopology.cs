using System;
using System.Linq;

using OpenTDv63;
using OpenTDv63.Results.Dataset.Topology;

using CRlog4net;

namespace OpenTDv63.Results.Dataset.Topology
{
    /// <summary>
    /// Helper class that loads topology objects from the PCS file associated with a dataset
    /// </summary>
    static public class DatasetTopology
    {
        #region Variables
        static private readonly CRLogger logger = CRLoggerFactory.GetLogger(typeof(DatasetTopology).ToString());
        #endregion

        /// <summary>
        /// Loads a topology from the PCS file record associated with the given dataset record
        /// </summary>
        /// <param name="dataset">Dataset the topology belongs to</param>
        /// <param name="datasetRecordNumber">Dataset record used to find the PCS record</param>
        /// <param name="pcsPath">PCS file</param>
        /// <returns>The loaded topology</returns>
        static public IDatasetTopology Load(Dataset dataset, long datasetRecordNumber, string pcsPath)
        {
            logger.LogInfo("Creating topology for dataset {0}, record {1}, for PCS file {2}",
                dataset.Name, datasetRecordNumber, pcsPath);

            var datasetTopology = (PCSFile)null;

            try
            {
                // The dataset record is mapped to a PCS byte offset through GetNpcsrec, and that
                // offset is passed on as the seek position.
                datasetTopology = PCSLoader.Load(dataset, pcsPath, dataset.GetNpcsrec(datasetRecordNumber)).CreateTopology();

                if (logger.IsVerboseEnabled())
                {
                    logger.LogVerbose("Trying to write out entire topology...");
                    // just to be safe in case string conversion fails
                    try
                    {
                        logger.LogVerbose("Loaded Topology:\n{0}", datasetTopology.ToString());
                    }
                    catch (Exception e)
                    {
                        logger.LogError("Problem writing out topology (this is just a logging issue): " + e.Message);
                    }
                }

                return datasetTopology;
            }
            catch (Exception e)
            {
                // The inner exception goes into the message when there is one, else the exception
                // itself.
                string err = string.Format("Exception creating topology: {0}", e.InnerException ?? e);
                logger.LogError(err);
                string verbose = string.Format("{0}\n{1}", err, e.StackTrace);
                logger.LogVerbose(verbose);

                throw new OpenTDException(err);
            }
        }
    }
}
