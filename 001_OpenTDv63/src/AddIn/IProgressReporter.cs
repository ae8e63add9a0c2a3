/*
 * Progress reporting contract: set a title, report status text or a percent, show or hide, and
 * raise ProgressChanged.
 */
using System;

namespace OpenTDv63.AddIn {
    public interface IProgressReporter {

        void SetTitle( string title );

        void Report( string status );

        void Report( int progressPercent );

        void Show();

        void Hide();

        event EventHandler<ProgressEventArgs> ProgressChanged;
    }
}
