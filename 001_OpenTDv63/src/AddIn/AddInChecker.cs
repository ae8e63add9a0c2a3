using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace OpenTDv63.AddIn {
    /// <summary>
    /// Preliminary add-in validation; passing does not guarantee the add-in will run.
    /// </summary>
    public static class AddInChecker {

        /// <summary>
        /// Checks for the minimum criteria for running an add-in. 
        /// Not comprehensive, there are other reasons the add-in may fail 
        /// on run, but these are the preliminary checks.
        /// </summary>
        /// <param name="errMsgs">a list of the reasons the add-in failed Check</param>
        public static bool Check(IAddIn addin, out List<string> errMsgs ) {
            // Always a fresh list, even on the null path, so callers never get a null list back.
            errMsgs = new List<string>();

            if (addin == null) {
                errMsgs.Add("addin is null");
                return false;
            }

            bool success = true;
            if (!CheckCommand(addin, errMsgs)) {
                success = false;
            }
            return success;
        }

        static bool CheckCommand(IAddIn addin, List<string> errMsgs) {
            var cmd = addin.Command;
            if (string.IsNullOrWhiteSpace(cmd)) {
                errMsgs.Add("Command is null or whitespace");
                return false;
            }

            bool success = true;
            if (!AllowableCommandChars.IsMatch(cmd)) {
                errMsgs.Add("Command must consist of 133 or fewer alphanumeric characters or underscores only");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Anchored at both ends, so the whole command must be 1 to 133 letters, digits or
        /// underscores; "MY_CMD1" passes, "my-cmd" and a 134-character name fail.
        /// </summary>
        static readonly Regex AllowableCommandChars = new Regex(@"^[A-Za-z0-9_]{1,133}$");


    }
}
