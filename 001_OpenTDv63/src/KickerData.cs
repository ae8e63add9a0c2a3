/*
 * Holds kick settings as a serializable data contract: a numeric kick value and its expression
 * form, lists of submodel and domain names, a name, and integer selector flags. It reports version
 * 2 through ITdDerived. The constructor gives every member a non-null default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    public class KickerData : ITdDerived
    {
        public KickerData()
        {
            this.KickSubmodels = new List<string>();
            // KickValue defaults to 1.0, and KickValueExp to a new ExpressionData whose Value is
            // empty. They are separate members, and this class does not link them.
            this.KickValue = 1.0;
            this.KickValueExp = new ExpressionData();
            this.IndividuallyOrAll = 0;
            this.Name = String.Empty;
            this.KickDomains = new List<string>();
            this.SubmodelsOrDomains = 0;
            this.KickBoundaryNodes = 0;
        }

#region ITdDerived

        double ITdDerived.TdVersion { get { return 2; } }
        String ITdDerived.TdSourcePathname { get { return "src\\CaseSet\\CaseSetKicker.cpp"; } }
        String ITdDerived.TdClassName { get { return null; } }

#endregion

        [DataMember()]
        public List<string> KickSubmodels { get; set; }
        [DataMember()]
        public double KickValue { get; set; }
        [DataMember()]
        public ExpressionData KickValueExp { get; set; }
        [DataMember()]
        public int IndividuallyOrAll { get; set; }
        [DataMember()]
        public string Name { get; set; }
        [DataMember()]
        public List<string> KickDomains { get; set; }
        [DataMember()]
        public int SubmodelsOrDomains { get; set; }
        [DataMember()]
        public int KickBoundaryNodes { get; set; }
    }
}
