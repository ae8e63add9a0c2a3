/*
 * Lists four node kinds, numbered from DIFFUSION as 0 to CLONE as 3.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public enum NodeType
    {
        DIFFUSION,
        ARITHMETIC,
        BOUNDARY,
        CLONE
    }
}
