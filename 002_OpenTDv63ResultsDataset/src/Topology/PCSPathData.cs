/*
 * Holds four path arrays with value equality. Equals compares IK, JK, KTYPE and PATINT element by
 * element, and the hash uses only IK. Equal instances therefore hash alike, while instances that
 * differ only in the other arrays can share a hash.
 */
using System;
using System.Linq;
using OpenTDv63.Results.Utility;

namespace OpenTDv63.Results.Dataset.Topology
{
    class PCSPathData
    {
        public PCSPathData(long[] ik, long[] jk, long[] ktype, long[] patint)
        {
            IK = ik;
            JK = jk;
            KTYPE = ktype;
            PATINT = patint;
        }

        public long[] IK { get; }
        public long[] JK { get; }
        public long[] KTYPE { get; }
        public long[] PATINT { get; }


        public override bool Equals(Object obj)
        {
            var data = obj as PCSPathData;
            if (data == null)
            {
                return false;
            }
            return IK.SequenceEqual(data.IK) && JK.SequenceEqual(data.JK) &&
                KTYPE.SequenceEqual(data.KTYPE) && PATINT.SequenceEqual(data.PATINT);
        }

        public override int GetHashCode()
        {
            // Hashes the contents of IK, so two instances that compare equal hash the same.
            return IK.SequenceHash();
        }
    }
}
