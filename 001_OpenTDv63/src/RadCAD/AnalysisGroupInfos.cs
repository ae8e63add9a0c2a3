/*
 * Holds serializable descriptions of how a named entity takes part in an analysis group. One class
 * records which sides of a surface are active, and the other records the volumetric participation
 * of the top and bottom sides. Both classes are marked for data-contract serialization, so only
 * their DataMember properties are persisted. Their ToString methods return the name and enum
 * values separated by spaces, or an empty string when the name is blank.
 */
using OpenTDv63.Utility;
using System.Runtime.Serialization;
using System.Text;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class AnalysisGroupSurfaceInfo
    {
        /// <summary>
        /// Neither argument is checked, so a null or blank name is accepted and only affects
        /// ToString.
        /// </summary>
        public AnalysisGroupSurfaceInfo(string name, RcEntityData.Active activeSides)
        {
            Name = name;
            ActiveSides = activeSides;
        }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public RcEntityData.Active ActiveSides { get; set; }

        public override string ToString()
        {
            StringBuilder profile = new StringBuilder();
            // A null, empty or whitespace-only Name returns an empty string, even though
            // ActiveSides is still set.
            if (!string.IsNullOrWhiteSpace(Name))
            {
                profile.Append(Name + " " + ActiveSides.ToString());
            }
            return profile.ToString();
        }
    }

    [DataContract]
    public class AnalysisGroupVolumetricInfo
    {
        public AnalysisGroupVolumetricInfo(string name, RcEntityData.VolumetricParticipation volTop, RcEntityData.VolumetricParticipation volBot)
        {
            Name = name;
            TopSideVolumetricParticipation = volTop;
            BotSideVolumetricParticipation = volBot;
        }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public RcEntityData.VolumetricParticipation TopSideVolumetricParticipation { get; set; }
        [DataMember]
        public RcEntityData.VolumetricParticipation BotSideVolumetricParticipation { get; set; }

        public override string ToString()
        {
            StringBuilder profile = new StringBuilder();
            // A blank Name yields an empty string; otherwise the result is the name followed by
            // the top-side value and then the bottom-side value.
            if (!string.IsNullOrWhiteSpace(Name))
            {
                profile.Append(Name + " " + TopSideVolumetricParticipation.ToString() + " " + BotSideVolumetricParticipation.ToString());
            }
            return profile.ToString();
        }
    }
}
