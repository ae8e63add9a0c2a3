/*
 * Lists the three FTie kinds, read through IFTieInfo.FTieType; FT_AXIAL is 0 in declared order.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public enum FTieType
    {
        FT_AXIAL,
        FT_CONSTQ,
        FT_USER,
    }
}
