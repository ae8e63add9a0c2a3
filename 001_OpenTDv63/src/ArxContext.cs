/*
 * Static holder for the shared ThermalDesktop instance TD; both properties read through TD, so TD
 * must be assigned first.
 */
using OpenTDv63.AddIn;
using OpenTDv63.Logging;

namespace OpenTDv63
{
    public static class ArxContext
    {
        public static ThermalDesktop TD;


        public static ProgressBar ProgressBar
        {
            get { return TD.ProgressBar; }
        }


        public static IUserBreak UserBreak
        {
            get { return (TD as ITdConsole).GetUserBreak(); }
        }
    }
}
