using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.RadCAD.FEModel
{
    public class FEMesh
    {
        public List<Node> nodes;
        public List<SurfaceElement> surfaceElements;
        public List<SolidElement> solidElements;
        public List<LayerData> layers;
        public Dictionary<string, Domain> domains;
        public Dictionary<string, FaceDomain> radiationAnalysisGroups;

        /// <summary>
        /// Every collection starts empty and non-null, so Check on a fresh mesh throws at its first
        /// test.
        /// </summary>
        public FEMesh()
        {
            nodes = new List<Node>();
            surfaceElements = new List<SurfaceElement>();
            solidElements = new List<SolidElement>();
            layers = new List<LayerData>();
            domains = new Dictionary<string, Domain>();
            radiationAnalysisGroups = new Dictionary<string, FaceDomain>();
        }

        /// <summary>
        /// Neither this method nor Check verifies that nodeId exists in nodes, and a null
        /// domainName makes the dictionary lookup throw ArgumentNullException.
        /// </summary>
        public void AddNodeToDomain(string domainName, int nodeId)
        {
            if(!domains.ContainsKey(domainName))
            {
                domains.Add(domainName, new Domain());
            }
            // Duplicate ids are handed straight to Domain.Nodes.Add; nothing here filters them.
            domains[domainName].Nodes.Add(nodeId);
        }

        /// <summary>
        /// Uses the same get-or-create pattern as AddNodeToDomain, filling the domain's
        /// SurfaceElementEdges.
        /// </summary>
        public void AddEdgeSpecToDomain(string domainName, EdgeSpec edgeSpec)
        {
            if(!domains.ContainsKey(domainName))
            {
                domains.Add(domainName, new Domain());
            }
            domains[domainName].SurfaceElementEdges.Add(edgeSpec);
        }

        public void AddFaceSpecToDomain(string domainName, FaceSpec faceSpec)
        {
            if(!domains.ContainsKey(domainName))
            {
                domains.Add(domainName, new Domain());
            }
            domains[domainName].SurfaceElementFaces.Add(faceSpec);
        }

        /// <summary>
        /// Stores the element id as given; it is not matched against solidElements.
        /// </summary>
        public void AddSolidElementToDomain(string domainName, int elementId)
        {
            if(!domains.ContainsKey(domainName))
            {
                domains.Add(domainName, new Domain());
            }
            domains[domainName].SolidElements.Add(elementId);
        }

        /// <summary>
        /// Runs checks in a fixed order: non-empty nodes, at least one element of either kind,
        /// unique ids per list, then each element's node count and node references. Domains, layers
        /// and radiation groups are not examined.
        /// </summary>
        public void Check()
        {
            if(nodes.Count == 0)
            {
                throw new OpenTDException("Nodes list is empty.");
            }
            // Fails only when both lists are empty; a mesh of only surface or only solid elements
            // passes.
            if(surfaceElements.Count + solidElements.Count == 0)
            {
                throw new OpenTDException("SurfaceElement and SolidElement lists are empty.");
            }
            // Check unique nodes and element ids
            IEnumerable<int> nodeIds = nodes.Select(n => n.id);
            // A set drops repeats, so a smaller set means a duplicate: ids 1, 2, 2 give a set of 2
            // against a count of 3.
            HashSet<int> uniqueIds = new HashSet<int>(nodeIds);
            if(uniqueIds.Count != nodeIds.Count())
            {
                throw new OpenTDException("Node list contains duplicate id numbers.");
            }
            IEnumerable<int> surfaceElementIds = surfaceElements.Select(e => e.id);
            // Ids need only be unique within each list; a surface element and a solid element may
            // share an id.
            uniqueIds = new HashSet<int>(surfaceElementIds);
            if(uniqueIds.Count != surfaceElementIds.Count())
            {
                throw new OpenTDException("Surface element list contains duplicate id numbers.");
            }
            IEnumerable<int> solidElementIds = solidElements.Select(e => e.id);
            uniqueIds = new HashSet<int>(solidElementIds);
            if(uniqueIds.Count != solidElementIds.Count())
            {
                throw new OpenTDException("Solid element list contains duplicate id numbers.");
            }
            // Check that surface element references to nodes exist in the nodes list.
            foreach (SurfaceElement surfaceElement in surfaceElements)
            {
                // numNodes must equal the number of listed ids, e.g. numNodes 4 with three ids
                // throws.
                if (surfaceElement.numNodes != surfaceElement.nodeIds.Count)
                {
                    throw new OpenTDException(string.Format("Surface element {0} numNodes ({1}) != nodeIds.Count ({2}).",
                                                            surfaceElement.id, surfaceElement.numNodes, surfaceElement.nodeIds.Count));
                }
                foreach(int nodeId in surfaceElement.nodeIds)
                {
                    // An element that lists the same existing node id twice still passes this
                    // check.
                    if (!nodeIds.Contains(nodeId))
                    {
                        throw new OpenTDException(string.Format("Surface element {0} references node id {1} which cannot be found in nodes list.", surfaceElement.id, nodeId));
                    }
                }
            }
            // Check that solid element references to nodes exist in the nodes list.
            foreach (SolidElement solidElement in solidElements)
            {
                if (solidElement.numNodes != solidElement.nodeIds.Count)
                {
                    throw new OpenTDException(string.Format("Solid element {0} numNodes ({1}) != nodeIds.Count ({2}).",
                                                            solidElement.id, solidElement.numNodes, solidElement.nodeIds.Count));
                }
                foreach(int nodeId in solidElement.nodeIds)
                {
                    if (!nodeIds.Contains(nodeId))
                    {
                        throw new OpenTDException(string.Format("Solid element {0} references node id {1} which cannot be found in nodes list.", solidElement.id, nodeId));
                    }
                }
            }
        }
    }
}
