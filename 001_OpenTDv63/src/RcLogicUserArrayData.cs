/*
 * Holds a user array logic object for data-contract serialization. It can carry singlet, doublet,
 * bivariate or property data, each stored as SI lists with matching expression arrays and unit
 * types. Multiplier flags and strings sit alongside the data. CheckData validates the doublet and
 * bivariate sets before UserArray sends the object to the model. Type in the base resolves to
 * USER_ARRAY for this class and any class built on it.
 */
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    [KnownType(typeof(UserArray))]
    public class RcLogicUserArrayData : LogicObject, ITdDerived
    {
        /// <summary>
        /// The doublet and bivariate checks in CheckData run whatever this is set to. The
        /// constructor starts it at SINGLET.
        /// </summary>
        public enum ArrayTypes
        {
            SINGLET,
            DOUBLET,
            BIVARIATE,
            PROPERTY
        }

        /// <summary>
        /// The constructor starts this at COND_X.
        /// </summary>
        public enum ThermoPropArrayTypes
        {
            COND_X,
            COND_Y,
            COND_Z,
            SPECIFICHEAT
        }

        double ITdDerived.TdVersion { get { return 3; } }
        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcLogicUserArray.cpp"; } }
        [DataMember] public ArrayTypes ArrayType { get; set; }
        /// <summary>
        /// Starts at 1. UserArray.CreateIn passes it with the Submodel when it creates the array.
        /// </summary>
        [DataMember] public int ArrayId { get; set; }
        /// <summary>
        /// The singlet list has an expression array but no check in CheckData.
        /// </summary>
        [DataMember] public ListSI SingletArray_SI { get; set; }
        [DataMember] public ExpressionArrayClassData SingletArrayExp { get; set; }
        [DataMember] public UnitsData.UnitsType SingletArrayUnitsType { get; set; }
        /// <summary>
        /// The doublet X and Y lists are validated as a pair, together with their expression
        /// arrays.
        /// </summary>
        [DataMember] public ListSI DoubletArrayX_SI { get; set; }
        [DataMember] public ExpressionArrayClassData DoubletArrayXExp { get; set; }
        [DataMember] public ListSI DoubletArrayY_SI { get; set; }
        [DataMember] public ExpressionArrayClassData DoubletArrayYExp { get; set; }
        [DataMember] public UnitsData.UnitsType DoubletArrayUnitsTypeX { get; set; }
        [DataMember] public UnitsData.UnitsType DoubletArrayUnitsTypeY { get; set; }
        /// <summary>
        /// The bivariate X axis, Y axis and value grid are validated together with their three
        /// expression arrays.
        /// </summary>
        [DataMember] public ListSI BivarArrayX_SI { get; set; }
        [DataMember] public ExpressionArrayClassData BivarArrayXExp { get; set; }
        [DataMember] public ListSI BivarArrayY_SI { get; set; }
        [DataMember] public ExpressionArrayClassData BivarArrayYExp { get; set; }
        [DataMember] public ListSI BivarArray_SI { get; set; }
        [DataMember] public ExpressionArrayClassData BivarArrayExp { get; set; }
        [DataMember] public UnitsData.UnitsType BivarArrayUnitsTypeX { get; set; }
        [DataMember] public UnitsData.UnitsType BivarArrayUnitsTypeY { get; set; }
        [DataMember] public UnitsData.UnitsType BivarArrayUnitsType { get; set; }
        [DataMember] public ThermoPropArrayTypes ThermoPropArrayType { get; set; }
        [DataMember] public string ThermoPropName { get; set; }
        /// <summary>
        /// These three integers and OutputMultiplierToSINDA start at 0, and the matching strings
        /// start empty.
        /// </summary>
        [DataMember] public int UseDataMultColumn0 { get; set; }
        [DataMember] public int UseDataMultColumn1OrRow { get; set; }
        [DataMember] public int UseDataMultBiVarData { get; set; }
        [DataMember] public int OutputMultiplierToSINDA { get; set; }
        [DataMember] public string DataMultColumn0 { get; set; }
        [DataMember] public string DataMultColumn1OrRow { get; set; }
        [DataMember] public string DataMultBiVarData { get; set; }

        /// <summary>
        /// Every list, expression array and string starts non-null, and every unit type starts
        /// DIMENSIONLESS, so CheckData gets empty collections rather than null on a new object.
        /// </summary>
        public RcLogicUserArrayData()
        {
            ArrayType = ArrayTypes.SINGLET;
            ArrayId = 1;
            SingletArray_SI = new ListSI();
            SingletArrayExp = new ExpressionArrayClassData();
            SingletArrayUnitsType = UnitsData.UnitsType.DIMENSIONLESS;
            DoubletArrayX_SI = new ListSI();
            DoubletArrayXExp = new ExpressionArrayClassData();
            DoubletArrayY_SI = new ListSI();
            DoubletArrayYExp = new ExpressionArrayClassData();
            DoubletArrayUnitsTypeX = UnitsData.UnitsType.DIMENSIONLESS;
            DoubletArrayUnitsTypeY = UnitsData.UnitsType.DIMENSIONLESS;
            BivarArrayX_SI = new ListSI();
            BivarArrayXExp = new ExpressionArrayClassData();
            BivarArrayY_SI = new ListSI();
            BivarArrayYExp = new ExpressionArrayClassData();
            BivarArray_SI = new ListSI();
            BivarArrayExp = new ExpressionArrayClassData();
            BivarArrayUnitsTypeX = UnitsData.UnitsType.DIMENSIONLESS;
            BivarArrayUnitsTypeY = UnitsData.UnitsType.DIMENSIONLESS;
            BivarArrayUnitsType = UnitsData.UnitsType.DIMENSIONLESS;
            ThermoPropArrayType = ThermoPropArrayTypes.COND_X;
            ThermoPropName = string.Empty;
            UseDataMultColumn0 = 0;
            UseDataMultColumn1OrRow = 0;
            UseDataMultBiVarData = 0;
            OutputMultiplierToSINDA = 0;
            DataMultColumn0 = string.Empty;
            DataMultColumn1OrRow = string.Empty;
            DataMultBiVarData = string.Empty;
        }

        /// <summary>
        /// Both checks always run, so a user array of any ArrayType has to keep its doublet and
        /// bivariate data consistent, even when those lists are empty. Any field names passed in
        /// are the labels the checker can report.
        /// </summary>
        public void CheckData()
        {
            Internal.Utility.DataChecker.CheckDoubletArrays(DoubletArrayX_SI, DoubletArrayY_SI,
                "DoubletArrayX_SI", "DoubletArrayY_SI", DoubletArrayXExp, DoubletArrayYExp, 
                "DoubletArrayXExp", "DoubletArrayYExp");
            Internal.Utility.DataChecker.CheckBivarArrays(BivarArrayX_SI, BivarArrayY_SI, BivarArray_SI,
                "BivarArrayX_SI", "BivarArrayY_SI", "BivarArray_SI",  BivarArrayXExp, BivarArrayYExp, BivarArrayExp,
                "BivarArrayXExp", "BivarArrayYExp", "BivarArrayExp");
        }
    }
}
