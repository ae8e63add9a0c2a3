/*
 * Holds the settings of a TEXT-type dataset, which add nothing to the pathname kept by the base
 * class.
 */
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class AdditionalTextInfo : AdditionalDatasetInfo, ITdDerived
    {
        public AdditionalTextInfo() { }

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Postprocessing\\rcdatasetreader.h"; }
        }
        #endregion
    }
}
