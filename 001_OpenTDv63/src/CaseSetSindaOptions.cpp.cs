/*
 * Holds the options for a solver run: output, save and other file names, five user file slots each
 * paired with an active flag, two listing switches, an array switch and free-form extra input. The
 * constructor gives every string an empty value and every flag a default, so a new instance
 * carries no null string. The ITdDerived members report fixed values and can only be reached
 * through that interface.
 */
using CRlog4net;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    public class SindaOptionsData : ITdDerived
    {
        public SindaOptionsData()
        {
            // Constructor
            OutputFilename = "";
            User1Filename = "";
            User2Filename = "";
            User3Filename = "";
            User4Filename = "";
            User5Filename = "";
            User1FileActive = false;
            User2FileActive = false;
            User3FileActive = false;
            User4FileActive = false;
            User5FileActive = false;
            SaveFilename = "";
            RsiFilename = "";
            // Only these two switches start true; every user file flag and AllowMixedArrays start
            // false.
            ListAllInputToPpOut = true;
            PrintPageLineFeeds = true;
            AllowMixedArrays = false;
            AdditionalUserInput = "";
            RsoFilename = "";
            REDB = "";

        }
        double ITdDerived.TdVersion { get { return 6; } }
        string ITdDerived.TdSourcePathname { get { return "src\\CaseSet\\CaseSetSindaOptions.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }

        public string OutputFilename { get; set; }

        public string User1Filename { get; set; }

        public string User2Filename { get; set; }

        public string User3Filename { get; set; }

        public string User4Filename { get; set; }

        public string User5Filename { get; set; }

        /// <summary>
        /// Each flag pairs with the filename of the same number, and the constructor leaves all
        /// five off.
        /// </summary>
        public bool User1FileActive { get; set; }

        public bool User2FileActive { get; set; }

        public bool User3FileActive { get; set; }

        public bool User4FileActive { get; set; }

        public bool User5FileActive { get; set; }

        public string SaveFilename { get; set; }

        public string RsiFilename { get; set; }

        public bool ListAllInputToPpOut { get; set; }

        public bool PrintPageLineFeeds { get; set; }

        public bool AllowMixedArrays { get; set; }

        public string AdditionalUserInput { get; set; }

        public string RsoFilename { get; set; }

        public string REDB { get; set; }
    }
}        
