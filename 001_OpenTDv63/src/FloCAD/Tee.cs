/*
 * A tee port that joins several attached objects and carries its own values and expressions for
 * Rd, Damp, Mrun and Mbranch. CreateIn creates the tee from the handle of every attached object,
 * placed either by Origin or by a branch path. It then adopts the new handle and proxy and calls
 * Update, which sends the object and copies the returned state back.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    [DataContract]
    public class Tee : Port, ITdDerived
    {
        public Tee()
            : base()
        {
            BranchPath = new Connection();
            TeeLump = new Connection();
            Rd = 0.0;
            RdExp = new ExpressionData();
            Damp = 0.0;
            DampExp = new ExpressionData();
            Mrun = 0;
            MrunExp = new ExpressionData();
            Mbranch = 0;
            MbranchExp = new ExpressionData();
        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetTee(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Collects the handles of all attached objects in their list order; an empty
            // AttachedObjects gives an empty handle list.
            List<string> handles = new List<string>();
            foreach (Connection con in AttachedObjects)
            {
                handles.Add(con.Handle);
            }
            Tee tee1;
            // An empty BranchPath, which is the constructor default, creates the tee at Origin.
            // Otherwise the branch path's handle is passed instead of Origin. TeeLump is not used
            // during creation.
            if (BranchPath.IsEmpty())
            {
                tee1 = td.CreateTee(handles, Origin);
            }
            else
            {
                tee1 = td.CreateTee(handles, BranchPath.Handle);
            }
            Handle = tee1.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        double ITdDerived.TdVersion { get { return 3; } }
        string ITdDerived.TdSourcePathname { get { return "src\\FloCAD\\RcTee.cpp"; } }

        // Properties/Fields:
        [DataMember]
        public Connection BranchPath { get; set; }
        [DataMember]
        public Connection TeeLump { get; set; }
        [DataMember]
        public double Rd { get; set; }
        [DataMember]
        public ExpressionData RdExp { get; set; }
        [DataMember]
        public double Damp { get; set; }
        [DataMember]
        public ExpressionData DampExp { get; set; }
        [DataMember]
        public int Mrun { get; set; }
        [DataMember]
        public ExpressionData MrunExp { get; set; }
        [DataMember]
        public int Mbranch { get; set; }
        [DataMember]
        public ExpressionData MbranchExp { get; set; }
    }
}
