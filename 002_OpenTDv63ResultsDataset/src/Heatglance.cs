/*
 * Result types for heat-flow queries: heat per conductor and per tie, grouped per node, then
 * collected into a summary between two sets. Each type stores its raw doubles as SI Dimensional
 * values at construction and exposes them read-only. NodeHeatrates checks that its conductor and
 * tie parts belong to its own node, and HeatratesBetween sums all parts into linear, radiative and
 * tie totals and counts when it is built.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Results.Dataset.Topology;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// One conductor's heat out of its from node; G holds the conductance for linear conductors and
    /// the radiation factor for radiative ones, since both arrive through the same argument.
    /// </summary>
    public class ConductorHeat
    {
        internal ConductorHeat(IConductorInfo conductorInfo, double heatrate, double toTemp, double g)
        {
            ConductorInfo = conductorInfo;
            Heatrate = new Dimensional<HeatRate>(heatrate, Units.SI);
            ToTemp = new Dimensional<Temp>(toTemp, Units.SI);
            G = new Dimensional<Conductance>(g, Units.SI);
        }

        public IConductorInfo ConductorInfo { get; }
        public Dimensional<HeatRate> Heatrate { get; }
        public Dimensional<Temp> ToTemp { get; }
        public Dimensional<Conductance> G { get; }
    }

    /// <summary>
    /// One tie's heat, kept with the two factors it was built from; Heatrate is QTIE × DUPN for
    /// node-to-lump queries and the negated product for lump-to-node ones.
    /// </summary>
    public class TieHeat
    {
        internal TieHeat(ITieInfo tieInfo, double heatrate, double dupn, double qtie)
        {
            TieInfo = tieInfo;
            Heatrate = new Dimensional<HeatRate>(heatrate, Units.SI);
            DUPN = new Dimensional<Dimensionless>(dupn, Units.SI);
            QTIE = new Dimensional<HeatRate>(qtie, Units.SI);
        }
        public ITieInfo TieInfo { get; }
        public Dimensional<HeatRate> Heatrate { get; }
        public Dimensional<Dimensionless> DUPN { get; }
        public Dimensional<HeatRate> QTIE { get; }
    }

    public class NodeConductorHeatrates
    {
        internal NodeConductorHeatrates(INodeInfo nodeInfo,
            IEnumerable<ConductorHeat> conductorHeat)
        {
            NodeInfo = nodeInfo;
            // ToList runs the incoming sequence once and keeps a copy, so a lazy query is not run
            // again later.
            Heatrates = conductorHeat.ToList();
        }

        public INodeInfo NodeInfo { get; }
        public List<ConductorHeat> Heatrates { get; }
    }

    public class NodeTieHeatrates
    {
        internal NodeTieHeatrates(INodeInfo nodeInfo, IEnumerable<TieHeat> tieHeat)
        {
            NodeInfo = nodeInfo;
            Heatrates = tieHeat.ToList();
        }

        public INodeInfo NodeInfo { get; }
        public List<TieHeat> Heatrates { get; }
    }

    public class NodeHeatrates
    {
        /// <summary>
        /// Either part may be null; a part that is present must carry the same SindaName as
        /// nodeInfo, or this throws.
        /// </summary>
        internal NodeHeatrates(INodeInfo nodeInfo, NodeConductorHeatrates conductorHeatrates,
            NodeTieHeatrates tieHeatrates)
        {
            if (conductorHeatrates != null && !nodeInfo.SindaName.Equals(
                conductorHeatrates.NodeInfo.SindaName))
            {
                throw new OpenTDException(string.Format(
                    "NodeInfo {0} is not the same as the conductor heatrates' NodeInfo {1}",
                    nodeInfo.SindaName, conductorHeatrates.NodeInfo.SindaName));
            }
            if (tieHeatrates != null && !nodeInfo.SindaName.Equals(tieHeatrates.NodeInfo.SindaName))
            {
                throw new OpenTDException(string.Format(
                    "NodeInfo {0} is not the same as the tie heatrates' NodeInfo {1}",
                    nodeInfo.SindaName, tieHeatrates.NodeInfo.SindaName));
            }
            NodeInfo = nodeInfo;
            ConductorHeatrates = conductorHeatrates;
            TieHeatrates = tieHeatrates;
        }

        public INodeInfo NodeInfo { get; }
        public NodeConductorHeatrates ConductorHeatrates { get; }
        public NodeTieHeatrates TieHeatrates { get; }
    }

    public class HeatratesBetween
    {
        internal HeatratesBetween(string fromSet, string toSet, IEnumerable<NodeHeatrates> nodeHeatrates)
        {
            FromSet = fromSet;
            ToSet = toSet;
            NodeHeatrates = nodeHeatrates.ToList();
            // Totals are fixed here; later edits to the NodeHeatrates list do not change them.
            CalculateSummary();
        }

        public string FromSet { get; }
        public string ToSet { get; }
        public List<NodeHeatrates> NodeHeatrates { get; }
        public Dimensional<HeatRate> LinearHeatrate { get; private set; } = 0.0;
        public Dimensional<HeatRate> RadiativeHeatrate { get; private set; } = 0.0;
        public Dimensional<HeatRate> TieHeatrate { get; private set; } = 0.0;
        /// <summary>
        /// Derived on each read from the three stored sums, as is TotalCount.
        /// </summary>
        public Dimensional<HeatRate> TotalHeatrate => LinearHeatrate + RadiativeHeatrate + TieHeatrate;
        public int TotalCount => LinearCount + RadiativeCount + TieCount;
        public int LinearCount { get; private set; } = 0;
        public int RadiativeCount { get; private set; } = 0;
        public int TieCount { get; private set; } = 0;

        /// <summary>
        /// Counts are incremented from their initial zero, so this must run only once. Example: two
        /// linear conductors at 3 and -1 plus one tie at 2 give LinearHeatrate 2, TieHeatrate 2,
        /// TotalHeatrate 4 and TotalCount 3.
        /// </summary>
        private void CalculateSummary()
        {
            double radHeat = 0.0, linHeat = 0.0, tieHeat = 0.0;
            foreach (var nhr in NodeHeatrates)
            {
                // Null parts are skipped, so a node without tie data adds nothing to the tie
                // totals.
                if (nhr.ConductorHeatrates != null)
                {
                    foreach (var ch in nhr.ConductorHeatrates.Heatrates)
                    {
                        // IsRad picks the radiative or linear bucket; signs are kept, so opposing
                        // flows cancel in the sums.
                        if (ch.ConductorInfo.IsRad)
                        {
                            ++RadiativeCount;
                            radHeat += ch.Heatrate.GetValueSI();
                        }
                        else
                        {
                            ++LinearCount;
                            linHeat += ch.Heatrate.GetValueSI();
                        }
                    }
                }
                if (nhr.TieHeatrates != null)
                {
                    foreach (var th in nhr.TieHeatrates.Heatrates)
                    {
                        ++TieCount;
                        tieHeat += th.Heatrate.GetValueSI();
                    }
                }
            }
            RadiativeHeatrate = new Dimensional<HeatRate>(radHeat, Units.SI);
            LinearHeatrate = new Dimensional<HeatRate>(linHeat, Units.SI);
            TieHeatrate = new Dimensional<HeatRate>(tieHeat, Units.SI);
        }
    }
}
