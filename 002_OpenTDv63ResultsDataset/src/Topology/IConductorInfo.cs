/*
 * Describes one conductor as a link from one node to another, with an Offset and the flag IsRad.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface IConductorInfo : IObjectInfoBase
    {
        INodeInfo FromNode { get; }
        INodeInfo ToNode { get; }
        int Offset { get; }
        bool IsRad { get; }
    }
}
