/*
 * Keeps five int solver-run preferences and syncs them with the connected ThermalDesktop. Update
 * sends the object through td.TdProxy.SetPreferencesSinda, and UpdateFromTD copies from
 * GetPreferencesSinda via Utility.ObjectMapper.CopyProperties.
 */
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63.UserPreferences
{
    [DataContract]
    public class SindaPreferences : TdConnected, IUpdatable, ITdDerived
    {
        /// <summary>
        /// With no explicit defaults, all five ints start at 0, and td stays unset until the other
        /// constructor is used.
        /// </summary>
        public SindaPreferences() { }
        
        public SindaPreferences(ThermalDesktop _td) : this()
        {
            td = _td;
        }

        public void Update()
        {
            td.TdProxy.SetPreferencesSinda(this);
        }

        public void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(td.TdProxy.GetPreferencesSinda(), this);
        }

        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git\src\ConCAD\PreferencesOutputPage.h"; } }
        string ITdDerived.TdClassName { get { return "PreferencesOutputPage"; } }

        [DataMember] public int thermalAnalyzer { get; set; }
        [DataMember] public int sindaUseOpenMP { get; set; }
        [DataMember] public int sindaCsrOrSave { get; set; }
        [DataMember] public int sindaRunStatusWindowIndex { get; set; }
        [DataMember] public int waitForSindaLicense { get; set; }
    }
}
