/*
 * Read-only event payload for one progress update, with all five properties set once by the
 * constructor. ProgressToken fills only the item for the call made and uses null strings, -1
 * percent and false flags for the rest.
 */
using System;


namespace OpenTDv63.AddIn {
    public class ProgressEventArgs : EventArgs {

        #region constructors

        public ProgressEventArgs(
            string title, string status, int progressPercent, bool callShow, bool callHide ) {

            Title = title;
            Status = status;
            ProgressPercent = progressPercent;
            CallShow = callShow;
            CallHide = callHide;
        }

        #endregion

        #region public properties

        public string Title { get; }
        public string Status { get; }
        public int ProgressPercent { get; }
        public bool CallShow { get; }
        public bool CallHide { get; }

        #endregion
    }
}
