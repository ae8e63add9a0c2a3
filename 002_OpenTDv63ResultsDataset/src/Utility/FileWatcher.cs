using System;
using System.IO;

namespace OpenTDv63.Results.Utility
{
    /// <summary>
    /// Tells whether a file was written, created or removed since the last Reset.
    /// </summary>
    public class FileWatcher
    {
        private readonly string pathname;
        private DateTime lastWriteTimeUtc;
        private long length;

        public FileWatcher(string pathname)
        {
            this.pathname = Path.GetFullPath(pathname);
            Reset();
        }

        /// <summary>
        /// True when the file's last write time or length differs from what Reset saw.
        /// </summary>
        public bool FileChanged
        {
            get
            {
                var info = new FileInfo(pathname);
                return info.Exists ? info.LastWriteTimeUtc != lastWriteTimeUtc || info.Length != length : length != -1;
            }
        }

        public void Reset()
        {
            var info = new FileInfo(pathname);
            lastWriteTimeUtc = info.Exists ? info.LastWriteTimeUtc : DateTime.MinValue;
            length = info.Exists ? info.Length : -1;
        }

        /// <summary>
        /// Nothing is held open, so there is nothing to release.
        /// </summary>
        public void Close()
        {
        }
    }
}
