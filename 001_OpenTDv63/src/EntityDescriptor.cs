/*
 * Pairs a raw type string with a Connection, and both fields are serialized together.
 */
using System.Runtime.Serialization;


namespace OpenTDv63 {
    [DataContract]
    public struct EntityDescriptor {
        [DataMember]
        public string RawType;

        [DataMember]
        public Connection Connection;

        // internal use only
        public EntityDescriptor(string rawType, Connection connection) {
            RawType = rawType;
            Connection = connection;
        }

        // internal use only
        public EntityDescriptor(string rawType, string handle)
            : this(rawType, new Connection(handle)) {
        }
        
        /// <summary>
        /// Formats as RawType followed by "::" and the Connection's own ToString text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}::{1}", RawType, Connection);
        }
    }
}
