/*
 * Describes an FTie of a given FTieType joining two lumps, FromLump to ToLump.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface IFTieInfo : IObjectInfoBase
    {
        FTieType FTieType { get; } 
        ILumpInfo FromLump { get; }
        ILumpInfo ToLump { get; }

    }
}
