/*
 * Collects the named domains of a Thermal Desktop model into six dictionaries, one per domain
 * type, each mapping a domain name to its list of connections. The constructors either fill these
 * from a connected ThermalDesktop instance or leave them empty. UpdateFromTD asks the instance's
 * domain manager for every domain name and type, then fetches each domain's connections into the
 * dictionary for its type. GetNames then merges the keys of all six dictionaries into one sorted
 * list. ListSI is a list of doubles whose contents are meant to be in SI units.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{

    /// <summary>
    /// Class for packaging up the Model domains from TD API.
    /// </summary>
    [DataContract]
    public class Domains
    {
        public Domains()
        {
            // Leaves all six dictionaries empty and TD null, so GetNames returns an empty list
            // instead of throwing.
            this.Initialize();
        }

        public Domains(ThermalDesktop tdInstance)
        {
            this.TD = tdInstance;
            // A null or disconnected instance is not an error here; the object just stays empty,
            // whereas UpdateFromTD throws in the same cases.
            if (this.TD != null && this.TD.IsConnected())
            {
                this.UpdateFromTD();
            }
            else
            {
                this.Initialize();
            }
        }

        private void Initialize()
        {
            this.EdgeDomains = new Dictionary<string, List<Connection>>();
            this.LumpDomains = new Dictionary<string, List<Connection>>();
            this.NodeDomains = new Dictionary<string, List<Connection>>();
            this.PathDomains = new Dictionary<string, List<Connection>>();
            this.SolidDomains = new Dictionary<string, List<Connection>>();
            this.SurfaceDomains = new Dictionary<string, List<Connection>>();
        }


        public void UpdateFromTD(ThermalDesktop tdInstance)
        {
            this.TD = tdInstance;
            this.UpdateFromTD();
        }

        public void UpdateFromTD()
        {
            // Clearing runs before the checks, so a failed update still discards earlier contents
            // and leaves empty dictionaries.
            this.Initialize();

            if (this.TD == null)
            {
                throw new OpenTDException("Can't update model from TD. TD is null.");
            }

            if (!this.TD.IsConnected())
            {
                throw new OpenTDException("Can't update model from TD. TD is not connected to a TD instance.");
            }

            IDomainManager dm = this.TD.GetDomainManager();

            List<string> stringIds = new List<string>();
            List<string> stringNames = new List<string>();
            List<DomainType> domainTypes = new List<DomainType>();
            // The three outputs are parallel lists: index i of each describes the same domain, and
            // names (not ids) are used as the lookup keys below.
            dm.GetDomainNames(out stringIds, out stringNames, out domainTypes);
            for (int index = 0; index < domainTypes.Count; index++)
            {
                switch (domainTypes[index])
                {
                    // Unspecified, any-set and unknown domain types are skipped, so they never
                    // show up in GetNames.
                    case DomainType.UNSPECIFIED_TAG_TYPE:
                        break;
                    case DomainType.ANYSET:
                        break;
                    case DomainType.EDGESET:
                        // Add throws ArgumentException if one name appears twice with the same
                        // type; the same name under two types lands in separate dictionaries.
                        this.EdgeDomains.Add(stringNames[index], dm.GetEdgeDomain(stringNames[index]));
                        break;
                    case DomainType.FACESET:
                        this.SurfaceDomains.Add(stringNames[index], dm.GetSurfaceDomain(stringNames[index]));
                        break;
                    case DomainType.LUMPSET:
                        this.LumpDomains.Add(stringNames[index], dm.GetLumpDomain(stringNames[index]));
                        break;
                    case DomainType.NODESET:
                        this.NodeDomains.Add(stringNames[index], dm.GetNodeDomain(stringNames[index]));
                        break;
                    case DomainType.PATHSET:
                        this.PathDomains.Add(stringNames[index], dm.GetPathDomain(stringNames[index]));
                        break;
                    case DomainType.SOLIDSET:
                        this.SolidDomains.Add(stringNames[index], dm.GetSolidDomain(stringNames[index]));
                        break;
                    default:
                        break;
                }
            }
        }

        public List<String> GetNames()
        {
            List<String> names = new List<string>();

            // A name present in more than one dictionary is added once per dictionary, so the
            // result can hold duplicates.
            foreach (var key in this.EdgeDomains.Keys)
            {
                names.Add(key);
            }
            foreach (var key in this.LumpDomains.Keys)
            {
                names.Add(key);
            }
            foreach (var key in this.NodeDomains.Keys)
            {
                names.Add(key);
            }
            foreach (var key in this.PathDomains.Keys)
            {
                names.Add(key);
            }
            foreach (var key in this.SolidDomains.Keys)
            {
                names.Add(key);
            }
            foreach (var key in this.SurfaceDomains.Keys)
            {
                names.Add(key);
            }

            // Sorting uses the default culture-aware string comparison; for example, an edge
            // domain "B" and a node domain "A" give ["A", "B"].
            names.Sort();

            return names;
        }

        #region Properties

        [DataMember]
        public Dictionary<String, List<Connection>> EdgeDomains { get; set; }
        [DataMember]
        public Dictionary<String, List<Connection>> LumpDomains { get; set; }
        [DataMember]
        public Dictionary<String, List<Connection>> NodeDomains { get; set; }
        [DataMember]
        public Dictionary<String, List<Connection>> PathDomains { get; set; }
        [DataMember]
        public Dictionary<String, List<Connection>> SolidDomains { get; set; }
        [DataMember]
        public Dictionary<String, List<Connection>> SurfaceDomains { get; set; }

        /// <summary>
        /// TD has no DataMember attribute, so it is not serialized and is null on a deserialized
        /// object until set.
        /// </summary>
        public ThermalDesktop TD { get; set; }

        #endregion
    }

    /// <summary>
    /// Container for a simple list of <code>double</code> in SI units.
    /// </summary>
    public class ListSI:List<Double>
    {
        /// <summary>
        /// The class performs no unit conversion itself; callers must supply values already in SI.
        /// </summary>
        public ListSI() : base() { }

        public ListSI(IEnumerable<Double> doubleCollection) : base(doubleCollection) { }

        public ListSI(int capacity) : base(capacity) { }

    }
}
