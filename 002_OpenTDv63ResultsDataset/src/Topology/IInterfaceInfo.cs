/*
 * Describes an interface of a given InterfaceType linking FromLump to ToLump.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface IInterfaceInfo : IObjectInfoBase
    {
        InterfaceType InterfaceType { get; }
        ILumpInfo FromLump { get; }
        ILumpInfo ToLump { get; }
    }
}
