/*
 * TdDbEntityData adds a layer and a color index to DbObject and formats entities as readable
 * labels. Derived data classes pass their submodel, id and comment to the protected ToString
 * overloads. Blank parts are filled with "?" or left out.
 */
using System;
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63
{
    [DataContract]
    public class TdDbEntityData : DbObject, ITdDerived
    {
        public TdDbEntityData()
        {
            Layer = "0";
            ColorIndex = 256;
        }

        public void SetFrom(TdDbEntityData x)
        {
            base.SetFrom(x);
            Layer = x.Layer;
            ColorIndex = x.ColorIndex;
        }
        
        public TdDbEntityData(string _Handle)
            : this()
        {
            Handle = _Handle;
        }

        double ITdDerived.TdVersion { get { return 1.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Gui\TdDbEntity.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }
        
        [DataMember]
        public string Layer { get; set; }
        [DataMember]
        public int ColorIndex { get; set; }

        

        #region String printing

        protected string ToString(string Submodel, string Id, string Comment) {
            
            string className = !string.IsNullOrWhiteSpace(TypeName) ? TypeName + "." : string.Empty;
            string submodel = !string.IsNullOrWhiteSpace(Submodel) ? Submodel : "?";
            string id = !string.IsNullOrWhiteSpace(Id) ? Id : "?";
            string handle =  !string.IsNullOrWhiteSpace(Handle) ? "::" + Handle : string.Empty;
            string comment = !string.IsNullOrWhiteSpace(Comment) ? " \"" + Comment + "\"" : string.Empty;
            
            return string.Format("{0}{1}.{2}{3}{4}", className, submodel, id, handle, comment);
        }

        protected string ToString(string Submodel, int Id, string Comment)
        {
            return ToString(Submodel, Id.ToString(), Comment);
        }


        public override string ToString()
        {
            return ToString(string.Empty, string.Empty, string.Empty);
        }
#endregion
    }
}
