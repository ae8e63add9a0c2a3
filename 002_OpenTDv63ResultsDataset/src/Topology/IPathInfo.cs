/*
 * Describes a path of a given PathType running from FromLump to ToLump.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface IPathInfo : IObjectInfoBase
    {
        PathType PathType { get; }
        ILumpInfo FromLump { get; }
        ILumpInfo ToLump { get; }
    }
}
