/*
 * Holds the settings of a radiation dataset: the DisplayTypes view to show, plus a node name and a
 * database name, all serialized. The constructor selects XIJ_SPACE and starts both names empty.
 */
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class AdditionalRadkInfo : AdditionalDatasetInfo, ITdDerived
    {
        /// <summary>
        /// Twelve display choices. A new object starts at XIJ_SPACE, not at the first member EMIT.
        /// </summary>
        public enum DisplayTypes
        {
            EMIT,
            XIJ_SPACE,
            BIJ_SPACE,
            NUM_RAYS,
            XIJ_NODE,
            BIJ_NODE,
            BJI_NODE,
            RADK_AS_HEATRATE,
            RADK_AS_HEAT_FLUX,
            WEIGHTED_ERROR,
            BIJ_SUM,
            BIJ_INACTIVE
        }

        public AdditionalRadkInfo()
        {
            DisplayType = DisplayTypes.XIJ_SPACE;
            NodeName = string.Empty;
            DbName = string.Empty;
        }

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            get { return 6; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Postprocessing\\RCRCDataReader.cpp"; }
        }
        #endregion

        #region Properties
        [DataMember]
        public DisplayTypes DisplayType { get; set; }
        [DataMember]
        public string NodeName { get; set; }
        [DataMember]
        public string DbName { get; set; }
        #endregion
    }
}
