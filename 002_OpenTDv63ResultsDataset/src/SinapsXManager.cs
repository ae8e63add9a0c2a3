/*
 * Keeps one SindaPlotting reader for the whole process. It reopens that reader only when a reopen
 * is forced, when the requested path differs from the last one opened, when no FileWatcher exists,
 * or when the watcher reports that the open file changed. Callers call TryReopen before using
 * Reader. reopenLock guards only the reopen itself, so a caller must hold its own lock around
 * TryReopen and the reads after it, as SaveFile does with saveLock.
 */
using CRlog4net;
using OpenTDv63.Logging;
using OpenTDv63.Results.Utility;
using SinapsXNet;

namespace OpenTDv63.Results.Dataset
{
    internal static class SinapsXManager
    {
        private static readonly ICRLogger log = LoggerFactory.GetLogger(typeof(SinapsXManager).ToString());
        internal enum ReopenReasons { NONE, FORCE, NEW_PATH, FILE_CHANGED }

        private static readonly object reopenLock = new object();
        internal static SindaPlotting Reader { get; private set; }

        private static ReopenReasons ReopenReason { get; set; }
        private static string LastOpenedPathname { get; set; }
        private static FileWatcher LastOpenedFileWatcher { get; set; }

        static SinapsXManager()
        {
            // Starting with an empty LastOpenedPathname makes the first TryReopen for any
            // non-empty path reopen.
            ReopenReason = ReopenReasons.NEW_PATH;
            Reader = new SindaPlotting();
            Reader.reinitCalcs();
            LastOpenedFileWatcher = null;
            LastOpenedPathname = string.Empty;
        }

        internal static ReopenReasons NeedReopen(string pathname)
        {
            lock (reopenLock)
            {
                // If the last pathname opened is different than the new one, must reopen.
                if (pathname != LastOpenedPathname)
                {
                    log.LogVerbose("Must reopen '{0}' because the last reopened path is '{1}'.", pathname, LastOpenedPathname);
                    return ReopenReasons.NEW_PATH;
                }
                // If the file has been changed since the last open, must reopen.
                else if (LastOpenedFileWatcher != null && LastOpenedFileWatcher.FileChanged)
                {
                    log.LogVerbose("Must reopen '{0}' because it was changed since last reopen.", pathname);
                    return ReopenReasons.FILE_CHANGED;
                }
                else if (LastOpenedFileWatcher is null)
                {
                    // Same path with no watcher counts as NEW_PATH so that TryReopen creates a
                    // watcher for it; FILE_CHANGED keeps the existing watcher instead.
                    log.LogVerbose("Must reopen '{0}' because no FileWatcher is set.", pathname);
                    return ReopenReasons.NEW_PATH;
                }

                return ReopenReasons.NONE;
            }
        }

        internal static void TryReopen(string pathname, bool forceReopen = false)
        {
            // NeedReopen takes reopenLock again on the same thread, which a C# lock allows.
            lock (reopenLock)
            {
                if (forceReopen)
                {
                    log.LogVerbose("Must reopen '{0}' because forceReopen is true.", pathname);
                    ReopenReason = ReopenReasons.FORCE;
                }
                else
                {
                    ReopenReason = NeedReopen(pathname);
                }

                // If the file does not need to be reopened, just return.
                if (ReopenReason != ReopenReasons.NONE)
                {
                    // The old file is closed before reOpen, and forgotten, so that after a failed
                    // reOpen (a zero result, which throws) the next call reopens whichever path it
                    // asks for.
                    Reader.closeSaveFile();
                    LastOpenedPathname = string.Empty;

                    // On a zero result the exception leaves the old watcher in place; only a
                    // successful FORCE or NEW_PATH reopen replaces it below.
                    if (Reader.reOpen(pathname, "PC") == 0)
                        throw new OpenTDException($"Problem accessing '{ pathname }'.");

                    if (ReopenReason == ReopenReasons.FORCE || ReopenReason == ReopenReasons.NEW_PATH)
                    {
                        if (LastOpenedFileWatcher != null)
                            LastOpenedFileWatcher.Close();
                        // The previous watcher is closed before a new one is created for the path
                        // now open.
                        LastOpenedFileWatcher = new FileWatcher(pathname);
                    }

                    ReopenReason = ReopenReasons.NONE;
                    LastOpenedPathname = pathname;
                    // Reset runs after every successful reopen, including FILE_CHANGED, where the
                    // existing watcher is kept rather than replaced.
                    LastOpenedFileWatcher.Reset();
                }
            }
        }
    }
}
