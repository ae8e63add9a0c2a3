/*
 * Describes a node by its NodeType and Offset, and lists its conductors and ties, which lead on to
 * other nodes and to lumps through their own From and To members.
 */
using System.Collections.Generic;
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface INodeInfo : IObjectInfoBase
    {
        NodeType NodeType { get; }
        int Offset { get; }
        IEnumerable<IConductorInfo> Conductors { get; }
        IEnumerable<ITieInfo> Ties { get; } 
    }
}
