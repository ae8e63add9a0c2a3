using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Internal.Communication;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    /// <summary>
    /// Performs domain actions using ThermalDesktop
    /// </summary>
    internal class DomainManager : IDomainManager, ITdDerived
    {
        //data:
        private ITdCommander TdProxy;

        /// <summary>
        /// Fixed metadata naming the server-side source this manager mirrors.
        /// </summary>
        double ITdDerived.TdVersion { get { return 6.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Misc\RcTagManager.cpp"; } }
        string ITdDerived.TdClassName { get { return @"RcTag"; } }

        /// <summary>
        /// All calls go through this proxy; it is not checked for null here.
        /// </summary>
        public DomainManager(ITdCommander _TdProxy)
        {
            TdProxy = _TdProxy;
        }

        /// <summary>
        /// Inserts or updates a Domain in ThermalDesktop using custom database entries that
        /// aren't accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainName">Name of Domain to INSERT or SET</param>
        /// <param name="type">THERMAL, FLOW, ELEC, SPARE, SDAT, CDAT</param>
        /// <param name="items">Collection of Connections to be inserted or updated</param>
        public void CreateDomain(string domainName, DomainType type, IEnumerable<Connection> items)
        {
            // The items are materialized into a list before being sent, so a lazy sequence runs
            // exactly once. A failed status becomes an exception via CheckStatus.
            ThermalDesktop.CheckStatus(TdProxy.CreateDomain(domainName, (int)type, items.ToList()));
        }

        /// <summary>
        /// Updates a Domain in ThermalDesktop using custom database entries that
        /// aren't accessible through the AutoCAD automation/managed interface
        /// </summary>
        /// <param name="domainName">Name of Domain to SET</param>
        /// <param name="type">THERMAL, FLOW, ELEC, SPARE, SDAT, CDAT</param>
        /// <param name="items">Collection of Connections to be set</param>
        public void SetDomain(string domainName, DomainType type, IEnumerable<Connection> items)
        {
            // Creating an existing domain updates it, so set and create share one path and one
            // error behaviour.
            CreateDomain(domainName, type, items); // 'new' behavior (and same return/error), no difference in CreateDomain
        }

        /// <summary>
        /// Removes a Domain from ThermalDesktop using custom database entries
        /// </summary>
        /// <param name="domainName">Name of Domain to delete</param>
        public void DeleteDomain(string domainName)
        {
            // Blank names are rejected locally before any server call.
            CheckDomainName(domainName);
            ThermalDesktop.CheckStatus(TdProxy.DeleteDomain(domainName));
        }

        /// <summary>
        /// Gets the list of all Domains in ThermalDesktop, stored in 'custom database entries' that
        /// aren't accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainNames">Output list of Domain names in ThermalDesktop</param>
        /// <param name="dbNames">Output list of Domain database entry names in ThermalDesktop</param>
        /// <param name="domainTypes">Output list of Domain types in ThermalDesktop</param>
        public void GetDomainNames(out List<string> domainNames, out List<string> dbNames, out List<DomainType> domainTypes)
        {
            domainNames = new List<string>();
            dbNames = new List<string>();
            domainTypes = new List<DomainType>();
            var _domainTypes = new List<int>();
            // Types arrive as ints and are cast to DomainType with no range check, so unknown
            // codes pass through as unnamed values.
            ThermalDesktop.CheckStatus(TdProxy.GetDomainNames(out domainNames, out dbNames, out _domainTypes));
            foreach (var _domainType in _domainTypes)
                domainTypes.Add((DomainType)_domainType);
        }

        /// <summary>
        /// Gets the Edge-type Connections within a Domain, stored in 'custom database entries' that aren't
        /// accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param>
        /// <param name="edges">List of Connections returned</param>
        public List<Connection> GetEdgeDomain(string domainName)
        {
            CheckDomainName(domainName);
            var connections = new List<Connection>();
            // CheckStatus runs before the list is returned, so a failed call never yields a
            // partial result.
            ThermalDesktop.CheckStatus(TdProxy.GetEdgeDomain(domainName, out connections));
            return connections;
        }

        /// <summary>
        /// Gets the Lump-type Connections within a Domain, stored in 'custom database entries' that aren't
        /// accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param>  
        /// <param name="lumps">List of Connections returned</param>
        public List<Connection> GetLumpDomain(string domainName)
        {
            CheckDomainName(domainName);
            var connections = new List<Connection>();
            ThermalDesktop.CheckStatus(TdProxy.GetLumpDomain(domainName, out connections));
            return connections;
        }

        /// <summary>
        /// Gets the Node-type Connections within a Domain, stored in 'custom database entries' that aren't
        /// accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param> 
        /// <param name="nodes">List of Connections returned</param>
        public List<Connection> GetNodeDomain(string domainName)
        {
            CheckDomainName(domainName);
            var connections = new List<Connection>();
            ThermalDesktop.CheckStatus(TdProxy.GetNodeDomain(domainName, out connections));            
            return connections;
        }

        /// <summary>
        /// Gets the Nodes within a Domain, suitable for modifying and calling Set()
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param>
        /// <returns>Domain Nodes which may be modified and Set()</returns>
        public List<Node> GetDomainNodes(string domainName)
        {
            CheckDomainName(domainName);
            List<RcNodeData> nodes;
            // The server sends plain node data. Each node is copied into a Node and bound to this
            // proxy so Set() can be called on it.
            ThermalDesktop.CheckStatus(TdProxy.GetDomainNodes(domainName, out nodes));

            var returnNodes = new List<Node>();
            foreach (var node in nodes)
            {
                var returnNode = new Node();
                // This is a copy, so changes to returned nodes reach the server only through their
                // own Set().
                OpenTDv63.Utility.ObjectMapper.CopyProperties(node, returnNode);
                returnNode.setTdProxy(TdProxy);
                returnNodes.Add(returnNode);
            }
            return returnNodes;
        }

        /// <summary>
        /// Gets the Path-type Connections within a Domain, stored in 'custom database entries' that aren't
        /// accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param>   
        /// <param name="paths">List of Connections returned</param>
        public List<Connection> GetPathDomain(string domainName)
        {
            CheckDomainName(domainName);
            var connections = new List<Connection>();
            ThermalDesktop.CheckStatus(TdProxy.GetPathDomain(domainName, out connections));
            return connections;
        }

        /// <summary>
        /// Gets the Solid-type Connections within a Domain, stored in 'custom database entries' that aren't
        /// accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param>
        /// <param name="solids">List of Connections returned</param>
        public List<Connection> GetSolidDomain(string domainName)
        {
            CheckDomainName(domainName);
            var connections = new List<Connection>();
            ThermalDesktop.CheckStatus(TdProxy.GetSolidDomain(domainName, out connections));
            return connections;
        }

        /// <summary>
        /// Gets the Surface-type Connections within a Domain, stored in 'custom database entries' that aren't
        /// accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param>
        /// <param name="surfaces">List of Connections returned</param>
        public List<Connection> GetSurfaceDomain(string domainName)
        { 
            CheckDomainName(domainName);
            var connections = new List<Connection>();
            ThermalDesktop.CheckStatus(TdProxy.GetSurfaceDomain(domainName, out connections));
            return connections;
        }

        /// <summary>
        /// Gets the Anyset-type Connections within a Domain, stored in 'custom database entries' that aren't
        /// accessible through the AutoCAD automation/managed interface.
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param>
        /// <param name="entities">List of Connections (Path, Thermal, Surface, etc) and their Type (AcDbThermalPath, AcDbThermalBoundary, AcDbThermalEdgeSurface, etc) returned</param>
        public List<EntityDescriptor> GetAnysetDomain(string domainName)
        {
            CheckDomainName(domainName);
            List<Connection> connections;
            List<string> types;
            ThermalDesktop.CheckStatus(TdProxy.GetAnysetDomain(domainName, out connections, out types));
            // Connections and types are paired by index. A length mismatch would misassign types,
            // so it fails instead.
            if (connections.Count != types.Count)
                throw new OpenTDException(string.Format("connections.Count ({0}) != types.Count ({1})", connections.Count, types.Count));

            var returnEntities = new List<EntityDescriptor>();
            for (int i = 0; i < connections.Count; i++)
                returnEntities.Add(new EntityDescriptor(types[i], connections[i]));
            return returnEntities;
        }

        /// <summary>
        /// Gets Connections (Path, Thermal, Surface, etc) and their Type (AcDbThermalPath, AcDbThermalBoundary, AcDbThermalEdgeSurface, etc)
        /// within a Domain. Incorporates Nodes
        /// </summary>
        /// <param name="domainName">Name of Domain to read</param>
        /// <param name="entities">List of Connections (Path, Thermal, Surface, etc) and their Type (AcDbThermalPath, AcDbThermalBoundary, AcDbThermalEdgeSurface, etc) returned</param>
        public List<EntityDescriptor> GetDomain(string domainName)
        {
            CheckDomainName(domainName);
            List<Connection> connections;
            List<string> types;
            ThermalDesktop.CheckStatus(TdProxy.GetDomain(domainName, out connections, out types));
            if (connections.Count != types.Count)
                throw new OpenTDException(string.Format("connections.Count ({0}) != types.Count ({1})", connections.Count, types.Count));

            var returnEntities = new List<EntityDescriptor>();
            for (int i = 0; i < connections.Count; i++)
                returnEntities.Add(new EntityDescriptor(types[i], connections[i]));
            return returnEntities;
        }

        /// <summary>
        /// Null, empty and whitespace-only names all raise the same OpenTDException.
        /// </summary>
        private void CheckDomainName(string domainName)
        {
            if (string.IsNullOrWhiteSpace(domainName))
                throw new OpenTDException("domainName is null or blank.");
        }
    }

}
