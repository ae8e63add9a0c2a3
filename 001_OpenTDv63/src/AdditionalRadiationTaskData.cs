/*
 * Carries the settings for an additional radiation calculation as a serializable data contract:
 * ray counts, an energy cutoff fraction, integer switches for solar, planet, albedo and
 * diffuse-sky sources, and lists that pick nodes and positions. Four of the numeric settings
 * (RaysPerNode, EnergyCutoffFraction, DhError, DhRaysError) each have a paired ExpressionData
 * property. The class holds values and has no behavior beyond its constructor defaults. Its
 * ITdDerived members return fixed constants: version 5, a source path, and a null class name.
 */
namespace OpenTDv63
{
    using OpenTDv63.Dimension;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class AdditionalRadiationTaskData : ITdDerived
    {
        /// <summary>
        /// Gives a new object usable defaults, so it serializes with no null members: RaysPerNode
        /// and DhRaysError are both 5000, the cutoff fraction is 0.1, the solar, planet and albedo
        /// switches are 1, and the three diffuse-sky switches are 0.
        /// </summary>
        public AdditionalRadiationTaskData()
        {
            this.RaysPerNodeExp = new ExpressionData();
            this.EnergyCutoffFractionExp = new ExpressionData();
            this.DhErrorExp = new ExpressionData();
            this.DhRaysErrorExp = new ExpressionData();
            this.RaysPerNode = (ulong)5000;
            this.EnergyCutoffFraction = 0.1;
            this.CalcSolar = 1;
            this.CalcPlanet = 1;
            this.CalcAlbedo = 1;
            this.CalcDiffuseSkySolar = 0;
            this.CalcDiffuseSkyIR = 0;
            this.CalcDiffuseSkyAlbedo = 0;
            this.DhError = (double)0;
            this.DhRaysError = (ulong)5000;
            this.CalcNodesType = 0;
            // Both lists start empty rather than null, so callers can add node names or positions
            // without a null check.
            this.CalcNodes = new List<System.String>();
            this.CalcPosType = 0;
            this.CalcPos = new List<System.Int32>();
        }

        /// <summary>
        /// Explicit interface member, so it is reached only through an ITdDerived reference, and it
        /// returns 5 whatever the object holds.
        /// </summary>
        double ITdDerived.TdVersion
        {
            get
            {
                return 5d;
            }
        }

        string ITdDerived.TdSourcePathname
        {
            get
            {
                return "src\\MainUI\\AddAnalProp.cpp";
            }
        }

        string ITdDerived.TdClassName
        {
            get
            {
                return null;
            }
        }

        [DataMember]
        public ulong RaysPerNode { get; set; }
        [DataMember]
        public double EnergyCutoffFraction { get; set; }
        [DataMember]
        public int CalcSolar { get; set; }
        [DataMember]
        public int CalcPlanet { get; set; }
        [DataMember]
        public int CalcAlbedo { get; set; }
        [DataMember]
        public int CalcDiffuseSkySolar { get; set; }
        [DataMember]
        public int CalcDiffuseSkyIR { get; set; }
        [DataMember]
        public int CalcDiffuseSkyAlbedo { get; set; }
        [DataMember]
        public double DhError { get; set; }
        [DataMember]
        public ulong DhRaysError { get; set; }
        [DataMember]
        public int CalcNodesType { get; set; }
        [DataMember]
        public List<System.String> CalcNodes { get; set; }
        [DataMember]
        public int CalcPosType { get; set; }
        [DataMember]
        public List<System.Int32> CalcPos { get; set; }
        [DataMember]
        public ExpressionData RaysPerNodeExp { get; set; }
        [DataMember]
        public ExpressionData EnergyCutoffFractionExp { get; set; }
        [DataMember]
        public ExpressionData DhErrorExp { get; set; }
        [DataMember]
        public ExpressionData DhRaysErrorExp { get; set; }
    }
}
