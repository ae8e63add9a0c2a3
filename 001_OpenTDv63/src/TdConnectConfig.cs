/*
 * Holds the settings for connecting to a ThermalDesktop/AutoCAD session and works out the
 * named-pipe endpoint the connection uses. Callers fill in the public properties and call Validate
 * to reject inconsistent or missing paths. They then read one of the two internal endpoint
 * properties, depending on whether they attach to an existing session or start a new one. Both
 * endpoint getters store their choice in PipeEndpointNameUsed, so that property reflects only the
 * most recent getter call. With no endpoint name given, attaching falls back to a hash of the
 * drawing path and starting falls back to a cached random digit string.
 */
using System;
using System.Linq;
using System.IO;
using OpenTDv63.Logging;

namespace OpenTDv63
{
    public class TdConnectConfig
    {
        //enums:
        public enum Types { START_NEW_TD, AUTO, ATTACH_TO_TD, INPROCESS }

        //private static data:
        private static readonly Logger log = LoggerFactory.GetLogger(typeof(TdConnectConfig).ToString());

        //constructors:
        public TdConnectConfig()
        {
            // AUTO is the default connection type, and all string and path settings start empty
            // rather than null.
            Type = Types.AUTO;
            AcadExePathname = (Utility.RootedPathname)string.Empty;
            StartDirectory = string.Empty;
            DwgPathname = (Utility.RootedPathname)string.Empty;
            PipeEndpointName = string.Empty;
            PipeEndpointNameUsed = string.Empty;
            // Default start timeout: 120 tries with a 1000 ms delay.
            StartTimeout = new TimeoutProperties { DelayMs = 1000, NumberOfTries = 120 };
            AcadVisible = true;
            ShowAcadSplashScreen = true;
            AdditionalAcadCommandline = string.Empty;
        }

        //data:
        public Types Type { get; set; }
        public Utility.RootedPathname AcadExePathname { get; set; }
        public string StartDirectory { get; set; }
        public Utility.RootedPathname DwgPathname { get; set; }
        public string PipeEndpointName { get; set; }
        public string PipeEndpointNameUsed { get; private set; }
        /// <summary>
        /// Cache for RandomPipeAddress; it stays null until the first read, and after that the same
        /// value is returned for this instance.
        /// </summary>
        private string randomPipeAddress = null;
        private Random rand = new Random();
        public class TimeoutProperties
        {
            public int DelayMs { get; set; }
            public int NumberOfTries { get;  set; }
        }
        public TimeoutProperties StartTimeout { get;  set; }
        public bool AcadVisible { get; set; }
        public bool ShowAcadSplashScreen { get; set; }
        public string AdditionalAcadCommandline { get; set; }

        //static properties:
        public static string PipeBaseAddress { get { return "net.pipe://localhost/OpenTDv63/"; } }

        //methods:
        public void Validate()
        {
            // Attaching needs something to identify the session: either an explicit endpoint name
            // or a drawing path, whose hash then names the endpoint.
            if (
                Type == Types.ATTACH_TO_TD
                && (string.IsNullOrWhiteSpace(PipeEndpointName) && string.IsNullOrWhiteSpace(DwgPathname))
                )
                throw new OpenTDException("Type ATTACH_TO_TD requires either a valid PipeEndpointName or DwgPathname.");

            // A drawing path that is given must exist; a relative path is checked against the
            // working directory, which the message reports.
            if (!string.IsNullOrWhiteSpace(DwgPathname) && !File.Exists(DwgPathname))
                throw new OpenTDException(string.Format("Could not find DwgPathname: '{0}'. Working dir = '{1}'.", DwgPathname, Directory.GetCurrentDirectory()));

            if (!string.IsNullOrWhiteSpace(AcadExePathname))
            {
                // The name check's own exception is also caught below and rewrapped, so every
                // failure here surfaces as 'Problem testing...' with the cause as the inner
                // exception.
                try
                {
                    string fileName = AcadExePathname.GetFileName();
                    // ToLower makes the comparison case-insensitive, so 'ACAD.EXE' passes.
                    if (fileName.ToLower() != "acad.exe" && fileName.ToLower() != "td63.exe")
                        throw new OpenTDException("AcadExePathname '" + AcadExePathname + "' does not end in 'acad.exe'.");
                }
                catch(Exception e)
                {
                    throw new OpenTDException("Problem testing AcadExePathname '" + AcadExePathname + "'.", e);
                }
            }
        }

        internal string DwgPathHash { get { return GetRepeatableNameFromPath(DwgPathname); } }

        internal string RandomPipeAddress
        {
            get
            {
                if (randomPipeAddress == null)
                {
                    // Separators in the date-time text are stripped out, leaving a string made
                    // only of digits.
                    string randNum = System.DateTime.Now.ToString() + this.rand.Next(0, int.MaxValue).ToString();

                    // remove any non-digit characters:
                    randomPipeAddress = new string(randNum.Where(c => Char.IsDigit(c)).ToArray());
                }
                return randomPipeAddress;
            }
        }

        internal string PipeEndpointNameAttachToTD
        {
            get
            {
                // Priority: explicit PipeEndpointName first, then the drawing-path hash, then
                // empty.
                if (PipeEndpointName != string.Empty)
                    PipeEndpointNameUsed = PipeEndpointName;
                else if (DwgPathHash != string.Empty)
                    PipeEndpointNameUsed = DwgPathHash;
                else
                    PipeEndpointNameUsed = string.Empty; // Connect() in ThermalDesktop.cs will attach to the first available

                return PipeEndpointNameUsed;
            }
        }

        internal string PipeEndpointNameStartNewTD
        {
            get
            {
                // A new session gets the explicit name or else the cached random digits, so
                // repeated reads on one config agree.
                if (PipeEndpointName != string.Empty)
                    PipeEndpointNameUsed = PipeEndpointName;
                else
                    PipeEndpointNameUsed = RandomPipeAddress;

                return PipeEndpointNameUsed;
            }
        }

        /// <summary>
        /// calledFromServer only changes the log prefix.
        /// </summary>
        public static string GetRepeatableNameFromPath(string pathname, bool calledFromServer = false)
        {
            var msgPrefix = string.Empty;
            if (calledFromServer)
                msgPrefix = "(Server) ";
            log.LogVerbose(msgPrefix + "Calling GetRepeatableNameFromPath with '" + pathname + "'");
            if (pathname == string.Empty)
                return pathname; // don't hash empty strings
            // Relative paths are resolved against the current directory, so a relative and a full
            // spelling of the same file hash alike.
            if (!Path.IsPathRooted(pathname))
            {
                pathname = Path.GetFullPath(pathname);
                log.LogVerbose(msgPrefix + "GetFullPath returned '" + pathname + "'");
            }
            // Lowercasing makes paths that differ only in letter case give the same name.
            pathname = pathname.ToLower();
            log.LogVerbose(msgPrefix + "ToLower returned '" + pathname + "'");
            // The int result may be negative, which gives the name a leading '-'.
            string repeatable = GetDeterministicHashCode(pathname).ToString();
            log.LogVerbose(msgPrefix + "GetDeterministicHashCode returned '" + repeatable + "'");
            return repeatable;
        }

        private static int GetDeterministicHashCode(string str)
        {
            unchecked
            {
                // Two running hashes start equal. hash1 takes the characters at even indices and
                // hash2 those at odd indices; each step multiplies by 33 through shift-and-add,
                // then XORs in the character.
                int hash1 = (5381 << 16) + 5381;
                int hash2 = hash1;

                for (int i = 0; i < str.Length; i += 2)
                {
                    hash1 = ((hash1 << 5) + hash1) ^ str[i];
                    // For odd lengths the last character goes only into hash1; for example, 'abc'
                    // puts 'a' and 'c' into hash1 and 'b' into hash2.
                    if (i == str.Length - 1)
                        break;
                    hash2 = ((hash2 << 5) + hash2) ^ str[i + 1];
                }

                // Unchecked arithmetic lets overflow wrap around instead of throwing, so the
                // result stays deterministic.
                return hash1 + (hash2 * 1566083941);
            }
        }
    }
}
