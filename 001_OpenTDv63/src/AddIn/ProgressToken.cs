/*
 * Implements IProgressReporter without drawing anything: each method raises ProgressChanged with a
 * ProgressEventArgs that sets just one item, so a subscriber can tell which call was made. Unused
 * items hold null for the strings, -1 for the percent and false for the show and hide flags. With
 * no subscribers attached, every call does nothing.
 */
using System;

namespace OpenTDv63.AddIn {
    public class ProgressToken : IProgressReporter {

        #region public

        public void SetTitle( string title ) {
            if (ProgressChanged != null) {
                ProgressChanged(this, new ProgressEventArgs(title, null, -1, false, false));
            }
        }

        public void Report( string status ) {
            if ( ProgressChanged != null ) {
                ProgressChanged(this, new ProgressEventArgs(null, status, -1, false, false));
            }
        }

        public void Report( int progressPercent ) {
            if (ProgressChanged != null) {
                ProgressChanged(this, new ProgressEventArgs(null, null, progressPercent, false, false));
            }
        }

        public void Show() {
            if (ProgressChanged != null) {
                ProgressChanged(this, new ProgressEventArgs(null, null, -1, true, false));
            }
        }

        public void Hide() {
            if (ProgressChanged != null) {
                ProgressChanged(this, new ProgressEventArgs(null, null, -1, false, true));
            }
        }

        public event EventHandler<ProgressEventArgs> ProgressChanged;

        #endregion
    }
}
