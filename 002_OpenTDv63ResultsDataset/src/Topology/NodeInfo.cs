namespace OpenTDv63.Results.Dataset.Topology
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Class containing information about a node in PCS
    /// This is in effect a recreation of a graph of the PCS object (node, lump, conductor, etc) heirarchy.
    /// </summary>
    internal class NodeInfo : ObjectInfoBase, INodeInfo
    {
        /// <summary>
        /// Conductors are grouped by Key, so several conductors with the same name can attach to
        /// one node.
        /// </summary>
        private Dictionary<string, List<ConductorInfo>> conductors = new Dictionary<string, List<ConductorInfo>>();
        private Dictionary<string, TieInfo> ties = new Dictionary<string, TieInfo>();

        /// <summary>
        /// True nodal topology constructor for the nodeinfo.
        /// </summary>
        /// <param name="sindaName">Name and id of the node.</param>
        /// <param name="nodeType">Type of the node.</param>
        /// <param name="nodeOffset">Offset of node in the protean space record of node information. Used for capacitance and the like.</param>
        public NodeInfo(SindaName sindaName, NodeType nodeType, int nodeOffset)
            : base(sindaName)
        {
            this.NodeType = nodeType;
            this.Offset = nodeOffset;
        }

        /// <summary>
        /// Gets the type of the node.
        /// </summary>
        public NodeType NodeType { get; private set; }

        /// <summary>
        /// Gets the offset of this node in the protean space record of node information. 
        /// Used to obtain the extended data like capacitance.
        /// </summary>
        public int Offset { get; private set; }

        #region Conductor properties

        /// <summary>
        /// Gets a list of conductors that are attached to this node.
        /// </summary>
        public IEnumerable<IConductorInfo> Conductors
        {
            // This is a lazy view over the live dictionary. Calling AddConductor while it is being
            // enumerated makes the enumerator throw.
            get { return this.conductors.Values.SelectMany(c => c); }
        }

        /// <summary>
        /// Adds a conductor to the attached conductor list.
        /// </summary>
        /// <param name="conductor">Conductor to add which is attached to this node.</param>
        public void AddConductor(ConductorInfo conductor)
        {
            List<ConductorInfo> conductorList;
            // The first conductor with a given Key starts a new list. Later conductors with that
            // Key are appended, so duplicates are kept rather than rejected.
            if (!this.conductors.TryGetValue(conductor.SindaName.Key, out conductorList))
            {
                List<ConductorInfo> newList = new List<ConductorInfo>();
                newList.Add(conductor);
                this.conductors.Add(conductor.SindaName.Key, newList);
            }
            else
            {
                this.conductors[conductor.SindaName.Key].Add(conductor);
            }
        }
        #endregion

        #region Ties
        /// <summary>
        /// Gets a list of ties that are attached to this node.
        /// </summary>
        public IEnumerable<ITieInfo> Ties
        {
            // This exposes the live dictionary values, so ties added later show up in existing
            // references.
            get { return this.ties.Values; }
        }

        /// <summary>
        /// Adds a tie to the attached tie list.
        /// </summary>
        /// <param name="tie">Tie to add which is attached to this node.</param>
        public void AddTie(TieInfo tie)
        {
            // Ties are keyed by name with no duplicate support. Adding a second tie with the same
            // Key throws ArgumentException.
            this.ties.Add(tie.SindaName.Key, tie);
        }
        #endregion

        /// <summary>
        /// A string representation of the NodeInfo.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("Node {0}, Type {1}\n", this.SindaName, this.NodeType);
            sb.AppendLine(" Conductors:");
            foreach (IConductorInfo cond in this.Conductors)
            {
                // This expects every attached conductor to have a non-null FromNode and ToNode.
                sb.AppendLine(string.Format("\t{0} from node {1} to node {2}", cond.SindaName, cond.FromNode.SindaName, cond.ToNode.SindaName));
            }

            sb.AppendLine(" Ties: ");
            foreach (ITieInfo tie in this.Ties)
            {
                // This prints this node's own name followed by the tie's lump. The tie's name
                // itself is not printed.
                sb.AppendLine(string.Format("\t{0} to lump {1}", this.SindaName, tie.ToLump.SindaName));
            }

            return sb.ToString();
        }
    }
}
