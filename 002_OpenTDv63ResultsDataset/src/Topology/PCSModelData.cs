/*
 * Holds per-model node-count arrays and model names, with a map from name to index built in the
 * constructor. GetNodeType places a node position in consecutive ranges: diffusion, then
 * arithmetic, then boundary for everything after those. Equals compares all five arrays and the
 * name list element by element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Results.Utility;

namespace OpenTDv63.Results.Dataset.Topology
{
    class PCSModelData
    {
        public PCSModelData(long[] nstrt, long[] nmdif, long[] nmari, long[] nmht, long[] nmbd,
            IEnumerable<string> names)
        {
            NSTRT = nstrt;
            NMDIF = nmdif;
            NMARI = nmari;
            NMHT = nmht;
            NMBD = nmbd;
            Names = names.ToList();

            for(var i=0; i< Names.Count; i++)
            {
                // Add throws ArgumentException on a repeated name, so construction fails unless
                // every name is distinct. Each name maps to its position in Names.
                nameIndices.Add(Names[i], (long)i);
            }
        }

        public long[] NSTRT { get; }
        public long[] NMDIF { get; }
        public long[] NMARI { get; }
        public long[] NMHT { get; }
        public long[] NMBD { get; }
        public List<string> Names { get; }

        Dictionary<string, long> nameIndices = new Dictionary<string, long>();

        public NodeType GetNodeType(long pos, long modNum)
        {
            // Example: NSTRT 1, NMDIF 3 and NMARI 2 give diffuseNodeEnd 3. Positions 0 to 2 are
            // DIFFUSION, 3 and 4 are ARITHMETIC (end 5), and 5 or more are BOUNDARY. NMHT and NMBD
            // play no part, and no upper bound is checked.
            var diffuseNodeEnd = NSTRT[modNum] - 1 + NMDIF[modNum];
            if (pos < diffuseNodeEnd)
            {
                return NodeType.DIFFUSION;
            }
            else
            {
                var arithmeticNodeEnd = diffuseNodeEnd + NMARI[modNum];
                if (pos < arithmeticNodeEnd)
                {
                    return NodeType.ARITHMETIC;
                }
                else
                {
                    return NodeType.BOUNDARY;
                }
            }
        }

        public long GetNameIndex(string name)
        {
            // An unknown name throws KeyNotFoundException.
            return nameIndices[name];
        }

        public override bool Equals(Object obj)
        {
            var data = obj as PCSModelData;
            if (data == null)
            {
                return false;
            }
            return NSTRT.SequenceEqual(data.NSTRT) && NMDIF.SequenceEqual(data.NMDIF) &&
                NMARI.SequenceEqual(data.NMARI) && NMHT.SequenceEqual(data.NMHT) &&
                NMBD.SequenceEqual(data.NMBD) && Names.SequenceEqual(data.Names);
        }

        public override int GetHashCode()
        {
            // Hashes the contents of NSTRT, so two instances that compare equal hash the same.
            return NSTRT.SequenceHash();
        }
    }
}
