/*
 * Contract for an add-in: descriptive text properties and a Run method given context, progress and
 * break handles.
 */
namespace OpenTDv63.AddIn {
    public interface IAddIn {

        void Run( AddInContext context, IProgressReporter progress, IUserBreak userBreak );

        string Name { get; }
        string ShortDescription { get; }
        string Description { get; }
        string Author { get; }
        string Command { get; }
    }
}
