/*
 * Gives an object a name that always passes through ModifyName when it is set. Rename asks the
 * proxy first and then stores the name locally.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    public abstract class UniqueNameObject : OpenTDObject
    {
        /// <summary>
        /// This is the serialized name, so deserialized names also go through ModifyName.
        /// </summary>
        [DataMember]
        public string _n
        {
            get { return __n; }
            set { __n = ModifyName(value); }
        }
        string __n;
        
        public string Name { get { return _n; } }

        /// <summary>
        /// The proxy gets the modified name first. If that call throws, the local name stays
        /// unchanged. The setter then applies ModifyName to the local copy as well.
        /// </summary>
        public virtual void Rename(string to)
        {
            ProxyRename(_n, ModifyName(to));
            _n = to;
        }

        public override string ToString()
        {
            return Name;
        }

        protected virtual string ModifyName(string name) { return name; }

        protected abstract void ProxyRename(string from, string to);
    }
}
