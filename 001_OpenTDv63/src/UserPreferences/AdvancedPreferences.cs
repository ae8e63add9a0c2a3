/*
 * Mirrors the advanced preferences as a flat set of serializable properties and exchanges them
 * with the connected ThermalDesktop through td.TdProxy. Update sends this whole object to
 * SetPreferencesAdvanced. UpdateFromTD fetches an object from GetPreferencesAdvanced and passes it
 * as the first argument to Utility.ObjectMapper.CopyProperties, with this instance as the second.
 * Both methods dereference td, so an instance made with the parameterless constructor cannot call
 * them until td is assigned.
 */
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63.UserPreferences
{
    [DataContract]
    public class AdvancedPreferences : TdConnected, IUpdatable, ITdDerived
    {
        /// <summary>
        /// Only userEditorText gets an explicit default, the empty string, so it is not null after
        /// construction; every int property starts at 0.
        /// </summary>
        public AdvancedPreferences()
        {
            userEditorText = string.Empty;
        }
        public AdvancedPreferences(ThermalDesktop _td) : this()
        {
            td = _td;
        }

        public void Update()
        {
            td.TdProxy.SetPreferencesAdvanced(this);
        }

        public void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(td.TdProxy.GetPreferencesAdvanced(), this);
        }

        /// <summary>
        /// The three ITdDerived members are explicit interface implementations that return
        /// constants. They have no DataMember attribute, so DataContract serialization leaves them
        /// out of the payload.
        /// </summary>
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git\src\MainUI\PreferencesAdvancedPage.h"; } }
        string ITdDerived.TdClassName { get { return "PreferencesAdvancedPage"; } }

        [DataMember] public int enableSystemConfig { get; set; }
        [DataMember] public int enableLighting { get; set; }
        [DataMember] public int initACADSettings { get; set; }
        [DataMember] public int automaticRegens { get; set; }
        [DataMember] public int disableUndoUponStartup { get; set; }
        [DataMember] public int showContactPages { get; set; }
        [DataMember] public int disableHardwareGraphicsDuringCalcs { get; set; }
        [DataMember] public int clearMarkersBeforeShowContactorMarkers { get; set; }
        [DataMember] public int disableHighlightUponStartup { get; set; }
        [DataMember] public int disableDragDrop { get; set; }
        [DataMember] public int TURN_ON_BC_OBJECT_VIS_CREATE { get; set; }
        [DataMember] public int editorIndex { get; set; }
        [DataMember] public string userEditorText { get; set; }
        [DataMember] public int showMessageWindow2 { get; set; }
        [DataMember] public int maxLegendLength { get; set; }
        [DataMember] public int legendLabelsIndex { get; set; }
        [DataMember] public int bmpPngGifIndex { get; set; }
        [DataMember] public int ppViewportAmbient { get; set; }
        [DataMember] public int invalidateObjectThreshold { get; set; }
        [DataMember] public int smallForms { get; set; }
        [DataMember] public int doubleClickEdit { get; set; }
    }
}
