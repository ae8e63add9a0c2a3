/*
 * Base for every reader-settings class. It keeps the one serialized pathname they share and hands
 * it back in absolute form.
 */
using System.IO;
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    /// <summary>
    /// Abstract, dataset reader information.
    /// </summary>
    [DataContract(IsReference = false)]
    public abstract class AdditionalDatasetInfo : ITdDerived
    {
        public AdditionalDatasetInfo()
        {
            // Starts as an empty string, so Pathname gives "" rather than null for a newly built
            // object.
            _pathname = string.Empty;
        }

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Postprocessing\\rcdatasetreader.h"; }
        }

        string ITdDerived.TdClassName
        {
            get { return null; }
        }
        #endregion

        /// <summary>
        /// Not a DataMember, so it is worked out again on each read. A relative value such as
        /// "out\\run.sav" is resolved against the process's current directory. If Path.GetFullPath
        /// throws, the stored text is returned unchanged.
        /// </summary>
        public string Pathname
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(_pathname))
                {
                    try { return Path.GetFullPath(_pathname); }
                    catch { return _pathname; }
                }
                return _pathname;
            }
        }

        #region Properties
        /// <summary>
        /// The serialized backing value, and the only member whose value changes what Pathname
        /// reports.
        /// </summary>
        [DataMember]
        public string _pathname { get; set; }
        #endregion
    }
}
