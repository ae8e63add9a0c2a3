using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.FloCAD
{
    public class PipeStdUtility
    {
        private enum PipeUnits { SI, ENG };
        public PipeStdUtility(ThermalDesktop td)
        {
            // The signatures are read once here; later changes in the model are not seen by this
            // instance.
            pipeStds = td.GetPipeStdSignatures();
        }

        /// <summary>
        /// Method to allow for a wild generic pipe search.  Empty strings match
        /// any value for that field.
        /// </summary>
        /// <param name="nameSubstring">substring to look for</param>
        /// <param name="scheduleSubstring">substring to look for</param>
        /// <param name="nom_siSubstring">substring to look for</param>
        /// <returns>The first pipe standard signature matching the criteria, or null</returns>
        public PipeStdSignatureData GetPipeStdSignature(string nameSubstring, string scheduleSubstring, string nom_siSubstring)
        {
            foreach (var pipeStd in pipeStds)
            {
                // Matching ignores case and uses substrings, so an empty argument matches every
                // value; a null argument or field throws.
                if (pipeStd.Name.ToUpper().Contains(nameSubstring.ToUpper()) && pipeStd.Schedule.ToUpper().Contains(scheduleSubstring.ToUpper()) && pipeStd.Nom_SI.ToUpper().Contains(nom_siSubstring.ToUpper()))
                {
                    return pipeStd;
                }
            }
            return null;
        }

        public PipeStdSignatureData GetPipeStdSignature(System.Predicate<PipeStdSignatureData> rule)
        {
            // Every signature is tested before the first is taken, so the rule must be free of
            // side effects and a null rule throws.
            var list = pipeStds.Where(x => rule(x)).ToList();
            if (list.Count == 0)
                return null;
            return list[0];
        }

        public List<PipeStdSignatureData> GetPipeStdSignatures()
        {
            // This returns the internal list itself, so changes made by the caller alter later
            // searches.
            return pipeStds;
        }
        private List<PipeStdSignatureData> pipeStds { get; set; }

        private int CompareTrimmedStrings(string s1, string s2)
        {
            // Leading and trailing spaces are ignored in comparison, but case is not.
            return string.Compare(s1.Trim(), s2.Trim());
        }
    }
}
