using System;
using System.Linq;
using OpenTDv63.Results.Utility;
using System.Windows.Forms.DataVisualization.Charting;


using CRlog4net;

namespace OpenTDv63.Results.Dataset.Topology
{
    // holds the contents of the PCS file FT kind of ftie block
    internal class PCSFTieData
    {
        /// <summary>
        /// The four arrays run in parallel, one entry per free tie, and are kept as given without
        /// copying or length checks.
        /// </summary>
        public PCSFTieData(Int64[] ftiint, Int64[] fttype, Int64[] icft, Int64[] idft)
        {
            FTIINT = ftiint;
            FTTYPE = fttype;
            ICFT = icft;
            IDFT = idft;
        }

        #region Properties

        public Int64[] FTIINT { get; }
        public Int64[] FTTYPE { get; }
        public Int64[] ICFT { get; }
        public Int64[] IDFT { get; }

        #endregion

        #region Overrides

        public override bool Equals(object obj)
        {
            var ftieData = obj as PCSFTieData;
            if (ftieData == null)
            {
                return false;
            }

            // All four arrays must match element by element; a null array on either side throws
            // rather than comparing unequal.
            return FTIINT.SequenceEqual(ftieData.FTIINT)
                && FTTYPE.SequenceEqual(ftieData.FTTYPE)
                && ICFT.SequenceEqual(ftieData.ICFT)
                && IDFT.SequenceEqual(ftieData.IDFT);
        }

        public override int GetHashCode()
        {
            // Hashes the contents of FTIINT, so two instances that compare equal hash the same.
            return FTIINT.SequenceHash();
        }

        #endregion
    }
}
