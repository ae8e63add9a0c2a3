/*
 * Keeps the calculation preferences as serializable properties and syncs them with the connected
 * ThermalDesktop. Update hands this object to td.TdProxy.SetPreferencesCalculations. UpdateFromTD
 * takes the object from GetPreferencesCalculations and gives it, together with this instance, to
 * Utility.ObjectMapper.CopyProperties. td must be assigned before either method is called, which
 * the ThermalDesktop constructor does.
 */
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63.UserPreferences
{
    [DataContract]
    public class CalculationsPreferences : TdConnected, IUpdatable, ITdDerived
    {
        /// <summary>
        /// condCapFile starts as an empty string and useSuperNetworkExp as a new ExpressionData, so
        /// neither reference property is null after construction. The numeric properties start at
        /// 0.
        /// </summary>
        public CalculationsPreferences()
        {
            condCapFile = string.Empty;
            useSuperNetworkExp = new ExpressionData();
        }
        public CalculationsPreferences(ThermalDesktop _td) : this()
        {
            td = _td;
        }

        public void Update()
        {
            td.TdProxy.SetPreferencesCalculations(this);
        }

        public void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(td.TdProxy.GetPreferencesCalculations(), this);
        }

        /// <summary>
        /// These explicit ITdDerived members return fixed values and are not DataMembers, so they
        /// do not travel with the serialized preferences.
        /// </summary>
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git\src\ConCAD\RcCondCapParameters.h"; } }
        string ITdDerived.TdClassName { get { return "RcCondCapParameters"; } }

        [DataMember] public string condCapFile { get; set; }
        /// <summary>
        /// useSuperNetwork and useSuperNetworkExp form the same value-plus-ExpressionData pair that
        /// Acceleration uses for its magnitude and direction.
        /// </summary>
        [DataMember] public int useSuperNetwork { get; set; }
        [DataMember] public ExpressionData useSuperNetworkExp { get; set; }
        [DataMember] public double solidLateralCondAspectRatio { get; set; }
        [DataMember] public int contactorRestarts { get; set; }
        [DataMember] public int contactorLinearTriSpreading { get; set; }
        [DataMember] public double conductorCutoff { get; set; }
        [DataMember] public int checkElementQualityAndErrorOffOfRun { get; set; }
        [DataMember] public double planarElementMinAngleDeg { get; set; }
        [DataMember] public double planarElementMaxAngleDeg { get; set; }
        [DataMember] public double maxSkew { get; set; }
        [DataMember] public int elementInsulationDisplacement { get; set; }
        [DataMember] public int maxCurvedElementFacetsPerFullCircle { get; set; }
        [DataMember] public int showCurvedElementFacets { get; set; }
        [DataMember] public int curvedElementRadiationMethod { get; set; }
        [DataMember] public int checkUnits { get; set; }
        [DataMember] public int loadExternalReferences { get; set; }
        [DataMember] public int listAllRadkCalcStatus { get; set; }
        [DataMember] public int radcadCompressionIndex { get; set; }
    }
}
