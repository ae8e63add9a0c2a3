/*
 * Keeps the PT and PG arrays as given and copies the SindaName sequence into a new list,
 * enumerating it once.
 */
using System.Collections.Generic;

namespace OpenTDv63.Results.Dataset.Topology
{
    class PCSConductorData
    {
        public PCSConductorData(long[] pt, long[] pg, IEnumerable<SindaName> sindaNames)
        {
            PT = pt;
            PG = pg;
            SindaNames = new List<SindaName>(sindaNames);
        }

        public long[] PT { get; }
        public long[] PG { get; }
        public List<SindaName> SindaNames { get; }
    }
}
