/*
 * Holds the settings of a heat-rate dataset: six boolean inclusion switches, a DivideByArea switch
 * and the chosen SourceTypes value, all serialized. The constructor turns on Solar, Albedo,
 * Planetshine and DivideByArea, and turns off the three DiffuseSky switches. It selects TOTAL_ABS.
 */
using OpenTDv63.Utility;
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class AdditionalHeatrateInfo : AdditionalDatasetInfo, ITdDerived
    {
        /// <summary>
        /// Eight choices for SourceType. TOTAL_ABS is the first member, so it is both the
        /// constructor's choice and the enum's default value of 0.
        /// </summary>
        public enum SourceTypes
        {
            TOTAL_ABS,
            DIRECT_INC,
            NUMBER_OF_RAYS,
            TIME_AVG_TOTAL_ABS,
            DIRECT_ABS,
            REFLECT_ABS,
            DIRECT_ERROR,
            ABSORBED_ERROR
        }

        public AdditionalHeatrateInfo()
        {
            Solar = true;
            Albedo = true;
            Planetshine = true;
            DiffuseSkySolar = false;
            DiffuseSkyIR = false;
            DiffuseSkyAlbedo = false;
            DivideByArea = true;
            SourceType = SourceTypes.TOTAL_ABS;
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
        #endregion

        #region Properties
        [DataMember]
        public bool Solar { get; set; }
        [DataMember]
        public bool Albedo { get; set; }
        [DataMember]
        public bool Planetshine { get; set; }
        [DataMember]
        public bool DiffuseSkySolar { get; set; }
        [DataMember]
        public bool DiffuseSkyIR { get; set; }
        [DataMember]
        public bool DiffuseSkyAlbedo { get; set; }
        [DataMember]
        public bool DivideByArea { get; set; }
        [DataMember]
        public SourceTypes SourceType { get; set; }
        #endregion
    }
}
