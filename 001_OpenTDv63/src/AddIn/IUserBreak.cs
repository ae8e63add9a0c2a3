/*
 * Contract for enabling, disabling, polling and confirming user break requests.
 */
namespace OpenTDv63.AddIn {
    public interface IUserBreak {

        void Enable();

        void Disable();

        bool BreakRequested();

        void ConfirmationOn();

        void ConfirmationOff();
    }
}
