/*
 * Lists the path kinds read through IPathInfo.PathType, numbered in declared order.
 */
namespace OpenTDv63.Results.Dataset.Topology
{
    public enum PathType
    {
        /// <summary>
        /// Values count up by one from this explicit zero, so PT_NULL is 1 and PT_STUBE is 2;
        /// inserting or reordering a member shifts every later number wherever the integer value is
        /// stored or compared.
        /// </summary>
        PT_TUBE = 0,
        PT_NULL,
        PT_STUBE,
        PT_CAPIL,
        PT_LOSS,
        PT_LOSS2,
        PT_MFRSET,
        PT_VFRSET,
        PT_PUMP,
        PT_VPUMP,
        PT_CHKVLV,
        PT_CTLVLV,
        PT_UPRVLV,
        PT_DPRVLV,
        PT_TABULR,
        PT_ORIFIC,
        PT_TURBINE,
        PT_COMPRESS,
        PT_COMPPD,
        PT_RED,
        PT_EXP,
        PT_TLIQ,
        PT_TVAP,
        /// <summary>
        /// The PT_TSPEC members run from A to Z, 26 in all, from 23 for PT_TSPECA to 48 for
        /// PT_TSPECZ.
        /// </summary>
        PT_TSPECA,
        PT_TSPECB,
        PT_TSPECC,
        PT_TSPECD,
        PT_TSPECE,
        PT_TSPECF,
        PT_TSPECG,
        PT_TSPECH,
        PT_TSPECI,
        PT_TSPECJ,
        PT_TSPECK,
        PT_TSPECL,
        PT_TSPECM,
        PT_TSPECN,
        PT_TSPECO,
        PT_TSPECP,
        PT_TSPECQ,
        PT_TSPECR,
        PT_TSPECS,
        PT_TSPECT,
        PT_TSPECU,
        PT_TSPECV,
        PT_TSPECW,
        PT_TSPECX,
        PT_TSPECY,
        PT_TSPECZ
    }
}
