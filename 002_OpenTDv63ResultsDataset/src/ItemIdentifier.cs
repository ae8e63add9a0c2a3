/*
 * Identifies one result item by its kind plus whichever fields that kind uses: submodel and id,
 * record number, or register name. Fields the kind does not use hold -1 or an empty string. The
 * string constructor trims its input and tries the SUBMODEL.ID form before the register form,
 * throwing OpenTDException when neither matches. Equals, the operators and GetHashCode all look at
 * the same five properties.
 */
using System;
using System.Text.RegularExpressions;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Encapsulates a SINDA name and Thermal Desktop submodel data name (for
    /// example, NODE.32) This includes validation. This object is immutable.
    /// </summary>
    public class ItemIdentifier
    {
        //constants
        private static readonly Regex submodelIdPattern = new Regex(@"^([A-Za-z][A-Za-z_0-9]{0,31})\.([0-9]+)$");
        /// <summary>
        /// Both patterns require a name that starts with a letter and has at most 32 letters,
        /// digits and underscores in all. The submodel pattern adds a dot and one or more digits,
        /// so "MAIN.32" matches it, "MAIN" matches only the register pattern, and "32" matches
        /// neither.
        /// </summary>
        internal static readonly Regex registerPattern = new Regex(@"^([A-Za-z][A-Za-z_0-9]{0,31})$");

        public enum Types
        {
            NOT_SET,
            SUBMODEL_ID,
            RECORDNUM,
            REGISTER,
            CONSTRAINT,
            RELIABILITY
        }

        /// <summary>
        /// Null or whitespace submodel and register names are stored as empty strings, so Equals
        /// and GetHashCode never meet a null from this constructor.
        /// </summary>
        public ItemIdentifier(ItemIdentifier.Types type,
                              String submodel,
                              long id,
                              long recordNum,
                              String registerName)
        {
            this.Type = type;
            if (String.IsNullOrWhiteSpace(submodel)) { submodel = string.Empty; }
            this.Submodel = submodel;
            this.Id = id;
            this.RecordNum = recordNum;
            if (String.IsNullOrWhiteSpace(registerName)) { registerName = string.Empty; }
            this.RegisterName = registerName;
        }

        /// <summary>
        /// Leading and trailing spaces are removed first, so " MAIN.32 " parses like "MAIN.32"; a
        /// null argument fails at Trim with NullReferenceException.
        /// </summary>
        public ItemIdentifier(string sindaName)
        {
            sindaName = sindaName.Trim();

            var match = submodelIdPattern.Match(sindaName);
            if (match.Success)
            {
                ParseSubmodelId(match);
                return;
            }
            
            match = registerPattern.Match(sindaName);
            if (match.Success)
            {
                ParseRegister(match);
                return;
            }

            throw new OpenTDException("'" + sindaName + "' not recognized as a SUBMODEL.ID name");
        }

        /// <summary>
        /// The submodel text must also pass SubmodelNameData.Check, and any exception Check throws
        /// is replaced by an OpenTDException. The digit group can match the pattern yet exceed
        /// long's range, in which case TryParse fails and an exception is thrown.
        /// </summary>
        private void ParseSubmodelId(Match match)
        {
            var smName = new SubmodelNameData(match.Groups[1].Value);
            try
            {
                smName.Check();
            }
            catch
            {
                throw new OpenTDException("Problem with submodel name '" + (string)smName + "'.");
            }

            long i = -1;
            if (!long.TryParse(match.Groups[2].Value, out i))
            {
                throw new OpenTDException("Could not parse '" + match.Groups[2].Value + "' as a long integer.");
            }

            this.Type = Types.SUBMODEL_ID;
            this.Submodel = (string)smName;
            this.Id = i;
            this.RecordNum = -1;
            this.RegisterName = string.Empty;
        }

        /// <summary>
        /// Register names are upper-cased, so "myReg" and "MYREG" give equal identifiers.
        /// </summary>
        private void ParseRegister(Match match)
        {
            this.Type = Types.REGISTER;
            this.Submodel = string.Empty;
            this.Id = -1;
            this.RecordNum = -1;
            this.RegisterName = match.Groups[1].Value.ToUpper();
        }

        /// <summary>
        /// Builds a SUBMODEL_ID item without the pattern and name checks that the string
        /// constructor applies.
        /// </summary>
        public ItemIdentifier(string submodel, long id) : this(Types.SUBMODEL_ID, submodel, id, -1, string.Empty) { }

        public ItemIdentifier.Types Type { get; private set; }

        public string Submodel { get; private set; }

        public long Id { get; private set; }

        public long RecordNum { get; private set; }

        public string RegisterName { get; private set; }

        /// <summary>
        /// SUBMODEL_ID and REGISTER produce the same text forms that the string constructor
        /// accepts.
        /// </summary>
        public override string ToString()
        {
            switch (Type)
            {
                case Types.NOT_SET:
                    return "Unknown Type";
                case Types.SUBMODEL_ID:
                    return String.Format("{0}.{1}", this.Submodel, this.Id);
                case Types.RECORDNUM:
                    return String.Format("Record {0}", this.RecordNum);
                case Types.CONSTRAINT:
                    return String.Format("Constraint {0}", this.Id);
                case Types.RELIABILITY:
                    return String.Format("Reliability {0}", this.Id);
                case Types.REGISTER:
                    return this.RegisterName;
                default:
                  return "Unknown Type";
            }
        }

        #region equality

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (!(obj is ItemIdentifier)) { return false; }
            ItemIdentifier x = (ItemIdentifier)obj;

            if (this.Type != x.Type) { return false; }
            if (this.Submodel != x.Submodel) { return false; }
            if (this.Id != x.Id) { return false; }
            if (this.RecordNum != x.RecordNum) { return false; }
            if (this.RegisterName != x.RegisterName) { return false; }

            return true;
        }

        /// <summary>
        /// A null left side equals only null; otherwise Object.Equals defers to the Equals
        /// override.
        /// </summary>
        public static bool operator ==(ItemIdentifier x1, ItemIdentifier x2)
        {
            if (((object)x1) == null) { return ((object)x2) == null; }
            return Object.Equals(x1, x2);
        }

        public static bool operator !=(ItemIdentifier x1, ItemIdentifier x2)
        {
            return !Object.Equals(x1, x2);
        }

        /// <summary>
        /// Mixes each property's hash with factor 29. C# integer arithmetic is unchecked by
        /// default, so large products wrap rather than throw.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            int factor = 29;

            hash = (hash * factor ^ this.Type.GetHashCode()) *
                               (factor ^ this.Submodel.GetHashCode()) *
                               (factor ^ this.Id.GetHashCode()) *
                               (factor ^ this.RecordNum.GetHashCode()) *
                               (factor ^ this.RegisterName.GetHashCode());

            return hash;
        }

        #endregion
    }
}
