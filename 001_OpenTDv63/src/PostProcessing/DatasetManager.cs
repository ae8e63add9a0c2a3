/*
 * Hands out Dataset objects from a ThermalDesktop connection. Every method that returns a Dataset
 * first attaches the connection's TdProxy to it, so the dataset's Update and commands can reach
 * the model.
 */
using OpenTDv63.Logging;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace OpenTDv63.PostProcessing
{
    public class DatasetManager : TdConnected
    {
        private static readonly Logger log = LoggerFactory.GetLogger(typeof(DatasetManager).ToString());

        public DatasetManager(ThermalDesktop _td)
        {
            td = _td;
        }

        public Dataset CreateDataset(string name, string pathname, Dataset.DataSourceTypes type = Dataset.DataSourceTypes.SF)
        {
            // The pathname is made absolute against the current directory before it is passed on.
            // Path.GetFullPath throws on a null or empty pathname.
            Dataset dataset = td.TdProxy.CreateDataset(name, Path.GetFullPath(pathname), type);
            dataset.setTdProxy(td.TdProxy);
            return dataset;
        }

        public Dataset GetDataset(string name)
        {
            Dataset dataset = td.TdProxy.GetDataset(name);
            dataset.setTdProxy(td.TdProxy);
            return dataset;
        }

        public Dataset GetCurrentDataset()
        {
            Dataset dataset = td.TdProxy.GetCurrentDataset();
            dataset.setTdProxy(td.TdProxy);
            return dataset;
        }

        public List<Dataset> GetDatasets()
        {
            List<Dataset> datasets = td.TdProxy.GetDatasets();
            // Duplicate names only log a warning, and every dataset is still returned.
            if (datasets.GroupBy(x => x.Name).Any(g => g.Count() > 1)) { log.LogWarn("There are duplicate dataset names."); }
            foreach (Dataset dataset in datasets)
            { dataset.setTdProxy(td.TdProxy); }
            return datasets;
        }

        public void DeleteDataset(string name)
        {
            td.TdProxy.DeleteDataset(name);
        }
    }
}
