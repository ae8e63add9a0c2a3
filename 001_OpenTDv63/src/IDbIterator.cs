/*
 * Iterator contract with a Done check, a Step advance and the current DbObject.
 */
namespace OpenTDv63 {
    public interface IDbIterator {
        bool Done();
        void Step();
        object DbObject();
    }
}
