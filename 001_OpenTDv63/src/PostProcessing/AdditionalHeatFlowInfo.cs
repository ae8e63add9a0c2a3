/*
 * Holds the settings of a heat-flow dataset: two name lists, From and To, eight integer switches
 * and a file name, all serialized. The constructor sets Linear, Radiation, Ties, ShowFrom and
 * ShowTo to 1 and the other three switches to 0. It also starts both lists empty and the file name
 * blank.
 */
using OpenTDv63.Utility;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class AdditionalHeatFlowInfo : AdditionalDatasetInfo, ITdDerived
    {
        public AdditionalHeatFlowInfo()
        {
            From = new List<string>();
            To = new List<string>();
            Linear = 1;
            Radiation = 1;
            Ties = 1;
            DivideByArea = 0;
            ShowFrom = 1;
            ShowTo = 1;
            ReverseSignFrom = 0;
            ReverseSignTo = 0;
            // Empty rather than null, so a new object serializes a blank name.
            DivideByAreaFile = string.Empty;
        }

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            get { return 2; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Postprocessing\\RcDataSetHeatFlowReader.cpp"; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// From and To are independent lists; nothing here pairs their entries or checks their
        /// lengths against each other.
        /// </summary>
        [DataMember]
        public List<string> From { get; set; }
        [DataMember]
        public List<string> To { get; set; }
        [DataMember]
        public int Linear { get; set; }
        [DataMember]
        public int Radiation { get; set; }
        [DataMember]
        public int Ties { get; set; }
        [DataMember]
        public int DivideByArea { get; set; }
        [DataMember]
        public int ShowFrom { get; set; }
        [DataMember]
        public int ShowTo { get; set; }
        [DataMember]
        public int ReverseSignFrom { get; set; }
        [DataMember]
        public int ReverseSignTo { get; set; }
        [DataMember]
        public string DivideByAreaFile { get; set; }
        #endregion
    }
}
