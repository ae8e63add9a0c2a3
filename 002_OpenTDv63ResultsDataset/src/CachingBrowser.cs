/*
 * Computes heat flow for nodes of one results record: conductor heat from temperatures and
 * conductances, and tie heat from the QTIE and DUPN arrays. Public methods turn node lists, ties
 * or submodel names into node sets and filters over the topology, then hand each node to the
 * per-node calculators. Those calculators read whole data arrays through the shared dataset cache
 * and index them by each node's, conductor's or tie's Offset. Results come back as NodeHeatrates
 * lists or wrapped in HeatratesBetween, which totals them. Fluid-to-thermal queries reuse the
 * node-to-lump path and negate its tie heat.
 */
using OpenTDv63.Results.Dataset.Topology;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    internal class CachingBrowser : IBrowser
    {
        internal CachingBrowser(Dataset dataset, IDatasetTopology datasetTopology,
            long recordNumber)
        {
            Dataset = dataset;
            DatasetTopology = datasetTopology;
            RecordNumber = recordNumber;
            // Points the shared cache at this dataset and record; each read points it back, so
            // another browser made later does not change this one's answers.
            DatasetCache.Reset(dataset, recordNumber);
        }

        public List<NodeHeatrates> GetHeatMap(IEnumerable<INodeInfo> nodes)
        {
            return nodes.Select(n => GetNodeHeatrates(n)).ToList();
        }

        public List<NodeHeatrates> GetHeatMap(IEnumerable<SindaName> nodeNames)
        {
            // Names the topology cannot resolve, where GetNode returns null, are dropped, so the
            // result can be shorter than the input.
            return GetHeatMap(nodeNames.Select(n => DatasetTopology.GetNode(n)).Where(n => n != null));
        }

        public HeatratesBetween GetHeatBetweenSubmodels(string fromSubmodel, string toSubmodel)
        {
            // Names are uppercased before lookup against the dataset's submodel lists, and the
            // uppercased forms are the labels on the result.
            fromSubmodel = fromSubmodel.ToUpper();
            toSubmodel = toSubmodel.ToUpper();

            var thermalSubmodels = new HashSet<string>(Dataset.GetThermalSubmodels());
            var fluidSubmodels = new HashSet<string>(Dataset.GetFluidSubmodels());
            bool fromSub = true;
            // Thermal membership is checked first, so a name present in both lists is treated as
            // thermal; a name in neither list throws.
            if (!thermalSubmodels.Contains(fromSubmodel))
            {
                if (!fluidSubmodels.Contains(fromSubmodel))
                {
                    throw new OpenTDException(string.Format(
                        "{0} is an invalid submodel name", fromSubmodel));
                }
                fromSub = false;
            }
            bool toSub = true;
            if (!thermalSubmodels.Contains(toSubmodel))
            {
                if (!fluidSubmodels.Contains(toSubmodel))
                {
                    throw new OpenTDException(string.Format(
                        "{0} is an invalid submodel name", toSubmodel));
                }
                toSub = false;
            }
            if (!fromSub && !toSub)
            {
                throw new OpenTDException(string.Format(
                        "Submodel heat not supported between two fluid submodels, {0} and {1}",
                        fromSubmodel, toSubmodel));
            }

            IEnumerable<ITieInfo> fromTies;
            List<INodeInfo> toNodes;
            IEnumerable<NodeHeatrates> nhs;
            if (fromSub)
            {
                var fromNodes = DatasetTopology.GetSubmodelNodes(fromSubmodel);
                if (toSub) // toSubmodel must be thermal (since invalid input check above)
                {
                    var toNodesTS = DatasetTopology.GetSubmodelNodes(toSubmodel);
                    // Thermal to thermal: only conductor heat is computed, so each NodeHeatrates
                    // has a null tie part.
                    var nhs2 = GetHeatBetweenNodes(fromNodes, toNodesTS).
                        Select(nodeHeat => new NodeHeatrates(nodeHeat.NodeInfo, nodeHeat, null));
                    return new HeatratesBetween(fromSubmodel, toSubmodel, nhs2);
                }
                else
                {
                    // Gathers every tie on the fluid submodel's lumps; only their ToLump values
                    // matter, because the callee builds a lump set from them and keeps each
                    // from-node tie that points into it.
                    fromTies = DatasetTopology.GetSubmodelLumps(toSubmodel).
                        SelectMany(lump => lump.Ties);
                    var nhs2 = GetHeatBetweenNodesAndLumps(fromNodes, fromTies).
                        Select(nodeHeat => new NodeHeatrates(nodeHeat.NodeInfo, null, nodeHeat));
                    return new HeatratesBetween(fromSubmodel, toSubmodel, nhs2);
                }
            } // fromSubmodel is fluid
            // Fluid to thermal: the reversing overload computes tie heat from the thermal nodes'
            // side and flips its sign; the result names the thermal submodel as FromSet.
            fromTies = DatasetTopology.GetSubmodelLumps(fromSubmodel).
                SelectMany(lump => lump.Ties);
            toNodes = DatasetTopology.GetSubmodelNodes(toSubmodel);
            nhs = GetHeatBetweenNodesAndLumps(fromTies, toNodes).
                Select(nodeHeat => new NodeHeatrates(nodeHeat.NodeInfo, null, nodeHeat));
            return new HeatratesBetween(toSubmodel, fromSubmodel, nhs);
        }

        /// <summary>
        /// Plain node lists carry no submodel name, so FromSet and ToSet get fixed labels.
        /// </summary>
        public HeatratesBetween GetHeatBetween(IEnumerable<INodeInfo> fromNodes, IEnumerable<INodeInfo> toNodes)
        {
            var nh = GetHeatBetweenNodes(fromNodes, toNodes).
                Select(nodeHeat => new NodeHeatrates(nodeHeat.NodeInfo, nodeHeat, null));
            return new HeatratesBetween("FromNodes", "ToNodes", nh);
        }

        public HeatratesBetween GetHeatBetween(IEnumerable<INodeInfo> fromNodes, IEnumerable<ITieInfo> toTies)
        {
            var nh = GetHeatBetweenNodesAndLumps(fromNodes, toTies).
                Select(nodeHeat => new NodeHeatrates(nodeHeat.NodeInfo, null, nodeHeat));
            return new HeatratesBetween("FromNodes", "ToTies", nh);
        }

        /// <summary>
        /// Nodes in both sets count as from-nodes only, so conductors inside the from set are never
        /// counted. Example: from {A,B}, to {B,C}: conductor A→C counts, A→B does not.
        /// </summary>
        private List<NodeConductorHeatrates> GetHeatBetweenNodes(IEnumerable<INodeInfo> fromNodes,
            IEnumerable<INodeInfo> toNodes)
        {
            // fromNodes is enumerated twice, here and in the Select below, so a lazy query passed
            // in runs twice.
            var fromSet = new HashSet<INodeInfo>(fromNodes);
            var toSet = new HashSet<INodeInfo>(toNodes);
            Func<INodeInfo, bool> selector = n => toSet.Contains(n) && !fromSet.Contains(n);
            return fromNodes.Select(n => GetNodeConductorHeatrates(n, selector)).ToList();
        }

        /// <summary>
        /// Keeps only ties whose ToLump is among the given ties' lumps, so a node tie into any
        /// other lump contributes nothing.
        /// </summary>
        private List<NodeTieHeatrates> GetHeatBetweenNodesAndLumps(IEnumerable<INodeInfo> fromNodes,
            IEnumerable<ITieInfo> ties)
        {
            var fromSet = new HashSet<INodeInfo>(fromNodes);
            var lumpSet = new HashSet<ILumpInfo>(ties.Select(t => t.ToLump).Distinct());
            Func<ILumpInfo, bool> selector = lump => lumpSet.Contains(lump);
            return fromNodes.Select(n => GetNodeTieHeatrates(n, selector)).ToList();
        }

        /// <summary>
        /// Lump-to-node direction: computes node-to-lump tie heat for toNodes, then negates
        /// Heatrate while copying DUPN and QTIE unchanged, so a tie giving 5 from the node side
        /// reads -5 here.
        /// </summary>
        private List<NodeTieHeatrates> GetHeatBetweenNodesAndLumps(
            IEnumerable<ITieInfo> fromTies,
            IEnumerable<INodeInfo> toNodes)
        {
            var nodeHeats = GetHeatBetweenNodesAndLumps(toNodes, fromTies);
            var nodeHeatsReverse = new List< NodeTieHeatrates>();
            foreach (var nh in nodeHeats)
            {
                var neg = nh.Heatrates.Select(h => new TieHeat(h.TieInfo, -1 * h.Heatrate.GetValueSI(),
                    h.DUPN.GetValueSI(), h.QTIE.GetValueSI()));
                nodeHeatsReverse.Add(new NodeTieHeatrates(nh.NodeInfo, neg));
            }
            return nodeHeatsReverse;
        }

        private Dataset Dataset { get; }
        private IDatasetTopology DatasetTopology { get; }
        private long RecordNumber { get; }

        private Dictionary<string, List<double>> dataCache = new Dictionary<string, List<double>>();
        /// <summary>
        /// Per-node scratch entries keyed by SindaName.Key, created on demand by GetNodeData.
        /// </summary>
        private Dictionary<string, NodeData> nodeCalcs = new Dictionary<string, NodeData>();

        /// <summary>
        /// Every slot starts as None, so a value not yet computed is distinct from a computed zero.
        /// </summary>
        internal class NodeData
        {
            public NodeData()
            {
                HRs = None.Value;
                TieEnergy = None.Value;
                TotalQ = None.Value;
                CSGS = None.Value;
                CSGSFiltered = None.Value;
            }

            public Option<List<double>> HRs { get; set; }
            public Option<double> TieEnergy { get; set; }
            public Option<double> TotalQ { get; set; }
            public Option<double> CSGS { get; set; }
            public Option<bool> CSGSFiltered { get; set; }
        }

        private NodeHeatrates GetNodeHeatrates(INodeInfo nodeInfo)
        {
            // Both filters accept everything, so every tie and every conductor leaving the node is
            // included; the tie part is null when tie data is absent.
            var nodeTieHeat = GetNodeTieHeatrates(nodeInfo, lump => true);
            var nodeConductorHeat = GetNodeConductorHeatrates(nodeInfo, c => true);
            return new NodeHeatrates(nodeInfo, nodeConductorHeat, nodeTieHeat);
        }

        private NodeTieHeatrates GetNodeTieHeatrates(
            INodeInfo nodeInfo, Func<ILumpInfo, bool> toLumpFilter)
        {
            // When either array is empty this returns null instead of an empty list, and
            // NodeHeatrates accepts null as no tie data.
            var qtie = GetData(new DataSubtype(StandardDataSubtypes.QTIE));
            var dupn = GetData(new DataSubtype(StandardDataSubtypes.DUPN));
            if (dupn.Count == 0 || qtie.Count == 0) return null;

            var tieHeats = new List<TieHeat>();
            foreach (var tie in nodeInfo.Ties.Where(t => toLumpFilter(t.ToLump)))
            {
                // Tie heat is QTIE times DUPN at the tie's Offset; for example QTIE 10 and DUPN
                // 0.5 give 5.
                var heatRate = qtie[tie.Offset] * dupn[tie.Offset];
                tieHeats.Add(new TieHeat(tie, heatRate, dupn[tie.Offset], qtie[tie.Offset]));
            }
            return new NodeTieHeatrates(nodeInfo, tieHeats);
        }

        private NodeConductorHeatrates GetNodeConductorHeatrates(
            INodeInfo nodeInfo, Func<INodeInfo, bool> toNodeFilter)
        {
            // Temperatures are mandatory: without them no conductor heat can be computed, so the
            // whole call throws.
            var T = GetData(new DataSubtype(StandardDataSubtypes.T));
            if (T.Count == 0)
                throw new OpenTDException(string.Format(
                    "Dataset {0} contains no temperature data", Dataset.Name));
            var G = GetData(new DataSubtype(StandardDataSubtypes.G));
            var RADK = GetData(new DataSubtype(StandardDataSubtypes.RADK));
            double abszro = Dataset.GetAbszro().GetValueSI();
            double sigma = Dataset.GetSigma().GetValueSI();

            var fromTemp = T[nodeInfo.Offset];
            // The from-node's shifted fourth power is computed once and reused for every radiative
            // conductor.
            var fromFourthAbs = Math.Pow(fromTemp - abszro, 4);
            var conductorHeats = new List<ConductorHeat>();
            foreach (var conductor in
                nodeInfo.Conductors.Where(c => c.FromNode == nodeInfo && toNodeFilter(c.ToNode)))
            {
                var toTemp = T[conductor.ToNode.Offset];
                if (conductor.IsRad)
                {
                    // Radiation: the RADK factor times sigma times the difference of the fourth
                    // powers of both temperatures shifted by abszro; the factor goes into
                    // ConductorHeat's G slot.
                    var fac = RADK[conductor.Offset];
                    var term = toTemp - abszro;
                    var heatrate = fac * sigma * (fromFourthAbs - Math.Pow(term, 4));
                    conductorHeats.Add(new ConductorHeat(conductor, heatrate, toTemp, fac));
                }
                else
                {
                    var fac = G[conductor.Offset];
                    // Linear: G 2 with this node at 300 and the other at 290 gives 2 × 10 = 20,
                    // flowing out of this node.
                    var heatrate = fac * (fromTemp - toTemp);
                    conductorHeats.Add(new ConductorHeat(conductor, heatrate, toTemp, fac));
                }
            }
            return new NodeConductorHeatrates(nodeInfo, conductorHeats);
        }

        private List<double> GetData(DataSubtype subtype)
        {
            // All per-node calculators read through here, getting a whole array for this browser's
            // dataset and record that they then index by Offset.
            return DatasetCache.GetData(Dataset, RecordNumber, subtype);
        }

        private NodeData GetNodeData(INodeInfo node)
        {
            NodeData nodeData;
            // The first request for a node creates its entry, and later requests for the same
            // SindaName.Key get that same object.
            if (!nodeCalcs.TryGetValue(node.SindaName.Key, out nodeData))
            {
                nodeData = new NodeData();
                nodeCalcs.Add(node.SindaName.Key, nodeData);
            }
            return nodeData;
        }
    }
}
