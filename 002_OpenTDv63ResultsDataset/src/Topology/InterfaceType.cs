/*
 * Lists six interface kinds, numbered 0 to 5 in declared order from IFT_FLAT to IFT_NULL.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public enum InterfaceType
    {
        IFT_FLAT,
        IFT_OFFSET,
        IFT_WICK,
        IFT_SPRING,
        IFT_SPHERE,
        IFT_NULL,
    }
}
