/*
 * Base shared by every topology item: a SindaName, which the dataset lookups take as key, and an
 * ItemIdentifier.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface IObjectInfoBase
    {
        SindaName SindaName { get; }
        ItemIdentifier ItemIdentifier { get; }
    }
}
