/*
 * Describes a tie of a given TieType, with an Offset, that joins one node, FromNode, to one lump,
 * ToLump.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface ITieInfo : IObjectInfoBase
    {
        TieType TieType { get; }

        int Offset { get; }
        INodeInfo FromNode { get; }
        ILumpInfo ToLump { get; }
    }
}
