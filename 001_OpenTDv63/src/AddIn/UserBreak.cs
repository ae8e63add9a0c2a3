using OpenTDv63.AddIn;

namespace OpenTDv63.AddIn {
    /// <summary>
    /// Host-backed cancel control; every call is a round trip to the server through TdProxy.
    /// </summary>
    public class UserBreak : TdConnected, IUserBreak {
        #region constructors

        public UserBreak(ThermalDesktop _td ) {
            td = _td;
        }

        #endregion

        #region IUserBreak interface

        /// <summary>
        /// Call to enable user breaks during long operations
        /// </summary>
        public void Enable() {
            td.TdProxy.UserBreak_Enable();
        }

        /// <summary>
        /// Call to disable user breaks, e.g. during long operations that cannot be 
        /// stopped without saving EXE in an unstable state.
        /// </summary>
        public void Disable() {
            td.TdProxy.UserBreak_Disable();
        }

        /// <summary>
        /// Check if break is requested for a moment that your add-in can
        /// interrupt or stop without leaving EXE in an unstable state
        /// </summary>
        /// <returns>true if AcAp.Esc was pressed, false otherwise.</returns>
        public bool BreakRequested() {
            // With confirmation on, this call can block on the host's STOP dialog.
            return td.TdProxy.UserBreak_BreakRequested();
        }

        /// <summary>
        /// Force TD to show a confirmation dialog with a STOP button
        /// whenever <see cref="BreakRequested"/> is called.
        /// </summary>
        public void ConfirmationOn() {
            td.TdProxy.UserBreak_ConfirmationOn();
        }

        /// <summary>
        /// Disable break confirmation dialog which is normally triggered 
        /// whenever BreakRequested is called
        /// </summary>
        public void ConfirmationOff() {
            td.TdProxy.UserBreak_ConfirmationOff();
        } 

        #endregion
    }
}
