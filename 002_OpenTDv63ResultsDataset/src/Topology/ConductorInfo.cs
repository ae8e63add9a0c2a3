/*
 * Holds a description of one conductor that cannot change after construction: its name, both end
 * nodes, an offset taken from the gpoint argument, and whether it is radiative. ToString writes
 * these on one line ending in a newline.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    class ConductorInfo : ObjectInfoBase, IConductorInfo
    {
        public ConductorInfo(SindaName sindaName, NodeInfo fromNode, NodeInfo toNode,
            int gpoint, bool isRad) : base(sindaName)
        {
            FromNode = fromNode;
            ToNode = toNode;
            Offset = gpoint;
            IsRad = isRad;
        }

        public INodeInfo FromNode { get; }
        public INodeInfo ToNode { get; }
        public int Offset { get; }
        public bool IsRad { get; }

        public override string ToString()
        {
            return string.Format("Conductor {0} From node {1}, To node {2}, IsRad {3}\n", SindaName, 
                FromNode.SindaName, ToNode.SindaName, IsRad);
        }
    }
}
