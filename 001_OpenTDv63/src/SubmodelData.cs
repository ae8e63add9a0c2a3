/*
 * Wraps a submodel name, defaults it to MAIN, and converts implicitly to and from string. Update,
 * UpdateFromTD and CreateIn throw here, and Submodel overrides CreateIn. Renames go through
 * ModifyName and ProxyRename, and ProxyRename checks the proxy's status.
 */
using System.Linq;
using System.Runtime.Serialization;
using CRlog4net;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    [DataContract]
    public class SubmodelData : UniqueNameObject
    {
        public override void Update()
        {
            throw new OpenTDException("Method not implemented.");
        }
        public override void UpdateFromTD()
        {
            throw new OpenTDException("Method not implemented.");
        }
        public override void CreateIn(ThermalDesktop td)
        {
            throw new OpenTDException("Method not implemented.");
        }
        public SubmodelData() : this("MAIN") { }

        public SubmodelData(string name)
        {
            // Writes _n directly, without calling ModifyName.
            _n = name;
        }

        public static implicit operator SubmodelData(string submodelName)
        {
            return new SubmodelData(submodelName);
        }

        public static implicit operator string(SubmodelData s)
        {
            // A null SubmodelData throws NullReferenceException here, because ToString is called
            // on it.
            return s.ToString();
        }


        public override string ToString()
        {
            return this.Name;
        }

        protected override string ModifyName(string name)
        {
            // Passes the name through SubmodelNameData and returns the result as a string, which
            // needs that type's conversion to string.
            return new SubmodelNameData(name);
        }

        protected override void ProxyRename(string from, string to)
        {
            ThermalDesktop.CheckStatus(TdProxy.RenameSubmodel(from, to));
        }      

    }
}
