/*
 * Holds the three integer switches of a heat-flow map dataset, Linear, Radiation and Ties. Each
 * starts at 1, and the pathname comes from the shared base.
 */
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class AdditionalHeatFlowMapInfo : AdditionalDatasetInfo, ITdDerived
    {
        public AdditionalHeatFlowMapInfo()
        {
            Linear = 1;
            Radiation = 1;
            Ties = 1;
        }

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            get { return 1.0; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Postprocessing\\RcDataSetHeatFlowMapReader.cpp"; }
        }
        #endregion

        #region Properties
        [DataMember]
        public int Linear { get; set; }
        [DataMember]
        public int Radiation { get; set; }
        [DataMember]
        public int Ties { get; set; }
        #endregion
    }
}
