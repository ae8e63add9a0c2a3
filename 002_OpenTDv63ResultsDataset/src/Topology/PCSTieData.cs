/*
 * Holds four tie arrays with value equality. The hash is built from TIEINT alone, so instances
 * that differ only in the other three arrays can share a hash.
 */
using System;
using System.Linq;
using OpenTDv63.Results.Utility;

namespace OpenTDv63.Results.Dataset.Topology
{
    class PCSTieData
    {
        public PCSTieData(long[] tieint, long[] lmptie, long[] nodtie, long[] tietyp)
        {
            TIEINT = tieint;
            LMPTIE = lmptie;
            NODTIE = nodtie;
            TIETYP = tietyp;
        }

        public long[] TIEINT { get; }
        public long[] LMPTIE { get; }
        public long[] NODTIE { get; }
        public long[] TIETYP { get; }

        public override bool Equals(Object obj)
        {
            var data = obj as PCSTieData;
            if (data == null)
            {
                return false;
            }
            // All four arrays must match in length and element order. Null or an object of another
            // type gives false.
            return TIEINT.SequenceEqual(data.TIEINT) && LMPTIE.SequenceEqual(data.LMPTIE) &&
                NODTIE.SequenceEqual(data.NODTIE) && TIETYP.SequenceEqual(data.TIETYP);
        }

        public override int GetHashCode()
        {
            // Hashes the contents of TIEINT, so two instances that compare equal hash the same.
            return TIEINT.SequenceHash();
        }
    }
}
