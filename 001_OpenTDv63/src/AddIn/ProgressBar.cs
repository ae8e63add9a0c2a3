/*
 * Thin wrapper that forwards each progress bar call, with its argument unchanged, to the TdProxy
 * of the ThermalDesktop passed to the constructor.
 */
namespace OpenTDv63.AddIn {
    public class ProgressBar : TdConnected {
        public ProgressBar(ThermalDesktop _td ) {
            td = _td;
        }

        public void SetTitle( string title ) {
            td.TdProxy.ProgressBar_SetTitle(title);
        }

        public void SetProgress( int progressPercent ) {
            td.TdProxy.ProgressBar_SetProgress( progressPercent );
        }

        public void Show() {
            td.TdProxy.ProgressBar_Show();
        }

        public void Hide() {
            td.TdProxy.ProgressBar_Hide();
        }

    }
}
