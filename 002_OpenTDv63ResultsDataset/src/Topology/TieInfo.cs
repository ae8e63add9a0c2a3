namespace OpenTDv63.Results.Dataset.Topology
{
    using System;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Container class for PCS Ties.
    /// </summary>
    internal class TieInfo : ObjectInfoBase, ITieInfo
    {
        /// <summary>
        /// Constructor for the tie info.
        /// </summary>
        /// <param name="sindaName">Name of the tie.</param>
        /// <param name="fromNode">Node which the tie attaches to.</param>
        /// <param name="toLump">Lump which the tie attaches to.</param>
        /// <param name="tieType">Type of the tie.</param>
        /// <param name="offset">Offset in the protean space record of tie information.</param>
        public TieInfo(SindaName sindaName, NodeInfo fromNode, LumpInfo toLump, TieType tieType, int offset)
            : base(sindaName)
        {
            // The node and lump are stored as the concrete types passed in, but they are exposed
            // only through their interfaces.
            this.FromNode = fromNode;
            this.ToLump = toLump;
            this.TieType = tieType;
            // Offset is stored as given, with no range check.
            this.Offset = offset;
        }

        /// <summary>
        /// Gets the type of the tie.
        /// </summary>
        public TieType TieType { get; private set; }

        /// <summary>
        /// Gets the offset in the protean space record of tie information.
        /// </summary>
        public int Offset { get; private set; }

        /// <summary>
        /// Gets the node which the Tie attaches to.
        /// </summary>
        public INodeInfo FromNode { get; private set; }

        /// <summary>
        /// Gets the lump which the Tie attaches to.
        /// </summary>
        public ILumpInfo ToLump { get; private set; }


        /// <summary>
        /// Returns the string representation of the tie.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // This needs FromNode and ToLump to be non-null, or formatting throws
            // NullReferenceException.
            sb.AppendFormat(
                "Tie {0} of type {1} from node {2} to lump {3}\n",
                this.SindaName, this.TieType, this.FromNode.SindaName, this.ToLump.SindaName);

            return sb.ToString();
        }
    }
}
