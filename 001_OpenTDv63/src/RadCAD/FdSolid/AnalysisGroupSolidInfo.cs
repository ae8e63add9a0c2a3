/*
 * Describes one solid radiation analysis group by name, active sides and face indices. The
 * constructor accepts any sequence of faces, and ToString formats the group for display.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FdSolid
{
    /// <summary>   
    /// This data structure defines an "analysis group record", which is used to describe the solid 
    /// radiation analysis groups within an RC_FD_SOL object.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class AnalysisGroupSolidInfo
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Name { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public RcFdSolidData.Active ActiveSides { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<int> Faces { get; set; }
        public AnalysisGroupSolidInfo(string name, RcFdSolidData.Active activeSides, IEnumerable<int> faces)
        {
            Name = name;
            ActiveSides = activeSides;
            // A List<int> is stored as the same instance, so later changes by the caller show
            // here; any other sequence is copied, and null stays null.
            Faces = faces as List<int> ?? (faces != null ? new List<int>(faces) : null);
        }
        /// <summary>
        /// E.g. Name g1 and Faces 3, 5 give g1, the ActiveSides name, then 3 5. A blank Name drops
        /// the sides too, leaving " 3 5".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(Name))
            {
                sb.Append(Name + " " + ActiveSides.ToString());
            }
            if (Faces != null)
            {
                foreach (int f in Faces)
                {
                    sb.Append(" " + f.ToString());
                }
            }
            return sb.ToString();
        }
    }
}
