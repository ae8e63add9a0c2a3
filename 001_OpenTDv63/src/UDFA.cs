/*
 * Describes one user-defined Fortran array: its name, index name, length, source type, value type,
 * initialization settings and enable flags. Validate checks the rules for a usable array and
 * throws OpenTDException at the first one that fails. ToString builds a label from a prefix chosen
 * by the value type and the index name.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    public class UDFA : ITdDerived
    {
        #region ITdProperties
        double ITdDerived.TdVersion
        {
            get {return 8.0;}
        }

        string ITdDerived.TdSourcePathname
        {
            get {return @"src\FloCAD\RcLogicFortranArray.cpp";}
        }

        string ITdDerived.TdClassName
        {
            get { return "RcLogicFA"; }
        }
        #endregion // ITdDerived

        #region public enums
        public enum UdfaType
        {
            USER_INPUT,
            LUMPS,
            PATHS,
            TIES,
            IFACES,
            NODES,
            CONDS,
            FTIES,
            FLUID_SUB,
            THERMAL_SUB
        }

        public enum ValueType
        {
            REAL,
            INT,
            CHAR,
            LOGICAL
        }

        public enum UdfaInitType
        {
            SINGLE,
            MULTIPLE,
            FORTRAN,
            NODE_LOC,
            NODE_AREA,
            NODE_MASS,
            NODE_VOL,
            LUMP_TOTAL_TP,
            LUMP_MASS,
            PATH_DPS,
            PATH_VEL,
            LUMP_STPA,
            PATH_VOLUMETRIC
        }
        #endregion

        #region public properties
        [DataMember]
        public string Name { get; set; } = string.Empty;

        [DataMember]
        public string IndexName { get; set; } = string.Empty;

        /// <summary>
        /// Validate enforces a positive Length only when Type is USER_INPUT.
        /// </summary>
        [DataMember]
        public int Length { get; set; } = 1; // must be > 0

        [DataMember]
        public ExpressionData LengthExpression { get; set; } = new ExpressionData();

        [DataMember]
        public UdfaType Type { get; set; }
        
        [DataMember]
        public string InitData { get; set; } = string.Empty;

        [DataMember]
        public ValueType UdfaValueType { get; set; }

        /// <summary>
        /// This length is checked only when UdfaValueType is CHAR.
        /// </summary>
        [DataMember]
        public int UdcaStringLength { get; set; } = 32;

        [DataMember]
        public ExpressionData UdcaStringLengthExpression { get; set; } = new ExpressionData();

        [DataMember]
        public UdfaInitType InitType { get; set; }

        [DataMember]
        public int DoSave { get; set; } = 1;

        [DataMember]
        public int Enabled { get; set; } = 1;

        [DataMember]
        public ExpressionData EnabledExpression { get; set; } = new ExpressionData("1");

        [DataMember]
        public bool DynamicUpdates { get; set; }

        [DataMember]
        public bool DoWarn { get; set; }
        #endregion // public properties
        public void Validate()
        {
            // The checks run in a fixed order, and only the first failure is reported.
            if (UdfaValueType == ValueType.CHAR && UdcaStringLength <= 0)
                throw new OpenTDException("Udfa of characrter type must have UdcaStringLength greater than 0");

            // The name must be 1 to MAX_NAME_LENGTH (32) characters long, so a 33-character name
            // is rejected. The default empty name always fails here.
            if (Name.Length == 0 || Name.Length > MAX_NAME_LENGTH)
                throw new OpenTDException(string.Format("Udfa name length must be greater than 0 and less than or equal to {0}", MAX_NAME_LENGTH));

            if (Name.Contains("."))
                throw new OpenTDException("Udfa name must not contain '.'");

            if (IndexName.Length == 0 || IndexName.Length > MAX_NAME_LENGTH )
                throw new OpenTDException(string.Format("Udfa index name length must be greater than 0 and less than or equal to {0}",MAX_NAME_LENGTH));

            // The index name must pass both the format check and the reserved-word check of
            // SindaReservedWords. The default empty index name already fails the length check
            // above.
            if (SindaReservedWords.IsValidSindaWordFormat(IndexName) == false)
                throw new OpenTDException("Invalid IndexName.  Must be alpha numeric or '_' and begin with a letter");

            if (SindaReservedWords.IsSindaReservedWord(IndexName))
                throw new OpenTDException(String.Format("IndexName '{0}' is a Sinda reserved name", IndexName));

            if (Type == UdfaType.USER_INPUT && Length <= 0)
                throw new OpenTDException("UserInput length Udfa's must have a positive Length property");

            // This is a count of dots, not a parse of the expression. ".TRUE." has two dots and
            // passes, while "TRUE" has none and throws. Other init types and value types skip this
            // check.
            if (UdfaValueType == ValueType.LOGICAL &&
                InitType == UdfaInitType.SINGLE &&
                InitData.Where(c => c == '.').Count() < 2)
                throw new OpenTDException("Logical arrays should be initialized with .TRUE., .FALSE. or a fortran logical expression.");
        }

        public override string ToString()
        {
            string baseStr = string.Empty;
            // The prefix follows UdfaValueType. For example, REAL with IndexName "T" gives
            // "UDRA(T)". The default branch is reached only for a value outside the four defined
            // members.
            switch (UdfaValueType)
            {
                case ValueType.CHAR:
                    baseStr = "UDCA";
                    break;
                case ValueType.INT:
                    baseStr = "UDIA";
                    break;
                case ValueType.LOGICAL:
                    baseStr = "UDLA";
                    break;
                case ValueType.REAL:
                    baseStr = "UDRA";
                    break;
                default:
                    baseStr = "UDFA";
                    break;
            }

            baseStr = baseStr + "(" + IndexName + ")";

            return baseStr;
        }

        /// <summary>
        /// This limit is shared by the Name and IndexName checks and is shown in their error
        /// messages.
        /// </summary>
        static readonly long MAX_NAME_LENGTH = 32;
    }
}
