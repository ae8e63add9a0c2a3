/*
 * Carries the visibility toggles for drawing items and syncs them with the connected
 * ThermalDesktop through td.TdProxy. Update sends the whole object to
 * SetPreferencesGraphicsVisibility. UpdateFromTD gives the object from
 * GetPreferencesGraphicsVisibility, with this instance, to Utility.ObjectMapper.CopyProperties.
 * Every property except pipeDrawOptions is a bool, so the object reads mostly as a set of on/off
 * switches that travel together.
 */
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63.UserPreferences
{
    [DataContract]
    public class GraphicsVisibilityPreferences : TdConnected, IUpdatable, ITdDerived
    {
        /// <summary>
        /// Nothing is initialized explicitly, so all 37 bools start false and pipeDrawOptions
        /// starts at 0. A fresh instance sent with Update without first calling UpdateFromTD
        /// carries those values.
        /// </summary>
        public GraphicsVisibilityPreferences() { }
        public GraphicsVisibilityPreferences(ThermalDesktop _td) : this()
        {
            td = _td;
        }

        public void Update()
        {
            td.TdProxy.SetPreferencesGraphicsVisibility(this);
        }

        public void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(td.TdProxy.GetPreferencesGraphicsVisibility(), this);
        }

        /// <summary>
        /// The explicit ITdDerived members return constants and are not DataMembers, so
        /// serialization skips them.
        /// </summary>
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git\src\ConCAD\RcCcPrefsDialog.h"; } }
        string ITdDerived.TdClassName { get { return "RcCcPrefsDialog"; } }

        /// <summary>
        /// The show... bools from showNodalBoundaries through showMeasures cover the individual
        /// drawing item types, each with its own switch.
        /// </summary>
        [DataMember] public bool showNodalBoundaries { get; set; }
        [DataMember] public bool showNodes { get; set; }
        [DataMember] public bool showContactConductance { get; set; }
        [DataMember] public bool showMliRibs { get; set; }
        [DataMember] public bool showHeatLoads { get; set; }
        [DataMember] public bool showOrienters { get; set; }
        [DataMember] public bool showConductors { get; set; }
        [DataMember] public bool showLumps { get; set; }
        [DataMember] public bool showPaths { get; set; }
        [DataMember] public bool showTies { get; set; }
        [DataMember] public bool showUserNodes { get; set; }
        [DataMember] public bool showPipes { get; set; }
        [DataMember] public bool showContactors { get; set; }
        [DataMember] public bool showSurfaces { get; set; }
        [DataMember] public bool showFiniteElementBoundariesShaded { get; set; }
        [DataMember] public bool showColorContours { get; set; }
        [DataMember] public bool showAssemblies { get; set; }
        [DataMember] public bool showTrackers { get; set; }
        [DataMember] public bool showRotationAxis { get; set; }
        [DataMember] public bool showIFaces { get; set; }
        [DataMember] public bool showFTies { get; set; }
        [DataMember] public bool showHeatEx { get; set; }
        [DataMember] public bool showPort { get; set; }
        [DataMember] public bool showTee { get; set; }
        [DataMember] public bool showFkLocator { get; set; }
        [DataMember] public bool showCompartment { get; set; }
        [DataMember] public bool showSolidFiniteElements { get; set; }
        [DataMember] public bool showMeshManagers { get; set; }
        [DataMember] public bool showMeshDisplayers { get; set; }
        [DataMember] public bool showMeasures { get; set; }
        /// <summary>
        /// pipeDrawOptions is the only int here, so unlike its bool neighbours it can hold more
        /// than two states.
        /// </summary>
        [DataMember] public int pipeDrawOptions { get; set; }
        /// <summary>
        /// The remaining bools are general display switches, ending with showTdDirectImporters.
        /// </summary>
        [DataMember] public bool showWireframeThickness { get; set; }
        [DataMember] public bool showDisabled { get; set; }
        [DataMember] public bool showGenerateCondCapOff { get; set; }
        [DataMember] public bool showPrimitiveAxesInWireframeView { get; set; }
        [DataMember] public bool showTdText { get; set; }
        [DataMember] public bool showPathLink { get; set; }
        [DataMember] public bool showTdDirectImporters { get; set; }
    }
}
