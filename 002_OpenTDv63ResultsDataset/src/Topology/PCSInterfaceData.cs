/*
 * Groups four interface arrays and gives them value equality, so two instances holding the same
 * numbers compare equal.
 */
using System;
using System.Linq;
using OpenTDv63.Results.Utility;

namespace OpenTDv63.Results.Dataset.Topology
{
    class PCSInterfaceData
    {
        public PCSInterfaceData(long[] ifcint, long[] iftype, long[] iaif, long[] ibif)
        {
            IFCINT = ifcint;
            IFTYPE = iftype;
            IAIF = iaif;
            IBIF = ibif;
        }

        public long[] IFCINT { get; }
        public long[] IFTYPE { get; }
        public long[] IAIF { get; }
        public long[] IBIF { get; }


        public override bool Equals(Object obj)
        {
            var data = obj as PCSInterfaceData;
            if (data == null)
            {
                return false;
            }
            // Each array is compared element by element in order. Null or an object of another
            // type gives false. A null array on either side makes SequenceEqual throw
            // ArgumentNullException.
            return IFCINT.SequenceEqual(data.IFCINT) && IFTYPE.SequenceEqual(data.IFTYPE) &&
                IAIF.SequenceEqual(data.IAIF) && IBIF.SequenceEqual(data.IBIF);
        }

        public override int GetHashCode()
        {
            // Hashes the contents of IFCINT, so two instances that compare equal hash the same.
            return IFCINT.SequenceHash();
        }

    }
}
