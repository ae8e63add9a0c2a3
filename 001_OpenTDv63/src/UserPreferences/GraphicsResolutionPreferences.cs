/*
 * Syncs three graphics resolution settings with the connected ThermalDesktop. Update pushes this
 * object through td.TdProxy.SetPreferencesGraphicsResolution, and UpdateFromTD passes the result
 * of GetPreferencesGraphicsResolution to Utility.ObjectMapper.CopyProperties along with this
 * instance.
 */
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63.UserPreferences
{
    [DataContract]
    public class GraphicsResolutionPreferences : TdConnected, IUpdatable, ITdDerived
    {
        /// <summary>
        /// There are no explicit defaults, so all three properties are 0 until UpdateFromTD or the
        /// caller sets them.
        /// </summary>
        public GraphicsResolutionPreferences() { }
        public GraphicsResolutionPreferences(ThermalDesktop _td) : this()
        {
            td = _td;
        }

        public void Update()
        {
            td.TdProxy.SetPreferencesGraphicsResolution(this);
        }

        public void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(td.TdProxy.GetPreferencesGraphicsResolution(), this);
        }

        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git\src\ConCAD\RcCcGraphicsResolutionPage.h"; } }
        string ITdDerived.TdClassName { get { return "RcCcGraphicsResolutionPage"; } }

        [DataMember] public int maxSurfaceFacetsPerFullCircle { get; set; }
        [DataMember] public double facetRes { get; set; }
        [DataMember] public int pipeDegPerPointIndex { get; set; }
    }
}
