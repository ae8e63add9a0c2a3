/*
 * Compares text snapshots of the folder's files: Reset stores one, and DirectoryChanged builds a
 * fresh one and compares the two. A missing folder gives an empty snapshot.
 */
using System;
using System.IO;
using System.Linq;

namespace OpenTDv63.Results.Utility
{
    /// <summary>
    /// Tells whether any file in a folder was written, added or removed since the last Reset.
    /// </summary>
    public class DirectoryWatcher
    {
        private readonly string path;
        private string lastState;

        public DirectoryWatcher(string path)
        {
            this.path = Path.GetFullPath(path);
            Reset();
        }

        public bool DirectoryChanged
        {
            get { return State() != lastState; }
        }

        public void Reset()
        {
            lastState = State();
        }

        private string State()
        {
            if (!Directory.Exists(path)) { return string.Empty; }
            // Sorting by full name keeps the snapshot independent of listing order. Each file,
            // subfolders included, adds its path, its length and its UTC write time.
            return string.Join("|", new DirectoryInfo(path).GetFiles("*", SearchOption.AllDirectories)
                .OrderBy(f => f.FullName)
                .Select(f => f.FullName + ";" + f.Length + ";" + f.LastWriteTimeUtc.Ticks));
        }
    }
}
