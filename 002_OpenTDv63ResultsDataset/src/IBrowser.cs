namespace OpenTDv63.Results.Dataset
{
    using System.Collections.Generic;

    using OpenTDv63.Results.Dataset.Topology;

    /// <summary>
    /// Provides heat flow information over the network topology.
    /// </summary>
    public interface IBrowser
    {
        /// <summary>
        /// Gets the heat rates of the given nodes.
        /// </summary>
        /// <param name="nodes">The nodes to get heat rates for</param>
        List<NodeHeatrates> GetHeatMap(IEnumerable<INodeInfo> nodes);

        /// <summary>
        /// Gets the heat rates of the named nodes.
        /// </summary>
        /// <param name="nodeNames">The names of the nodes to get heat rates for</param>
        List<NodeHeatrates> GetHeatMap(IEnumerable<SindaName> nodeNames);

        /// <summary>
        /// Gets the heat rates between two submodels.
        /// </summary>
        /// <param name="fromSubmodel">The submodel the heat flows from</param>
        /// <param name="toSubmodel">The submodel the heat flows to</param>
        HeatratesBetween GetHeatBetweenSubmodels(string fromSubmodel, string toSubmodel);

        /// <summary>
        /// Gets the heat rates between two groups of nodes.
        /// </summary>
        /// <param name="fromNodes">The nodes the heat flows from</param>
        /// <param name="toNodes">The nodes the heat flows to</param>
        HeatratesBetween GetHeatBetween(IEnumerable<INodeInfo> fromNodes, IEnumerable<INodeInfo> toNodes);

        /// <summary>
        /// Gets the heat rates between a group of nodes and a group of ties.
        /// </summary>
        /// <param name="fromNodes">The nodes the heat flows from</param>
        /// <param name="toTies">The ties the heat flows to</param>
        HeatratesBetween GetHeatBetween(IEnumerable<INodeInfo> fromNodes, IEnumerable<ITieInfo> toTies);
    }
}
