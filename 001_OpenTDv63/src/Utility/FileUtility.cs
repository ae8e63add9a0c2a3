using System.IO;

namespace OpenTDv63.Utility
{
    public static class FileUtility
    {
        /// <summary>
        /// Returns false for a missing file. Returns true only when an exclusive read open fails
        /// with IOException; other exceptions propagate. The result can be outdated as soon as it
        /// returns.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;
            bool fileIsLocked = false;
            if (!File.Exists(file.FullName))
                return fileIsLocked;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                fileIsLocked = true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return fileIsLocked;
        }

        public static string GetEndOfPath(string path)
        {
            if (FileUtility.IsDirectory(path))
            {
                // For example, "C:\data\" gives "data".
                return new DirectoryInfo(path).Name;
            }
            else
            {
                return Path.GetFileName(path);
            }
        }

        /// <summary>
        /// There is no disk check. A path counts as a directory only if it ends in a separator, so
        /// "C:\data\" is a directory and "C:\data" is not, even if that folder exists.
        /// </summary>
        public static bool IsDirectory(string path)
        {
            return Path.GetFileName(path) == string.Empty;
        }
    }
}
