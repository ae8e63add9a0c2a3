/*
 * Holds node arrays and node names, and builds one SindaName per name in the constructor. Equals
 * compares the arrays and names element by element. The hash uses only NDINT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Results.Utility;

namespace OpenTDv63.Results.Dataset.Topology
{
    class PCSNodeData
    {
        public PCSNodeData(long[] ndint, long[] nlin, long[] nrad, long[] ngptr,
            IEnumerable<string> names)
        {
            NDINT = ndint;
            NLIN = nlin;
            NRAD = nrad;
            NGPTR = ngptr;
            Names = names.ToList();

            // Pairs Names[i] with ndint[i], so ndint needs at least as many entries as there are
            // names or the constructor throws IndexOutOfRangeException. The resulting list keeps
            // the order of Names.
            for (var i = 0; i < Names.Count; i++)
            {
                sindaNames.Add(new SindaName(Names[i], ndint[i]));
            }
        }

        public long[] NDINT { get; }
        public long[] NLIN { get; }
        public long[] NRAD { get; }
        public long[] NGPTR { get; }

        public List<string> Names { get; }

        List<SindaName> sindaNames = new List<SindaName>();
        // parallel to Names
        public List<SindaName> SindaNames { get { return sindaNames; } }


        public override bool Equals(Object obj)
        {
            // Null or an object of another type gives false.
            var data = obj as PCSNodeData;
            if (data == null)
            {
                return false;
            }
            return NDINT.SequenceEqual(data.NDINT) && NLIN.SequenceEqual(data.NLIN) &&
                NRAD.SequenceEqual(data.NRAD) && NRAD.SequenceEqual(data.NRAD) &&
                NGPTR.SequenceEqual(data.NGPTR) && Names.SequenceEqual(data.Names);
        }

        public override int GetHashCode()
        {
            // Hashes the contents of NDINT, so two instances that compare equal hash the same.
            return NDINT.SequenceHash();
        }
    }
}
