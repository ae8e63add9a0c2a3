/*
 * Holds lump data. The LMPINT array is kept by reference. The four sequences are each copied into
 * a list at construction, so each is enumerated once and later changes to the sources do not show
 * here.
 */
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset.Topology
{
    class PCSLumpData
    {
        public PCSLumpData(long[] lmpint, IEnumerable<string> fluidModels,
            IEnumerable<long> lumpModelNums, IEnumerable<long> pntjnc, IEnumerable<long> pntpln)
        {
            LMPINT = lmpint;
            FluidModels = fluidModels.ToList();
            LumpModelNums = lumpModelNums.ToList();
            PNTJNC = pntjnc.ToList();
            PNTPLN = pntpln.ToList();
        }

        public long[] LMPINT { get; }
        public List<string> FluidModels { get; }
        public List<long> LumpModelNums { get; }
        public List<long> PNTJNC { get; }
        public List<long> PNTPLN { get; }
    }
}
