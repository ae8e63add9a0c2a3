using System.Windows.Forms;

namespace OpenTDv63.RadCAD
{ // Encapsulate how to compute the submodel IDs of insulation nodes
    /// <summary>
    /// Selects how insulation node submodel IDs are computed; offset, shared submodel, or both.
    /// </summary>
    public enum InsulationNodeSubmodelIdOptions
    {
        ID_OFFSET_ONLY,
        SINGLE_SUBMODEL_ONLY,
        ID_OFFSET_AND_SINGLE_SUBMODEL        
    }
}
