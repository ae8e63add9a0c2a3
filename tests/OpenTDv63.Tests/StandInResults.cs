using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace OpenTDv63.Tests
{
    /// <summary>
    /// Writes a stand-in save file (layout at the top of stubs/Readers/ResultsText.cs) whose
    /// temperatures are in C, times in seconds; the library hands back kelvin.
    /// </summary>
    internal static class StandInResults
    {
        internal static string Write(string body)
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, "run.sav");
            File.WriteAllText(path, "ntdunits 121111110\nntdunits2 111\nsigma 5.670374e-8\nabszro -273.15\npatmos 0\n" + body);
            return path;
        }

        internal static IEnumerable<double> Round(IEnumerable<double> values)
        {
            return values.Select(v => Math.Round(v, 6));
        }
    }
}
