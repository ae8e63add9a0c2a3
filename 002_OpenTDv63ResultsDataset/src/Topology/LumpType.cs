/*
 * Lists three lump kinds: TANK is 0, JUNCTION is 1 and PLENUM is 2 by declared order.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public enum LumpType
    {
        TANK,
        JUNCTION,
        PLENUM
    }
}
