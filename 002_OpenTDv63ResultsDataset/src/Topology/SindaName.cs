namespace OpenTDv63.Results.Dataset.Topology
{
    using System;
    using System.Linq;
    using CRlog4net;

    /// <summary>
    /// Container class for an objects name.
    /// </summary>
    public class SindaName : IEquatable<SindaName>
    {
        /// <summary>
        /// One logger is shared by Parse and TryParse. Parse logs at error level, while TryParse
        /// logs only warnings.
        /// </summary>
        private static readonly CRLogger logger = CRLoggerFactory.GetLogger(typeof(SindaName).ToString());

        /// <summary>
        /// Parse a sindaname from string
        /// </summary>
        /// <param name="sindaNameKey">Name and (id) of object in the form of XXXXX.IDENTIFIER</param>
        public static SindaName Parse(string sindaNameKey)
        {
            // A null key throws ArgumentException, not ArgumentNullException.
            if (sindaNameKey == null)
            {
                throw new ArgumentException("sindaNameKey is null");
            }

            // The key must contain exactly one period. For example, "PL.1002" splits into "PL" and
            // "1002", while "PL1002" or "A.B.3" is rejected.
            string[] split = sindaNameKey.Split('.');
            long id;
            if (split.Length != 2)
            {
                string message = string.Format("Unable to parse {0} into name and id", sindaNameKey);
                logger.LogError(message);
                throw new OpenTDException(message);
            }

            // A non-numeric or out-of-range id lets long.Parse throw FormatException or
            // OverflowException, unlike the split check above.
            id = long.Parse(split[1]);

            return new SindaName(split[0], id);
        }

        /// <summary>
        /// Try to parse the sindaName
        /// </summary>
        /// <param name="sindaNameKey">Name and (id) of object in the form of XXXXX.IDENTIFIER</param>
        /// <param name="sindaName">Parsed sindaname result</param>
        public static bool TryParse(string sindaNameKey, out SindaName sindaName)
        {
            // Null still throws here, even though this is the Try variant. Only a bad format
            // returns false.
            if (sindaNameKey == null)
            {
                throw new ArgumentException("sindaNameKey is null");
            }

            string[] split = sindaNameKey.Split('.');
            long id;
            if (split.Length != 2)
            {
                string message = string.Format("Unable to parse {0} into name and id", sindaNameKey);
                logger.LogWarn(message);
                sindaName = null;
                return false;
            }
            // For example, "PL.x" fails here with a warning and sindaName set to null.
            if (!long.TryParse(split[1], out id))
            {
                string message = string.Format("Unable to parse {0} into id in SindaName parsing", sindaNameKey);
                logger.LogWarn(message);
                sindaName = null;
                return false;
            }
            sindaName = new SindaName(split[0], id);
            return true;
        }

        /// <summary>
        /// Public Constructor.
        /// </summary>
        /// <param name="submodel">Submodel name of node.</param>
        /// <param name="id">Identifier of node.</param>
        public SindaName(string submodel, long id)
        {
            // Always convert submodel to uppercase.
            this.Submodel = submodel.ToUpper();
            this.Id = id;
            // Key is derived after the upper-casing, so "pl" with id 7 and "PL" with id 7 both
            // give "PL.7".
            this.Key = string.Format("{0}.{1}", this.Submodel, this.Id);
        }

        /// <summary>
        /// Gets the submodel name of the sinda object.
        /// For example, for node PL1002, PL would be the submodel name.
        /// </summary>
        public string Submodel { get; private set; }

        /// <summary>
        /// Gets the identifier of the sinda name. For example, for node PL1002, 1002 would be the identifier.
        /// </summary>
        public long Id { get; private set; }

        /// <summary>
        /// Gets the key for this sinda name. The key is equal to the submodel, a period (.) and then the identifier.
        /// For example, for node PL1002, PL.1002 would be the key.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// String representation of the sinda name.
        /// </summary>
        /// <returns>The key.</returns>
        public override string ToString()
        {
            return Key;
        }

        /// <summary>
        /// Equals method from IEquatable.
        /// </summary>
        public bool Equals(SindaName other)
        {
            // Equality uses the upper-cased Submodel and the Id, the same parts Key is built from,
            // so equal names always have equal hash codes.
            return other != null && ((this.Submodel == other.Submodel) && (this.Id == other.Id));
        }

        /// <summary>
        /// Equals method from object override.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Only SindaName instances can compare equal. Any other object, including its Key
            // string, gives false.
            if (obj is SindaName)
            {
                return this.Equals((SindaName)obj);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the hash code of the SindaName.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from Key, so it stays consistent with Equals because both depend only
            // on Submodel and Id.
            return this.Key.GetHashCode();
        }

    }
}
