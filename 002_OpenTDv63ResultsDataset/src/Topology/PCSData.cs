/*
 * Turns the raw PCS arrays into a linked topology: CreateTopology builds node and lump
 * dictionaries first, then conductors, paths, ties, interfaces and fties, each of which looks up
 * its endpoints in those dictionaries by SindaName.Key and registers itself on them. All index
 * arrays from the file are 1-based and are shifted by one before use, so a bad index or a name
 * missing from a dictionary throws, and the caller in DatasetTopology wraps that in an
 * OpenTDException. The same file also holds FTieInfo and InterfaceInfo, the per-object holders
 * produced here.
 */
using System;
using System.Text;
using System.Collections.Generic;

using CRlog4net;

namespace OpenTDv63.Results.Dataset.Topology
{
    // holds all the PCS model data
    internal class PCSData
    {
        #region Constructor

        /// <summary>
        /// All blocks are stored as passed; lumpData may be null for a dataset without fluid
        /// submodels.
        /// </summary>
        public PCSData(PCSModelData modelData
                             , PCSNodeData nodeData
                             , PCSConductorData conductorData
                             , PCSLumpData lumpData
                             , PCSTieData tieData
                             , PCSPathData pathData
                             , PCSInterfaceData interfaceData
                             , PCSFTieData ftieData)
        {
            ModelData = modelData;
            NodeData = nodeData;
            ConductorData = conductorData;
            LumpData = lumpData;
            TieData = tieData;
            PathData = pathData;
            InterfaceData = interfaceData;
            FTieData = ftieData;

            logger.LogInfo("PCSData object created");
        }

        #endregion

        #region Properties

        private PCSModelData ModelData { get; }
        private PCSNodeData NodeData { get; }
        private PCSConductorData ConductorData { get; }
        private PCSLumpData LumpData { get; }
        private PCSTieData TieData { get; }
        private PCSPathData PathData { get; }

        private PCSInterfaceData InterfaceData { get; }

        private PCSFTieData FTieData { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Create the topology object representing the information that was gathered from the PCS file and the dataset passed in
        /// </summary>
        /// <returns>A new topology object</returns>
        public PCSFile CreateTopology()
        {
            // The order matters: nodes must exist before conductors and ties, and lumps before
            // paths, ties, interfaces and fties, because those builders look their endpoints up in
            // the earlier dictionaries and add themselves to them.
            var nodes = GetNodes();
            var conductors = GetConductors(nodes);
            var lumps = GetLumps();
            var paths = GetPaths(lumps);
            var ties = GetTies(nodes, lumps);
            var interfaces = GetInterfaces(lumps);
            var ftieInfos = GetFTies(lumps);

            logger.LogInfo("Creating PCSFile (IDatasetTopology instance)");

            // The PCSFile receives the same dictionaries whose node and lump entries now carry
            // their connections.
            return new PCSFile(nodes, conductors, lumps, paths, ties, interfaces, ftieInfos);
        }

        #endregion

        #region Overrides

        public override bool Equals(object obj)
        {
            var pcsData = obj as PCSData;
            if (pcsData == null)
            {
                return false;
            }

            // Equality compares the node, conductor, tie, path, interface and ftie blocks;
            // ModelData and LumpData are not part of the comparison.
            return NodeData.Equals(pcsData.NodeData)
                    && ConductorData.Equals(pcsData.ConductorData)
                    && TieData.Equals(pcsData.TieData)
                    && PathData.Equals(pcsData.PathData)
                    && InterfaceData.Equals(pcsData.InterfaceData)
                    && FTieData.Equals(pcsData.FTieData);
        }

        public override int GetHashCode()
        {
            // Hashing only the node block keeps equal instances hashing the same, since Equals
            // requires equal NodeData.
            return NodeData.GetHashCode();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gets the NodeInfo objects needed for topology objects
        /// </summary>
        /// <returns>A dictionary where value = NodeInfo, key = SindaName.Key</returns>
        private Dictionary<string, NodeInfo> GetNodes()
        {
            // Entries are keyed by SindaName.Key; Dictionary.Add throws if two nodes share a key.
            var nodes = new Dictionary<string, NodeInfo>();

            // all the nodes are needed so that connectivity is correct
            for (int i = 0; i < NodeData.SindaNames.Count; i++)
            {
                // The node's name in Names picks its submodel index, which together with the node
                // position selects the node type from the model block.
                var submodelIndex = ModelData.GetNameIndex(NodeData.Names[i]);
                var type = ModelData.GetNodeType(i, submodelIndex);

                // Each NodeInfo keeps its position i, which matches the 1-based node numbers used
                // by PT and NODTIE after subtracting one.
                nodes.Add(NodeData.SindaNames[i].Key, new NodeInfo(NodeData.SindaNames[i], type, i));
            }

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Created NodeInfos dictionary. {0} nodes", nodes.Count);

            return nodes;
        }

        private Dictionary<string, List<ConductorInfo>> GetConductors(Dictionary<string, NodeInfo> nodes)
        {
            var conductors = new Dictionary<string, List<ConductorInfo>>();

            // These counters only feed the verbose log line.
            int totalLins = 0, totalRads = 0;

            // in the entries right after the nodes, the conductor ids used in the regular inputs are given in order of the nodes
            // in the input files they came from, but all conductors are grouped together since they are going to be coupled in the
            // same equation set
            for (int i = 0; i < NodeData.Names.Count; ++i)
            {
                // for lookups in the following arrays to get the conductor id that the
                // NAMES array had used above
                long startIndex = NodeData.NGPTR[i] - 1;

                // first the linear connections
                for (int j = 0; j < NodeData.NLIN[i]; ++j)
                {
                    // NGPTR gives each node a 1-based start into PG and PT, followed by NLIN
                    // linear and then NRAD radiation entries laid out contiguously. For example
                    // NGPTR 5, NLIN 2, NRAD 1 gives entries 4 and 5 as linear and 6 as radiation.
                    // PG at an entry is a 1-based index into the conductor names, so PG 3 means
                    // name index 2.
                    var conductorIndex = ConductorData.PG[startIndex] - 1;
                    var cindName = ConductorData.SindaNames[(int)conductorIndex];
                    var fromNode = nodes[NodeData.SindaNames[i].Key];
                    // PT holds the 1-based position of the node at the other end, so PT 10
                    // resolves to the node at index 9 of NodeData.SindaNames.
                    var toNode = nodes[NodeData.SindaNames[(int)ConductorData.PT[startIndex] - 1].Key];
                    var conductor = new ConductorInfo(cindName, fromNode, toNode, (int)conductorIndex, false);
                    // The conductor is registered only on the node whose entry listed it, not on
                    // the other end.
                    fromNode.AddConductor(conductor);
                    List<ConductorInfo> cList;
                    // One conductor name can occur in several entries, so each key maps to a list
                    // that collects every ConductorInfo created under that name.
                    if (!conductors.TryGetValue(cindName.Key, out cList))
                    {
                        cList = new List<ConductorInfo>();
                        conductors.Add(cindName.Key, cList);
                    }
                    totalLins++;
                    cList.Add(conductor);

                    // startIndex keeps running across the linear loop into the radiation loop,
                    // which is why radiation entries follow the linear ones.
                    startIndex++;
                }

                // then the radiation connections
                for (int j = 0; j < NodeData.NRAD[i]; ++j)
                {
                    var conductorIndex = ConductorData.PG[startIndex] - 1;
                    var cindName = ConductorData.SindaNames[(int)conductorIndex];
                    var fromNode = nodes[NodeData.SindaNames[i].Key];
                    var toNode = nodes[NodeData.SindaNames[(int)ConductorData.PT[startIndex] - 1].Key];
                    // The last argument marks this conductor as radiation, where the linear loop
                    // passes false.
                    var conductor = new ConductorInfo(cindName, fromNode, toNode, (int)conductorIndex, true);
                    fromNode.AddConductor(conductor);
                    List<ConductorInfo> cList;
                    if (!conductors.TryGetValue(cindName.Key, out cList))
                    {
                        cList = new List<ConductorInfo>();
                        conductors.Add(cindName.Key, cList);
                    }
                    totalRads++;
                    cList.Add(conductor);

                    startIndex++;
                }
            }

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Created ConductorInfos dictionary. {0} conductors, {1} linear, {2} radiation",
                    conductors.Count, totalLins, totalRads);

            return conductors;
        }

        /// <summary>
        /// Gets the LumpInfo objects needed for topology objects
        /// </summary>
        /// <returns>A dictionary where value = LumpInfo, key = SindaName.Key</returns>
        private Dictionary<string, LumpInfo> GetLumps()
        {
            var lumps = new Dictionary<string, LumpInfo>();

            // it's ok for a dataset to not have any lumps (i.e. only thermal models loaded), so there
            // probably won't be any lump data in that case
            if (LumpData != null)
            {
                // all the lumps are needed so that connectivity is correct
                for (int i = 0; i < LumpData.LumpModelNums.Count; ++i)
                {
                    // LumpModelNums was shifted to 0-based when loaded, so it indexes FluidModels
                    // directly, and together with LMPINT it forms the lump's name.
                    var lumpName = new SindaName(LumpData.FluidModels[(int)LumpData.LumpModelNums[i]], LumpData.LMPINT[i]);
                    var type = LumpType.PLENUM;
                    // PNTJNC[0] and PNTPLN[0] are compared with the 1-based lump number. For
                    // example, with 4 and 7, lumps 1 to 3 are tanks, 4 to 6 are junctions, and 7
                    // onward are plenums.
                    if (i + 1 < LumpData.PNTJNC[0])
                        type = LumpType.TANK;
                    else if (i + 1 < LumpData.PNTPLN[0])
                        type = LumpType.JUNCTION;

                    lumps.Add(lumpName.Key, new LumpInfo(lumpName, type));
                }

                if (logger.IsVerboseEnabled())
                    logger.LogVerbose("Created Lumps dictionary. {0} lumps", lumps.Count);
            }
            else
            {
                if (logger.IsVerboseEnabled())
                    logger.LogVerbose("No lump data in dataset, so no lumps added to topology");
            }

            return lumps;
        }

        /// <summary>
        /// Gets the PathInfo objects needed for topology objects
        /// </summary>
        /// <param name="lumps">A dictionary where value = LumpInfo, key = SindaName.Key</param>
        /// <returns>A dictionary where value = PathInfo, key = SindaName.Key</returns>
        private Dictionary<string, PathInfo> GetPaths(Dictionary<string, LumpInfo> lumps)
        {
            var paths = new Dictionary<string, PathInfo>();
            // IK and JK hold 1-based lump numbers for each path's two ends, and each is resolved
            // to a name and then to the LumpInfo built by GetLumps.
            for (int i = 0; i < PathData.IK.Length; ++i)
            {
                var fromLumpId = PathData.IK[i] - 1;
                var fromLumpCodeName = new SindaName(LumpData.FluidModels[(int)LumpData.LumpModelNums[(int)fromLumpId]], LumpData.LMPINT[(int)fromLumpId]);
                var fromLump = lumps[fromLumpCodeName.Key];

                var toLumpId = PathData.JK[i] - 1;
                var toLumpCodeName = new SindaName(LumpData.FluidModels[(int)LumpData.LumpModelNums[(int)toLumpId]], LumpData.LMPINT[(int)toLumpId]);
                var toLump = lumps[toLumpCodeName.Key];

                // The path is named in the submodel of the lump found through IK, using PATINT as
                // its identifier.
                var pathName = new SindaName(fromLumpCodeName.Submodel, PathData.PATINT[i]);
                var pathInfo = new PathInfo(pathName, (PathType)PathData.KTYPE[i], fromLump, toLump);
                paths.Add(pathName.Key, pathInfo);
                // The same PathInfo is added to both end lumps so either side can enumerate it.
                fromLump.AddPath(pathInfo);
                toLump.AddPath(pathInfo);
            }

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Created Paths dictionary. {0} paths", paths.Count);

            return paths;
        }

        /// <summary>
        /// Gets the TieInfo objects needed for topology objects
        /// </summary>
        /// <param name="nodes">A dictionary where value = NodeInfo, key = SindaName.Key</param>
        /// <param name="lumps">A dictionary where value = LumpInfo, key = SindaName.Key</param>
        /// <returns>A dictionary where value = TieInfo, key = SindaName.Key</returns>
        private Dictionary<string, TieInfo> GetTies(Dictionary<string, NodeInfo> nodes, Dictionary<string, LumpInfo> lumps)
        {
            var ties = new Dictionary<string, TieInfo>();
            for (int i = 0; i < TieData.TIEINT.Length; ++i)
            {
                // NODTIE is a 1-based node number, resolved through the node's name key to the
                // NodeInfo from GetNodes.
                var node = nodes[NodeData.SindaNames[(int)TieData.NODTIE[i] - 1].Key];
                // LMPTIE is a 1-based lump number and is resolved the same way the path ends are.
                var lumpId = TieData.LMPTIE[i] - 1;
                var lumpCodeName = new SindaName(LumpData.FluidModels[(int)LumpData.LumpModelNums[(int)lumpId]], LumpData.LMPINT[(int)lumpId]);
                var lump = lumps[lumpCodeName.Key];

                // The tie takes the lump's submodel and its TIEINT identifier as its name.
                var tieName = new SindaName(lumpCodeName.Submodel, TieData.TIEINT[i]);
                // The tie keeps its position i in the tie block and is then added to both the node
                // and the lump.
                var tieInfo = new TieInfo(tieName, node, lump, (TieType)TieData.TIETYP[i], i);
                ties.Add(tieName.Key, tieInfo);
                node.AddTie(tieInfo);
                lump.AddTie(tieInfo);
            }

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Created Ties dictionary. {0} ties", ties.Count);

            return ties;
        }

        private Dictionary<string, InterfaceInfo> GetInterfaces(Dictionary<string, LumpInfo> lumps)
        {
            var interfaces = new Dictionary<string, InterfaceInfo>();
            // IBIF and IAIF are 1-based lump numbers, and each is resolved like the path ends.
            for (int i = 0; i < InterfaceData.IFCINT.Length; ++i)
            {
                var fromLumpId = InterfaceData.IBIF[i] - 1;
                var fromLumpCodeName = new SindaName(LumpData.FluidModels[(int)LumpData.LumpModelNums[(int)fromLumpId]], LumpData.LMPINT[(int)fromLumpId]);
                var fromLump = lumps[fromLumpCodeName.Key];

                var toLumpId = InterfaceData.IAIF[i] - 1;
                var toLumpCodeName = new SindaName(LumpData.FluidModels[(int)LumpData.LumpModelNums[(int)toLumpId]], LumpData.LMPINT[(int)toLumpId]);
                var toLump = lumps[toLumpCodeName.Key];

                var interfaceName = new SindaName(fromLumpCodeName.Submodel, InterfaceData.IFCINT[i]);
                // The lump found from IBIF is passed first and the lump found from IAIF second,
                // and the interface is added to both of them.
                var interfaceInfo = new InterfaceInfo(interfaceName, toLump, fromLump, (InterfaceType)InterfaceData.IFTYPE[i]);
                interfaces.Add(interfaceName.Key, interfaceInfo);
                fromLump.AddInterface(interfaceInfo);
                toLump.AddInterface(interfaceInfo);
            }

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Created Interfaces dictionary. {0} interfaces", interfaces.Count);

            return interfaces;
        }

        private Dictionary<string, FTieInfo> GetFTies(Dictionary<string, LumpInfo> lumps)
        {
            var fties = new Dictionary<string, FTieInfo>();
            // IDFT and ICFT are 1-based lump numbers, and each is resolved like the path ends; the
            // ftie is named in the submodel of the lump found from IDFT.
            for (int i = 0; i < FTieData.FTIINT.Length; ++i)
            {
                var fromLumpId = FTieData.IDFT[i] - 1;
                var fromLumpCodeName = new SindaName(LumpData.FluidModels[(int)LumpData.LumpModelNums[(int)fromLumpId]], LumpData.LMPINT[(int)fromLumpId]);
                var fromLump = lumps[fromLumpCodeName.Key];

                var toLumpId = FTieData.ICFT[i] - 1;
                var toLumpCodeName = new SindaName(LumpData.FluidModels[(int)LumpData.LumpModelNums[(int)toLumpId]], LumpData.LMPINT[(int)toLumpId]);
                var toLump = lumps[toLumpCodeName.Key];

                var ftieName = new SindaName(fromLumpCodeName.Submodel, FTieData.FTIINT[i]);
                // The lump found from ICFT is passed first and the lump found from IDFT second,
                // and the ftie is added to both of them.
                var ftieInfo = new FTieInfo(ftieName, toLump, fromLump, (FTieType)FTieData.FTTYPE[i]);
                fties.Add(ftieName.Key, ftieInfo);
                fromLump.AddFTie(ftieInfo);
                toLump.AddFTie(ftieInfo);
            }

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Created FTies dictionary. {0} fties", fties.Count);

            return fties;
        }

        #endregion

        #region Private Static
        /// <summary>
        /// A single logger is shared by all PCSData instances.
        /// </summary>
        private static readonly CRLogger logger = CRLoggerFactory.GetLogger(typeof(PCSData).ToString());
        #endregion
    }

    // internal holder for the ftie topology objects that are generated
    internal class FTieInfo : ObjectInfoBase, IFTieInfo
    {
        /// <summary>
        /// An immutable record of one ftie with its two lumps and its type, filled from the ftie
        /// block in GetFTies.
        /// </summary>
        public FTieInfo(SindaName sindaName, LumpInfo fromLump, LumpInfo toLump, FTieType ftieType) : base(sindaName)
        {
            FromLump = fromLump;
            ToLump = toLump;
            FTieType = ftieType;
        }

        public ILumpInfo FromLump { get; }
        public ILumpInfo ToLump { get; }
        public FTieType FTieType { get; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendFormat("FTie {0} of type {1} from lump {2} to lump {3}\n", SindaName, FTieType,
                                                                                    FromLump.SindaName, ToLump.SindaName);

            return builder.ToString();
        }
    }

    // holds the interface information from the pcs file
    public class InterfaceInfo : ObjectInfoBase, IInterfaceInfo
    {
        #region Constructors

        /// <summary>
        /// The constructor is internal, so instances come only from this assembly, namely from
        /// GetInterfaces.
        /// </summary>
        internal InterfaceInfo(SindaName sindaName, LumpInfo fromLump, LumpInfo toLump, InterfaceType interfaceType)
            : base(sindaName)
        {
            FromLump = fromLump;
            ToLump = toLump;
            InterfaceType = interfaceType;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The lump that the interface is connected to as stored in the PCS file.
        /// </summary>
        public ILumpInfo FromLump { get; }

        /// <summary>
        /// The lump that the interface is connected to as stored in the PCS file.
        /// </summary>
        public ILumpInfo ToLump { get; }

        public InterfaceType InterfaceType { get; }

        #endregion

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // The line ends in a newline so that several interfaces concatenate into one block of
            // log text.
            builder.AppendFormat("Interface {0} of type {1} from lump {2} to lump {3}\n", 
                            SindaName, InterfaceType, FromLump.SindaName, ToLump.SindaName);

            return builder.ToString();
        }
    }
}
