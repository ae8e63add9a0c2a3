using System;
using System.Collections.Generic;

namespace OpenTDv63 {
    /// <summary>
    /// Domain maintenance by name; CreateDomain refuses existing names while SetDomain overwrites.
    /// </summary>
    public interface IDomainManager {
        /// <summary>
        /// Creates a domain of the given type with the given items (connections or entity descriptors)
        /// </summary>
        /// <param name="domainName">name of the domain to create</param>
        /// <param name="type">the type of domain to create</param>
        /// <param name="items">a list of connections or entity descriptors</param>
        void CreateDomain(string domainName, DomainType type, IEnumerable<Connection> items);

        /// <summary>
        /// Assigns a domain to the given domain type with the given items. Basically identical to CreateDomain, 
        /// but CreateDomain throws an exception if the domain already exists and will not overwrite it. 
        /// </summary>
        /// <param name="domainName">name of the domain to create</param>
        /// <param name="type">the type of domain to create</param>
        /// <param name="items">a list of connections or entity descriptors</param>
        void SetDomain(string domainName, DomainType type, IEnumerable<Connection> items);

        /// <summary>
        /// Deletes a domain 
        /// </summary>
        /// <param name="domainName">name of the domain to delete</param>
        void DeleteDomain(string domainName);

        /// <summary>
        /// Returns a list of all of the domain names and their types
        /// </summary>
        /// <param name="domainNames">a prefixed name of each domain, example: %TITLE_DOMAIN</param>
        /// <param name="dbNames">the bare name of each domain in the database, example: TITLE_DOMAIN</param>
        /// <param name="domainTypes">the type of each domain</param>
        void GetDomainNames(out List<String> domainNames, out List<String> dbNames, out List<DomainType> domainTypes);

        /// <summary>
        /// Returns all the edges of a given domain
        /// </summary>
        List<Connection> GetEdgeDomain(String domainName);

        /// <summary>
        /// Returns all the lumps of a given domain
        /// </summary>
        List<Connection> GetLumpDomain(String domainName);

        /// <summary>
        /// Returns all the node connections of a given domain
        /// </summary>
        List<Connection> GetNodeDomain(String domainName);

        /// <summary>
        /// Returns all the nodes (not connections) associated with a domain
        /// </summary>
        List<Node> GetDomainNodes(String domainName);

        /// <summary>
        /// Returns all the path connections of a given domain
        /// </summary>
        List<Connection> GetPathDomain(String domainName);

        /// <summary>
        /// Returns all the solids of a given domain
        /// </summary>
        List<Connection> GetSolidDomain(String domainName);

        /// <summary>
        /// Returns all the surfaces of a given domain
        /// </summary>
        List<Connection> GetSurfaceDomain(String domainName);

        /// <summary>
        /// Does a scan of the database for an ANYSET (a TDMapper requirement)
        /// </summary>
        List<EntityDescriptor> GetAnysetDomain(String domainName);

        /// <summary>
        /// Returns descriptors for any domain type, unlike the typed getters.
        /// </summary>
        List<EntityDescriptor> GetDomain(String domainName);
    }
}
