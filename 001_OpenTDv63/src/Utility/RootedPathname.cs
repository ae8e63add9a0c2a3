/*
 * Holds a path string. When the path names an existing file, it is expanded to an absolute path at
 * construction; other strings, including directories and missing files, are stored unchanged.
 * Implicit conversions to and from string let it stand in for a string, and its single field is
 * what gets serialized.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace OpenTDv63.Utility
{
    [DataContract]
    public struct RootedPathname
    {
        [DataMember]
        private readonly string Pathname;

        public RootedPathname(string pathname)
        {
            if (File.Exists(pathname))
            {
                if (!Path.IsPathRooted(pathname))
                {
                    pathname = Path.GetFullPath(pathname);
                }
            }

            this.Pathname = pathname;
        }

        public string ToLower()
        {
            return Pathname.ToLower();
        }

        public string GetFileName()
        {
            try
            {
                return Path.GetFileName(Pathname);
            }
            catch (Exception ex)
            {
                // A failure inside Path.GetFileName is rethrown with the offending path in the
                // message and the original exception kept as the inner one.
                throw new OpenTDException("Problem getting filename from '" + this.Pathname + "'.", ex);
            }
        }


        public static implicit operator RootedPathname(string x)
        {
            return new RootedPathname(x);
        }

        public static implicit operator string(RootedPathname x)
        {
            return x.Pathname;
        }

        public override string ToString()
        {
            return Pathname;
        }
    }
}
