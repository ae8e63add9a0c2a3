/*
 * Names an item by submodel and numeric id, defaulting to MAIN and 1. It prints as submodel.id,
 * for example MAIN.1. The submodel string is converted to SubmodelNameData on assignment.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    public class NameData
    {
        public NameData()
            : this("MAIN", 1)
        { }

        public NameData(string submodel, int id)
        {
            this.Submodel = submodel;
            this.Id = id;
        }

        [DataMember()]
        public SubmodelNameData Submodel { get; set; }

        [DataMember()]
        public int Id { get; set; }

        public override string ToString()
        {
            return String.Format("{0}.{1}", Submodel, Id);
        }
    }
}
