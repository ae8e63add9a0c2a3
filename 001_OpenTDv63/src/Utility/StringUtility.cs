/*
 * Provides string helpers that flatten an exception chain into one message or one stack trace,
 * insert text before a file extension, join strings with a delimiter, and turn a string into hash
 * text.
 */
using System;
using System.IO;

namespace OpenTDv63.Utility
{
    public static class StringUtility
    {
        public static string GetRecursiveMessage(Exception ex)
        {
            string msg = string.Empty;
            // The outer message comes first and each message is followed by a space, so a
            // two-level chain gives "outer inner " with a trailing space.
            msg += ex.Message;
            msg += @" ";
            if (ex.InnerException != null)
            {
                msg += GetRecursiveMessage(ex.InnerException);
            }

            return msg;
        }
                
        public static string GetRecursiveStackTrace(Exception ex)
        {
            string stackTrace = string.Empty;
            string lineEnd = Environment.NewLine;
            stackTrace = ex.StackTrace + lineEnd + stackTrace;

            if (ex.InnerException != null)
            {
                // The inner trace is put in front, so the innermost exception's trace comes first
                // and the outermost comes last, each ending in a newline.
                stackTrace = GetRecursiveStackTrace(ex.InnerException) + stackTrace;
            }

            return stackTrace;
        }

        public static string AppendToFilename(
            string path,
            string append)
        {
            var fileInfo = new FileInfo(path);

            // The old extension is stripped, the text is appended, and the original extension is
            // put back. E.g. "data/run.txt" with "_2" becomes "data/run_2.txt".
            return Path.ChangeExtension(
                Path.ChangeExtension(path, null) + append,
                fileInfo.Extension);
        }

        public static string AppendToStringWithDelimiter(
            this string input,
            string append,
            string delimiter = " ")
        {
            if (input == null)
            {
                throw new OpenTDException("Input string is null.");
            }

            if (append == null)
            {
                throw new OpenTDException("Append string is null.");
            }

            if (delimiter == null)
            {
                throw new OpenTDException("Delimiter string is null.");
            }

            // Whitespace-only input is replaced, not joined, so "  " plus "x" gives "x". Otherwise
            // "a" and "b" give "a b" with the default delimiter.
            if (string.IsNullOrWhiteSpace(input))
            {
                return append;
            }

            return input + delimiter + append;
        }

        /// <summary>
        /// Empty input is returned unchanged. Any other input gives the decimal text of the
        /// runtime's string GetHashCode, not the result of a fixed hashing algorithm.
        /// </summary>
        public static string GetHash(string input)
        {
            if (input == string.Empty)
            {
                return input;
            }

            return input.GetHashCode().ToString();
        }
    }
}
