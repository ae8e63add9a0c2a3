/*
 * Holds one fluid lump's name and type together with every path, tie, interface and ftie that
 * touches it. PCSData creates each LumpInfo and then calls the Add methods while it builds the
 * matching connection objects. Callers read the connections back through the interface-typed
 * enumerable properties, and ToString renders everything for the verbose topology log.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace OpenTDv63.Results.Dataset.Topology
{
    internal class LumpInfo : ObjectInfoBase, ILumpInfo
    {
        #region Variables
        /// <summary>
        /// Each collection is keyed by the connected object's SindaName.Key, so one lump can hold
        /// only one connection per name in each category.
        /// </summary>
        private Dictionary<string, PathInfo> paths = new Dictionary<string, PathInfo>();
        private Dictionary<string, TieInfo> ties = new Dictionary<string, TieInfo>();
        private Dictionary<string, InterfaceInfo> interfaces = new Dictionary<string, InterfaceInfo>();
        private Dictionary<string, FTieInfo> fties = new Dictionary<string, FTieInfo>();
        #endregion

        #region Constructor
        /// <summary>
        /// The lump type is fixed at construction, and the connection collections start empty until
        /// PCSData fills them.
        /// </summary>
        public LumpInfo(SindaName sindaName, LumpType lumpType) : base(sindaName)
        {
            LumpType = lumpType;
        }
        #endregion

        #region Properties
        public LumpType LumpType { get; }

        /// <summary>
        /// The property exposes the dictionary's live value collection, so paths added later appear
        /// in it without rebuilding, and the enumeration order follows the dictionary.
        /// </summary>
        public IEnumerable<IPathInfo> Paths => paths.Values;
        /// <summary>
        /// Dictionary.Add throws ArgumentException if a path with the same SindaName.Key was
        /// already added to this lump.
        /// </summary>
        public void AddPath(PathInfo path) { paths.Add(path.SindaName.Key, path); }

        public IEnumerable<ITieInfo> Ties => ties.Values;
        public void AddTie(TieInfo tie) { ties.Add(tie.SindaName.Key, tie); }

        public IEnumerable<IInterfaceInfo> Interfaces => interfaces.Values;
        public void AddInterface(InterfaceInfo iFace) { interfaces.Add(iFace.SindaName.Key, iFace); }

        public IEnumerable<IFTieInfo> FTies => fties.Values;
        public void AddFTie(FTieInfo ftie) { fties.Add(ftie.SindaName.Key, ftie); }
        #endregion

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // The header line comes first, and then each of the four sections is listed even when
            // it has no entries.
            builder.AppendFormat("Lump {0}, Type {1}\n", SindaName, LumpType);
            builder.AppendLine(" Paths:");
            foreach (var path in Paths)
                builder.AppendLine(string.Format("\t{0} from lump {1} to lump {2}", path.SindaName, path.FromLump.SindaName, path.ToLump.SindaName));

            builder.AppendLine(" Ties:");
            // A tie names only its node end here, because the lump end is this lump.
            foreach (var tie in Ties)
                builder.AppendLine(string.Format("\t{0} from node {1}", tie.SindaName, tie.FromNode.SindaName));

            builder.AppendLine(" Interfaces:");
            foreach (var iface in Interfaces)
                builder.AppendLine(string.Format("\t{0} from lump {1} to lump {2}", iface.SindaName, iface.FromLump.SindaName, iface.ToLump.SindaName));

            builder.AppendLine(" FTies:");
            foreach (var fTie in FTies)
                builder.AppendLine(string.Format("\t{0} from lump {1} to lump {2}", fTie.SindaName, fTie.FromLump.SindaName, fTie.ToLump.SindaName));

            return builder.ToString();
        }
    }
}
