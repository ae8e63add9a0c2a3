/*
 * Holds the data shared by surface elements: attached node handles, surface orienters and
 * bottom-surface settings. The constructor sets the defaults, and ToString builds a short display
 * string.
 */
using System.Collections.Generic;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines an abstract surface element (RC_SURF_EL).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class RcSurfaceElement : RcEntityData, ITdDerived
    {
        #region ITdDerived implementation
        double ITdDerived.TdVersion
        {
            get
            {
                return 5.0;
            }
        }
        string ITdDerived.TdSourcePathname
        {
            get
            {
                return @"src\ConCAD\RcSurfaceElement.cpp";
            }
        }
        #endregion

        [System.Runtime.Serialization.DataMemberAttribute]
        public List<string> AttachedNodeHandles { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<Vector3d> SurfaceOrienters { get; set; }
        // ************     Thermal **************

        // Bottom Surface thermal material properties
        public Dimensional<ModelLength> BotThickness { get; set; }
        // THERMAL MATERIAL NAME
        public string BotMaterial { get; set; }
        /// <summary>
        /// Like BotThickness and BotMaterial, this has no DataMember attribute, so data-contract
        /// serialization of the class leaves all three out.
        /// </summary>
        public string BotOrientName { get; set; }

        public RcSurfaceElement()
        {
            AttachedNodeHandles = new List<string>();
            SurfaceOrienters = new List<Vector3d>();

            // The double 0 is converted implicitly to a Dimensional length.
            BotThickness = 0;
            BotMaterial = "DEFAULT";
            BotOrientName = string.Empty;
        }

        /// <summary>
        /// Joins TypeName, "::" plus Handle, and the quoted Comment, dropping any part that is null
        /// or whitespace; e.g. TypeName LinearQuad, Handle 1F3 and a blank Comment give
        /// LinearQuad::1F3.
        /// </summary>
        public override string ToString()
        {
            string typeName  = !string.IsNullOrWhiteSpace(TypeName) ? TypeName : string.Empty;
            string handle    = !string.IsNullOrWhiteSpace(Handle) ? "::" + Handle : string.Empty;
            string comment   = !string.IsNullOrWhiteSpace(Comment) ? " \"" + Comment + "\""  : string.Empty;
            return string.Format("{0}{1}{2}", typeName, handle, comment);
        }
    }  // RcSurfaceElement
}
