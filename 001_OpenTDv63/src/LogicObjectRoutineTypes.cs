/*
 * Logic object routine kinds; several members join two or three alternative names with "_or_".
 */
namespace OpenTDv63 {
    public enum LogicObjectRoutineTypes {
        VAR0,
        VAR1,
        VAR2,
        OUTPUT,
        TDPREBL,
        TDPOSTBL,
        TDPOSTSL,
        OPERATIONS,
        SUBROUTINE_or_NODE_or_FLOW,
        PROCEDURE_or_ARRAY,
        RELPROCEDURE_or_CARRAY,
        CONDUCTOR_or_CONTROL,
        CONTROL
    }
}
