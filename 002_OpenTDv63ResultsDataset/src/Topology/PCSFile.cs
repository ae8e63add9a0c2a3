namespace OpenTDv63.Results.Dataset.Topology
{
    using Results.Dataset;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using CRlog4net;

    /// <summary>
    /// Class containing all PCS topology that can be known without reading the *.TSD file.
    /// </summary>
    internal class PCSFile : IDatasetTopology
    {
        /// <summary>
        /// One logger is shared by every PCSFile instance, so its messages cannot be told apart by
        /// instance.
        /// </summary>
        private static readonly CRLogger logger = CRLoggerFactory.GetLogger(typeof(PCSFile).ToString());
        // First cache dictionaries that allow all objects to be retrieved by name.
        private Dictionary<string, INodeInfo> nodes;
        /// <summary>
        /// Several conductors may share one name, so each key maps to a list rather than to a
        /// single conductor.
        /// </summary>
        private Dictionary<string, List<IConductorInfo>> conductors;
        private Dictionary<string, ILumpInfo> lumps;
        private Dictionary<string, IPathInfo> paths;
        private Dictionary<string, ITieInfo> ties;
        private Dictionary<string, IInterfaceInfo> interfaces;
        private Dictionary<string, IFTieInfo> fties;

        // Then cache submodels for faster retrieval
        private Dictionary<string, List<INodeInfo>> nodesBySubmodel = new Dictionary<string, List<INodeInfo>>();
        private Dictionary<string, Dictionary<long, INodeInfo>> nodesBySubmodelId = new Dictionary<string, Dictionary<long, INodeInfo>>();
        private Dictionary<string, List<IConductorInfo>> conductorsBySubmodel = new Dictionary<string, List<IConductorInfo>>();
        private Dictionary<string, List<ILumpInfo>> lumpsBySubmodel = new Dictionary<string, List<ILumpInfo>>();
        private Dictionary<string, List<IPathInfo>> pathsBySubmodel = new Dictionary<string, List<IPathInfo>>();
        private Dictionary<string, List<ITieInfo>> tiesBySubmodel = new Dictionary<string, List<ITieInfo>>();
        private Dictionary<string, List<IInterfaceInfo>> interfacesBySubmodel = new Dictionary<string, List<IInterfaceInfo>>();
        private Dictionary<string, List<IFTieInfo>> ftiesBySubmodel = new Dictionary<string, List<IFTieInfo>>();

        /// <summary>
        /// Constructor from already read hashes
        /// </summary>
        /// <param name="nodes">Copy of hashtables of nodes.</param>
        public PCSFile(Dictionary<string, NodeInfo> nodes, Dictionary<string, List<ConductorInfo>> conductors,
            Dictionary<string, LumpInfo> lumps, Dictionary<string, PathInfo> paths, Dictionary<string, TieInfo> ties,
            Dictionary<string, InterfaceInfo> interfaces, Dictionary<string, FTieInfo> fties)
        {
            // Every lookup table is filled here, and nothing in this class changes them
            // afterwards.
            logger.LogInfo("Loading topology");
            // These objects are intentionally copied into new versions, so that the readers may not modify these
            // definitions.

            // Nodes
            this.nodes = nodes.Values.Cast<INodeInfo>().ToDictionary(n => n.SindaName.Key);
            logger.LogVerbose("Loading Nodes");
            // This loop builds two indexes at once: the per-submodel list, and the per-submodel id
            // map that GetNode uses.
            foreach (INodeInfo node in nodes.Values.Cast<INodeInfo>())
            {
                Dictionary<long, INodeInfo> nodesById;
                // The first node seen in a submodel creates that submodel's id map. Later nodes in
                // the same submodel are added to the existing map.
                if (!this.nodesBySubmodelId.TryGetValue(node.SindaName.Submodel, out nodesById))
                {
                    nodesById = new Dictionary<long, INodeInfo>();
                    nodesById.Add(node.SindaName.Id, node);
                    this.nodesBySubmodelId.Add(node.SindaName.Submodel, nodesById);
                }
                else
                {
                    // Dictionary.Add throws if two nodes in one submodel have the same id.
                    nodesById.Add(node.SindaName.Id, node);
                }

                List<INodeInfo> nodeList;
                if (!this.nodesBySubmodel.TryGetValue(node.SindaName.Submodel, out nodeList))
                {
                    nodeList = new List<INodeInfo>();
                    this.nodesBySubmodel.Add(node.SindaName.Submodel, nodeList);
                }

                nodeList.Add(node);
            }

            // Conductors
            logger.LogVerbose("Loading Conductors");

            this.conductors = new Dictionary<string, List<IConductorInfo>>();
            foreach (KeyValuePair<string, List<ConductorInfo>> kvp in conductors)
            {
                // The outer dictionary is rebuilt rather than reused, so adding or removing keys
                // in the caller's dictionary afterwards does not affect this one.
                this.conductors.Add(kvp.Key, kvp.Value.Cast<IConductorInfo>().ToList());
            }

            // This reads the flattened Conductors property, so it must run after this.conductors
            // has been filled. Every conductor in every same-name list ends up in its submodel
            // list.
            foreach (IConductorInfo conductor in this.Conductors)
            {
                List<IConductorInfo> conductorList;
                if (!this.conductorsBySubmodel.TryGetValue(conductor.SindaName.Submodel, out conductorList))
                {
                    conductorList = new List<IConductorInfo>();
                    this.conductorsBySubmodel.Add(conductor.SindaName.Submodel, conductorList);
                }

                conductorList.Add(conductor);
            }

            // Lumps
            logger.LogVerbose("Loading Lumps");

            // As with nodes, a duplicate key throws here. The same holds for paths, ties,
            // interfaces and FTies below.
            this.lumps = lumps.Values.Cast<ILumpInfo>().ToDictionary(n => n.SindaName.Key);
            foreach (ILumpInfo lump in this.lumps.Values)
            {
                List<ILumpInfo> lumpList;
                if (!this.lumpsBySubmodel.TryGetValue(lump.SindaName.Submodel, out lumpList))
                {
                    lumpList = new List<ILumpInfo>();
                    this.lumpsBySubmodel.Add(lump.SindaName.Submodel, lumpList);
                }

                lumpList.Add(lump);
            }

            // Paths
            logger.LogVerbose("Loading Paths");

            this.paths = paths.Values.Cast<IPathInfo>().ToDictionary(n => n.SindaName.Key);
            foreach (IPathInfo path in this.paths.Values)
            {
                List<IPathInfo> pathList;
                if (!this.pathsBySubmodel.TryGetValue(path.SindaName.Submodel, out pathList))
                {
                    pathList = new List<IPathInfo>();
                    this.pathsBySubmodel.Add(path.SindaName.Submodel, pathList);
                }

                pathList.Add(path);
            }

            // Ties
            logger.LogVerbose("Loading Ties");

            this.ties = ties.Values.Cast<ITieInfo>().ToDictionary(n => n.SindaName.Key);
            foreach (ITieInfo tie in this.ties.Values)
            {
                List<ITieInfo> tieList;
                if (!this.tiesBySubmodel.TryGetValue(tie.SindaName.Submodel, out tieList))
                {
                    tieList = new List<ITieInfo>();
                    this.tiesBySubmodel.Add(tie.SindaName.Submodel, tieList);
                }

                tieList.Add(tie);
            }

            // Interfaces
            logger.LogVerbose("Loading Ifaces");

            this.interfaces = interfaces.Values.Cast<IInterfaceInfo>().ToDictionary(n => n.SindaName.Key);
            foreach (IInterfaceInfo iface in this.interfaces.Values)
            {
                List<IInterfaceInfo> ifaceList;
                if (!this.interfacesBySubmodel.TryGetValue(iface.SindaName.Submodel, out ifaceList))
                {
                    ifaceList = new List<IInterfaceInfo>();
                    this.interfacesBySubmodel.Add(iface.SindaName.Submodel, ifaceList);
                }

                ifaceList.Add(iface);
            }

            // FTies
            logger.LogVerbose("Loading FTies");
            this.fties = fties.Values.Cast<IFTieInfo>().ToDictionary(n => n.SindaName.Key);

            foreach (IFTieInfo ftie in this.fties.Values)
            {
                List<IFTieInfo> ftieList;
                if (!this.ftiesBySubmodel.TryGetValue(ftie.SindaName.Submodel, out ftieList))
                {
                    ftieList = new List<IFTieInfo>();
                    this.ftiesBySubmodel.Add(ftie.SindaName.Submodel, ftieList);
                }

                ftieList.Add(ftie);
            }
        }

        #region Nodes

        /// <summary>
        /// Get Nodes in a submodel
        /// </summary>
        /// <param name="submodel">Name of the submodel.</param>
        /// <returns>List of nodes in that submodel.</returns>
        public List<INodeInfo> GetSubmodelNodes(string submodel)
        {
            List<INodeInfo> nodeList;
            // This returns the cached list itself, so a caller that changes it changes every later
            // result for this submodel. An unknown submodel gets a fresh empty list instead.
            if (this.nodesBySubmodel.TryGetValue(submodel, out nodeList))
            {
                return nodeList;
            }

            return new List<INodeInfo>();
        }

        /// <summary>
        /// Get the node by the sinda name.
        /// </summary>
        /// <param name="sindaName">Name of the node to retrieve.</param>
        public INodeInfo GetNode(SindaName sindaName)
        {
            // Lookup goes by submodel and then by id rather than by Key. A missing submodel or id
            // returns null instead of throwing.
            Dictionary<long, INodeInfo> nodes;
            INodeInfo node;
            if (this.nodesBySubmodelId.TryGetValue(sindaName.Submodel, out nodes)
                && nodes.TryGetValue(sindaName.Id, out node))
            {
                return node;
            }

            return null;
        }

        /// <summary>
        /// Get all nodes in this topology
        /// </summary>
        public List<INodeInfo> Nodes
        {
            // Each call builds a new list, so changing the returned list does not touch the index.
            get { return this.nodes.Values.ToList(); }
        }
        #endregion

        #region Conductors

        /// <summary>
        /// Get conductors in a submodel
        /// </summary>
        /// <param name="submodel">Name of the submodel.</param>
        /// <returns>List of conductors in that submodel.</returns>
        public List<IConductorInfo> GetSubmodelConductors(string submodel)
        {
            List<IConductorInfo> conductorList;
            if (this.conductorsBySubmodel.TryGetValue(submodel, out conductorList))
            {
                return conductorList;
            }

            return new List<IConductorInfo>();
        }

        /// <summary>
        /// Gets the conductors by the sinda name
        /// </summary>
        /// <param name="sindaName">Name of the conductor to retrieve.</param>
        public List<IConductorInfo> GetConductorList(SindaName sindaName)
        {
            // Unlike GetNode, this indexer throws KeyNotFoundException for an unknown name.
            // GetLump, GetPath, GetTie, GetInterface and GetFTie behave the same way.
            return this.conductors[sindaName.Key];
        }

        /// <summary>
        /// Gets all conductors in this topology
        /// </summary>
        public List<IConductorInfo> Conductors
        {
            get
            {
                // This flattens all same-name lists into one new list, so a conductor name with
                // three entries contributes three items.
                return this.conductors.Values.SelectMany(c => c).ToList();
            }
        }
        #endregion

        #region Lumps
        /// <summary>
        /// Gets the lumps in a submodel.
        /// </summary>
        /// <param name="submodel">The submodel to select lumps from.</param>
        /// <returns>List of lumps in that submodel.</returns>
        public List<ILumpInfo> GetSubmodelLumps(string submodel)
        {
            List<ILumpInfo> lumpList;
            if (this.lumpsBySubmodel.TryGetValue(submodel, out lumpList))
            {
                return lumpList;
            }

            return new List<ILumpInfo>();
        }

        /// <summary>
        /// Gets the lump by the sinda name
        /// </summary>
        /// <param name="sindaName">Name of the lump to retrieve.</param>
        public ILumpInfo GetLump(SindaName sindaName)
        {
            // This throws KeyNotFoundException when no lump has this Key.
            return this.lumps[sindaName.Key];
        }

        /// <summary>
        /// Gets all lumps in this topology
        /// </summary>
        public List<ILumpInfo> Lumps
        {
            get { return this.lumps.Values.ToList(); }
        }

        #endregion

        #region Paths
        /// <summary>
        /// Gets the paths in a submodel
        /// </summary>
        /// <param name="submodel">The name of the submodel to select paths from.</param>
        /// <returns>List of paths in that submodel.</returns>
        public List<IPathInfo> GetSubmodelPaths(string submodel)
        {
            List<IPathInfo> pathList;
            if (this.pathsBySubmodel.TryGetValue(submodel, out pathList))
            {
                return pathList;
            }

            return new List<IPathInfo>();
        }

        /// <summary>
        /// Gets the path by the sindaName
        /// </summary>
        /// <param name="sindaName">Name of the path to retrieve.</param>
        public IPathInfo GetPath(SindaName sindaName)
        {
            return this.paths[sindaName.Key];
        }

        /// <summary>
        /// Get all paths in this topology.
        /// </summary>
        public List<IPathInfo> Paths
        {
            get { return this.paths.Values.ToList(); }
        }
        #endregion

        #region Ties
        /// <summary>
        /// Gets the ties in a submodel
        /// </summary>
        /// <param name="submodel">The name of the submodel to get ties from.</param>
        /// <returns>List of ties in that submodel.</returns>
        public List<ITieInfo> GetSubmodelTies(string submodel)
        {
            List<ITieInfo> tieList;
            if (this.tiesBySubmodel.TryGetValue(submodel, out tieList))
            {
                return tieList;
            }

            return new List<ITieInfo>();
        }

        /// <summary>
        /// Gets the tie by the sindaName
        /// </summary>
        /// <param name="sindaName">Name of the tie to retrieve.</param>
        public ITieInfo GetTie(SindaName sindaName)
        {
            return this.ties[sindaName.Key];
        }

        /// <summary>
        /// Gets all ties in this topology
        /// </summary>
        public List<ITieInfo> Ties
        {
            get { return this.ties.Values.ToList(); }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Gets the interfaces in a submodel
        /// </summary>
        /// <param name="submodel">The name of the submodel to select interfaces from.</param>
        /// <returns>List of interfaces in that submodel.</returns>
        public List<IInterfaceInfo> GetSubmodelInterfaces(string submodel)
        {
            List<IInterfaceInfo> ifaceList;
            if (this.interfacesBySubmodel.TryGetValue(submodel, out ifaceList))
            {
                return ifaceList;
            }

            return new List<IInterfaceInfo>();
        }

        /// <summary>
        /// Gets the interface by the sindaName
        /// </summary>
        /// <param name="sindaName">Name of the interface to retrieve.</param>
        public IInterfaceInfo GetInterface(SindaName sindaName)
        {
            return this.interfaces[sindaName.Key];
        }

        /// <summary>
        /// Gets a list of all interfaces in the topology
        /// </summary>
        public List<IInterfaceInfo> Interfaces
        {
            get { return this.interfaces.Values.ToList(); }
        }

        #endregion
        #region FTies
        /// <summary>
        /// Gets the FTies in a submodel
        /// </summary>
        /// <param name="submodel">The name of the submodel to select FTies from.</param>
        /// <returns>List of FTies in that submodel.</returns>
        public List<IFTieInfo> GetSubmodelFTies(string submodel)
        {
            List<IFTieInfo> fTieList;
            if (this.ftiesBySubmodel.TryGetValue(submodel, out fTieList))
            {
                return fTieList;
            }

            return new List<IFTieInfo>();
        }

        /// <summary>
        /// Gets the FTie by the sindaName
        /// </summary>
        /// <param name="sindaName">Name of the FTie to retrieve.</param>
        public IFTieInfo GetFTie(SindaName sindaName)
        {
            return this.fties[sindaName.Key];
        }

        /// <summary>
        /// Gets a list of all FTies in the topology
        /// </summary>
        public List<IFTieInfo> FTies
        {
            get { return this.fties.Values.ToList(); }
        }
        #endregion

        /// <summary>
        /// A string representation of PCSFile.
        /// </summary>
        public override string ToString()
        {
            // Sections always appear in a fixed order, each under its own heading, even when a
            // section is empty.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("PCSNetwork Nodes");
            foreach (INodeInfo node in this.Nodes)
            {
                sb.Append(node.ToString());
            }

            sb.AppendLine("PCSNetwork Conductors");
            foreach (IConductorInfo cnd in this.Conductors)
            {
                sb.Append(cnd.ToString());
            }

            sb.AppendLine("PCSNetwork Lumps");
            foreach (ILumpInfo lmp in this.Lumps)
            {
                sb.Append(lmp.ToString());
            }

            sb.AppendLine("PCSNetwork Paths");
            foreach (IPathInfo path in this.Paths)
            {
                sb.Append(path.ToString());
            }

            sb.AppendLine("PCSNetwork Ties");
            foreach (ITieInfo tie in this.Ties)
            {
                sb.Append(tie.ToString());
            }

            sb.AppendLine("PCSNetwork Interfaces");
            foreach (IInterfaceInfo iFace in this.Interfaces)
            {
                sb.Append(iFace.ToString());
            }

            sb.AppendLine("PCSNetwork FTies");
            foreach (IFTieInfo fTie in this.FTies)
            {
                sb.Append(fTie.ToString());
            }

            return sb.ToString();
        }
    }
}
