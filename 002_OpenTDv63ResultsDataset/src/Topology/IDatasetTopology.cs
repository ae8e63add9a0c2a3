/*
 * Gives read access to a dataset's nodes, conductors, lumps, paths, ties, interfaces and FTies.
 * Each kind is offered three ways: a full list, a list filtered by submodel name, and a lookup by
 * SindaName. Conductors differ from the rest in that their lookup returns a list rather than a
 * single item. The items returned link to one another through their From and To members.
 */
using System.Collections.Generic;
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface IDatasetTopology
    {
        List<INodeInfo> Nodes { get; }
        List<INodeInfo> GetSubmodelNodes(string submodel);
        /// <summary>
        /// Lookups take a SindaName, the same key every item exposes through IObjectInfoBase.
        /// </summary>
        INodeInfo GetNode(SindaName sindaName);

        List<IConductorInfo> Conductors { get; }
        List<IConductorInfo> GetSubmodelConductors(string submodel);
        List<IConductorInfo> GetConductorList(SindaName conductorSindaName);//for lookups like 'tietotank' which we define as list

        List<ILumpInfo> Lumps { get; }
        List<ILumpInfo> GetSubmodelLumps(string submodel);
        ILumpInfo GetLump(SindaName sindaName);

        List<IPathInfo> Paths { get; }
        List<IPathInfo> GetSubmodelPaths(string submodel);
        IPathInfo GetPath(SindaName sindaName);

        List<ITieInfo> Ties { get; }

        List<ITieInfo> GetSubmodelTies(string submodel);
        ITieInfo GetTie(SindaName sindaName);

        List<IInterfaceInfo> Interfaces { get; }
        List<IInterfaceInfo> GetSubmodelInterfaces(string submodel);
        IInterfaceInfo GetInterface(SindaName sindaName);

        List<IFTieInfo> FTies { get; }
        List<IFTieInfo> GetSubmodelFTies(string submodel);
        IFTieInfo GetFTie(SindaName sindaName);
   
    }
}
