/*
 * Internal contract to create or update an object within a given ThermalDesktop.
 */
namespace OpenTDv63 {
    internal interface IReassignable {
        void CreateIn(ThermalDesktop td);

        void UpdateIn(ThermalDesktop td);
    }
}
