/*
 * Describes a lump by its LumpType and lists the paths, ties, interfaces and FTies recorded for
 * it. Those items name lumps through their own From and To members, so the lump network can be
 * walked from either side.
 */
using System.Collections.Generic;
namespace OpenTDv63.Results.Dataset.Topology
{
    public interface ILumpInfo : IObjectInfoBase
    {
        LumpType LumpType { get; }
             
        IEnumerable<IPathInfo> Paths { get; } 
        IEnumerable<ITieInfo> Ties { get; } 
        IEnumerable<IInterfaceInfo> Interfaces { get; } 
        IEnumerable<IFTieInfo> FTies { get; }
    }
}
