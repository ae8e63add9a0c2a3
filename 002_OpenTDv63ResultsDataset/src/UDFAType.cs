/*
 * Lists UDFA kinds: USER_INPUT_LENGTH is 0, then item and submodel kinds, with INVALID_UDFA_TYPE
 * last as 10.
 */
namespace OpenTDv63.Results.Dataset
{
    public enum UDFAType
    {
        USER_INPUT_LENGTH = 0,
        LUMPS,
        PATHS,
        TIES,
        IFACES,
        NODES,
        CONDS,
        FTIES,
        FLUID_SUB,
        THERMAL_SUB,
        INVALID_UDFA_TYPE
    }
}
