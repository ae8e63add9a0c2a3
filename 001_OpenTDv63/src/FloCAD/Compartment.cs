/*
 * Represents a compartment entity and moves its data to and from the model through the TdProxy it
 * is bound to. CreateIn gathers each bay's volume and surface connections and creates the entity.
 * It then adopts the returned handle and proxy and calls Update, which sends the whole object and
 * copies the returned state back. UpdateFromTD pulls the current state by Handle. Both Update and
 * UpdateFromTD need the handle and proxy to be set first.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using OpenTDv63.Utility;
using System.Text;

namespace OpenTDv63.FloCAD
{
    [DataContract]
    public class Compartment : TdDbEntityData, ITdDerived
    {
        public Compartment()
            : base()
        {
            Comment = string.Empty;
            Bays = new List<Bay>();
            Ties = new List<CompartmentTie>();
            ShowIds = false;
            CompartmentId = 0;
            Enabled = 0;
            EnabledExp = new ExpressionData();
            PackingFactor = 0.0;
            PackingFactorExp = new ExpressionData();
            ShowLV = 0;
            ShowLVExp = new ExpressionData();
            ShowSelectionRing = 0;
            ShowSelectionRingExp = new ExpressionData();
            TwinLump = 0;
            LiquidColor = 0;
        }

        /// <summary>
        /// The object returned by SetCompartment is copied back onto this one, so afterwards the
        /// local properties reflect what the model holds.
        /// </summary>
        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetCompartment(this), this);
        }

        public override void UpdateFromTD()
        {
            Compartment cpt1 = TdProxy.GetCompartment(Handle, false);
            ObjectMapper.CopyProperties(cpt1, this);
        }

        /// <summary>
        /// Builds two parallel lists in which index i holds Bays[i].Volumes and Bays[i].Surfaces;
        /// with no bays, both lists are empty. SubtractedVolumes and Ties are not passed here and
        /// reach the model through the Update that follows.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            List<List<Connection>> volumes = new List<List<Connection>>();
            List<List<Connection>> surfaces = new List<List<Connection>>();
            foreach (Bay b in Bays)
            {
                volumes.Add(b.Volumes);
                surfaces.Add(b.Surfaces);
            }
            Compartment cpt1 = td.CreateCompartment(volumes, surfaces);
            // Handle and proxy are set before Update because Update talks to the model through
            // TdProxy and identifies the entity by its Handle.
            Handle = cpt1.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        double ITdDerived.TdVersion { get { return 10; } }
        string ITdDerived.TdSourcePathname { get { return "src\\FloCAD\\RcCompartment.cpp"; } }

        // Properties/Fields:
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public List<Bay> Bays { get; set; }
        [DataMember]
        public List<CompartmentTie> Ties { get; set; }
        [DataMember]
        public bool ShowIds { get; set; }
        [DataMember]
        public int CompartmentId { get; set; }
        [DataMember]
        public int Enabled { get; set; }
        [DataMember]
        public ExpressionData EnabledExp { get; set; }
        [DataMember]
        public double PackingFactor { get; set; }
        [DataMember]
        public ExpressionData PackingFactorExp { get; set; }
        [DataMember]
        public int ShowLV { get; set; }
        [DataMember]
        public ExpressionData ShowLVExp { get; set; }
        [DataMember]
        public int ShowSelectionRing { get; set; }
        [DataMember]
        public ExpressionData ShowSelectionRingExp { get; set; }
        [DataMember]
        public int TwinLump { get; set; }
        [DataMember]
        public int LiquidColor { get; set; }
        public string LumpHandle { get { return _LumpHandle; } }

        [DataMember]
        public string _LumpHandle  { get; set; }

        /// <summary>
        /// Example: CompartmentId 3, Comment "tank" and Handle "2F" give "Compartment.3-tank::2F".
        /// A null, empty or whitespace Comment or Handle drops its part, so with neither set the
        /// result is just "Compartment.3".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Compartment.");
            sb.Append(CompartmentId);
            if (!string.IsNullOrWhiteSpace(Comment))
            {
                sb.Append("-");
                sb.Append(Comment);
            }
            if (!string.IsNullOrWhiteSpace(Handle))
            {
                sb.Append("::");
                sb.Append(Handle);
            }
            return sb.ToString();
        }
    }
}
