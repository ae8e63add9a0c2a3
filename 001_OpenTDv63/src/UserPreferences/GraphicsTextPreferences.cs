/*
 * Holds the text display preferences and syncs them with the connected ThermalDesktop. Update
 * sends this object to td.TdProxy.SetPreferencesGraphicsText. UpdateFromTD passes the object from
 * GetPreferencesGraphicsText, with this instance, to Utility.ObjectMapper.CopyProperties. Most
 * properties come in four parallel groups of nine (color, scale, show flag and string index), one
 * entry per item kind, with the kinds in the same order in every group.
 */
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63;

namespace OpenTDv63.UserPreferences
{
    [DataContract]
    public class GraphicsTextPreferences : TdConnected, IUpdatable, ITdDerived
    {
        /// <summary>
        /// fontName is the only property given an explicit default, the empty string. Bools start
        /// false, ints at 0, and numbersSize keeps its type's default.
        /// </summary>
        public GraphicsTextPreferences()
        {
            fontName = string.Empty;
        }
        public GraphicsTextPreferences(ThermalDesktop _td) : this()
        {
            td = _td;
        }

        public void Update()
        {
            td.TdProxy.SetPreferencesGraphicsText(this);
        }

        public void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(td.TdProxy.GetPreferencesGraphicsText(), this);
        }

        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git\src\ConCAD\RcCcGraphicsTextPage.h"; } }
        string ITdDerived.TdClassName { get { return "RcCcGraphicsTextPage"; } }

        /// <summary>
        /// These five settings sit outside the per-kind groups: submodel name toggles and a numbers
        /// size that, like GraphicsSizePreferences, has both an absolute size and a screen percent
        /// with a flag.
        /// </summary>
        [DataMember] public bool showNodeSubmodelNames { get; set; }
        [DataMember] public bool showFluidSubmodelNames { get; set; }
        [DataMember] public bool useScreenNumberPercent { get; set; }
        [DataMember] public Dimensional<ModelLength> numbersSize { get; set; }
        [DataMember] public double screenNumberPercent { get; set; }
        [DataMember] public string fontName { get; set; }
        /// <summary>
        /// Color group, stored as ints, in the order node, lump, path, tie, pipe, fkloc, tee, port,
        /// compartment. The scale, show and string-index groups below repeat this order exactly.
        /// </summary>
        [DataMember] public int nodeTextColor { get; set; }
        [DataMember] public int lumpTextColor { get; set; }
        [DataMember] public int pathTextColor { get; set; }
        [DataMember] public int tieTextColor { get; set; }
        [DataMember] public int pipeTextColor { get; set; }
        [DataMember] public int fklocTextColor { get; set; }
        [DataMember] public int teeTextColor { get; set; }
        [DataMember] public int portTextColor { get; set; }
        [DataMember] public int compartmentTextColor { get; set; }
        /// <summary>
        /// Scale group as doubles, one for each of the same nine kinds.
        /// </summary>
        [DataMember] public double nodeTextScale { get; set; }
        [DataMember] public double lumpTextScale { get; set; }
        [DataMember] public double pathTextScale { get; set; }
        [DataMember] public double tieTextScale { get; set; }
        [DataMember] public double pipeTextScale { get; set; }
        [DataMember] public double fklocTextScale { get; set; }
        [DataMember] public double teeTextScale { get; set; }
        [DataMember] public double portTextScale { get; set; }
        [DataMember] public double compartmentTextScale { get; set; }
        /// <summary>
        /// Show group as bools, one for each of the nine kinds.
        /// </summary>
        [DataMember] public bool nodeTextShow { get; set; }
        [DataMember] public bool lumpTextShow { get; set; }
        [DataMember] public bool pathTextShow { get; set; }
        [DataMember] public bool tieTextShow { get; set; }
        [DataMember] public bool pipeTextShow { get; set; }
        [DataMember] public bool fklocTextShow { get; set; }
        [DataMember] public bool teeTextShow { get; set; }
        [DataMember] public bool portTextShow { get; set; }
        [DataMember] public bool compartmentTextShow { get; set; }
        /// <summary>
        /// String-index group as ints, one for each of the nine kinds in the same order.
        /// </summary>
        [DataMember] public int nodeTextStringIndex { get; set; }
        [DataMember] public int lumpTextStringIndex { get; set; }
        [DataMember] public int pathTextStringIndex { get; set; }
        [DataMember] public int tieTextStringIndex { get; set; }
        [DataMember] public int pipeTextStringIndex { get; set; }
        [DataMember] public int fklocTextStringIndex { get; set; }
        [DataMember] public int teeTextStringIndex { get; set; }
        [DataMember] public int portTextStringIndex { get; set; }
        [DataMember] public int compartmentTextStringIndex { get; set; }
    }
}
