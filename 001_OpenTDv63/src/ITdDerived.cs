/*
 * Lets each data class report a fixed version number, source path and class name.
 */
namespace OpenTDv63
{
    public interface ITdDerived
    {
        double TdVersion { get; }
        string TdSourcePathname { get; }
        string TdClassName { get; }
    }
}
