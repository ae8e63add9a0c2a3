/*
 * Groups one settings object for each dataset source type. The constructor creates all of them, so
 * every property has a value once the holder is built. GetDatasetReader picks the object that
 * matches a Dataset.DataSourceTypes value and returns it as object, leaving the caller to cast.
 * Dataset.Pathname makes the same choice to find its file.
 */
using OpenTDv63.PostProcessing;
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class AdditionalDatasetInfoHolder
    {
        /// <summary>
        /// With all eight created up front, changing a dataset's source type finds settings already
        /// in place instead of null.
        /// </summary>
        public AdditionalDatasetInfoHolder()
        {
            Sinda = new AdditionalSindaInfo();
            Text = new AdditionalTextInfo();
            TextTransient = new AdditionalTextTransientInfo();
            Radk = new AdditionalRadkInfo();
            Heatrate = new AdditionalHeatrateInfo();
            Compare = new AdditionalCompareInfo();
            HeatFlow = new AdditionalHeatFlowInfo();
            HeatFlowMap = new AdditionalHeatFlowMapInfo();
        }

        #region Properties
        [DataMember]
        public AdditionalSindaInfo Sinda { get; set; }
        [DataMember]
        public AdditionalTextInfo Text { get; set; }
        [DataMember]
        public AdditionalTextTransientInfo TextTransient { get; set; }
        [DataMember]
        public AdditionalRadkInfo Radk { get; set; }
        [DataMember]
        public AdditionalHeatrateInfo Heatrate { get; set; }
        [DataMember]
        public AdditionalCompareInfo Compare { get; set; }
        [DataMember]
        public AdditionalHeatFlowInfo HeatFlow { get; set; }
        [DataMember]
        public AdditionalHeatFlowMapInfo HeatFlowMap { get; set; }
        #endregion

        /// <summary>
        /// Example: HR gives the Heatrate object, typed as object. A value outside the eight named
        /// members, such as an integer cast to the enum, reaches default and throws
        /// OpenTDException.
        /// </summary>
        public object GetDatasetReader(Dataset.DataSourceTypes type)
        {
            switch (type)
            {
                case Dataset.DataSourceTypes.COMPARER: return Compare;
                case Dataset.DataSourceTypes.HEAT_FLOW: return HeatFlow;
                case Dataset.DataSourceTypes.HEAT_FLOW_MAP_PP: return HeatFlowMap;
                case Dataset.DataSourceTypes.HR: return Heatrate;
                case Dataset.DataSourceTypes.RAD: return Radk;
                case Dataset.DataSourceTypes.SF: return Sinda;
                case Dataset.DataSourceTypes.TEXT: return Text;
                case Dataset.DataSourceTypes.TEXTTRANSIENT: return TextTransient;
                default: throw new OpenTDException("Unknown DataSourceTypes '" + type + "'.");
            }
        }
    }
}
