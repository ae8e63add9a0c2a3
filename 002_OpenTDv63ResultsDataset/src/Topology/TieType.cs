/*
 * Lists seven tie kinds, from TT_HTN as 0 through TT_HTP as 6.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public enum TieType
    {
        TT_HTN = 0,
        TT_HTNC,
        TT_HTU,
        TT_HTNS,
        TT_HTUS,
        TT_HTM,
        TT_HTP
    }
}
