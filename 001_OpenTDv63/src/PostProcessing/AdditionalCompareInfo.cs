/*
 * Holds the settings of a comparer-type dataset, serialized through its DataContract members. The
 * constructor starts with no dataset names and both integer type codes at 0. Its format string
 * places #data1 and #data0 on either side of a minus sign.
 */
using OpenTDv63.Utility;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class AdditionalCompareInfo : AdditionalDatasetInfo, ITdDerived
    {
        public AdditionalCompareInfo()
        {
            DataSetNames = new List<string>();
            Type = 0;
            Type2 = 0;
            Format = "#data1 - #data0";
        }

        double ITdDerived.TdVersion
        {
            get { return 2; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Postprocessing\\RcDataSetCompareReader.cpp"; }
        }

        #region Properties
        /// <summary>
        /// Starts empty, and nothing here checks its entries for blanks or duplicates.
        /// </summary>
        [DataMember]
        public List<string> DataSetNames { get; set; }
        [DataMember]
        public int Type { get; set; }
        [DataMember]
        public int Type2 { get; set; }
        [DataMember]
        public string Format { get; set; }
        #endregion
    }
}
