/*
 * Holds the graphics size preferences and exchanges them with the connected ThermalDesktop through
 * td.TdProxy. Update sends this object to SetPreferencesGraphicsSize. UpdateFromTD feeds the
 * object returned by GetPreferencesGraphicsSize, together with this instance, to
 * Utility.ObjectMapper.CopyProperties. Both methods need td to be set first.
 */
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63;

namespace OpenTDv63.UserPreferences
{
    [DataContract]
    public class GraphicsSizePreferences : TdConnected, IUpdatable, ITdDerived
    {
        /// <summary>
        /// Neither constructor assigns the four Dimensional&lt;ModelLength&gt; sizes, so they keep
        /// their type's default until UpdateFromTD or the caller fills them.
        /// </summary>
        public GraphicsSizePreferences() { }
        public GraphicsSizePreferences(ThermalDesktop _td) : this()
        {
            td = _td;
        }

        public void Update()
        {
            td.TdProxy.SetPreferencesGraphicsSize(this);
        }

        public void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(td.TdProxy.GetPreferencesGraphicsSize(), this);
        }

        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git\src\ConCAD\RcCcGraphicsSizeDialog.h"; } }
        string ITdDerived.TdClassName { get { return "RcCcGraphicsSizeDialog"; } }

        /// <summary>
        /// node, arrow, lump, hx and tie each get a size or scale, a screen percent and a
        /// useScreen...Percent flag. condScale, pathScale with usePathDiameter, numTieDraw and
        /// primitiveAxesLengthPercent stand on their own.
        /// </summary>
        [DataMember] public Dimensional<ModelLength> nodeSize { get; set; }
        [DataMember] public double screenNodePercent { get; set; }
        [DataMember] public bool useScreenNodePercent { get; set; }
        [DataMember] public double condScale { get; set; }
        [DataMember] public Dimensional<ModelLength> arrowSize { get; set; }
        [DataMember] public bool useScreenArrowPercent { get; set; }
        [DataMember] public double screenArrowPercent { get; set; }
        [DataMember] public Dimensional<ModelLength> lumpSize { get; set; }
        [DataMember] public double screenLumpPercent { get; set; }
        [DataMember] public bool useScreenLumpPercent { get; set; }
        [DataMember] public double pathScale { get; set; }
        [DataMember] public bool usePathDiameter { get; set; }
        [DataMember] public double hxScale { get; set; }
        [DataMember] public double screenHXPercent { get; set; }
        [DataMember] public bool useScreenHXPercent { get; set; }
        [DataMember] public Dimensional<ModelLength> tieSize { get; set; }
        [DataMember] public double screenTiePercent { get; set; }
        [DataMember] public bool useScreenTiePercent { get; set; }
        [DataMember] public int numTieDraw { get; set; }
        [DataMember] public double primitiveAxesLengthPercent { get; set; }
    }
}
