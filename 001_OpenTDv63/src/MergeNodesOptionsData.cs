/*
 * Holds the options for merging nodes: a length tolerance, the handles of the nodes to merge, and
 * which node survives. By default the tolerance is zero, the handle list is empty, and the first
 * selected node is kept.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OpenTDv63.Dimension;

namespace OpenTDv63
{
    [DataContract]
    public class MergeNodesOptionsData
    {
        public enum KeepMethods
        {
            FIRST_SELECTED,
            SMALLEST_NODE_ID,
            LARGEST_NODE_ID,
            LESSER_SUBMODEL,
            GREATER_SUBMODEL
        }

        public MergeNodesOptionsData()
        {
            Tolerance = 0.0;
            NodeHandles = new List<string>();
            KeepMethod = KeepMethods.FIRST_SELECTED;
        }

        [DataMember]
        public Dimensional<ModelLength> Tolerance { get; set; }

        [DataMember]
        public List<string> NodeHandles { get; set; }

        [DataMember]
        public KeepMethods KeepMethod { get; set; }
    }
}
