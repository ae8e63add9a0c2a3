using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    /// <summary>
    /// Refers to one port (Marker) of a database object (Handle). A Marker of -999 turns Handle
    /// into a domain name.
    /// </summary>
    [DataContract]
	public class Connection
	{
		/// <summary>
		/// Used as a suppslied node for an component where the component really is not supplied
		/// </summary>
		public static readonly Connection Empty = new Connection("");

		/// <summary>
		/// Object represented by this connection
		/// </summary>
        [DataMember]
        public String Handle { get; set; }

		/// <summary>
		/// Which port of the object this connection represents
		/// </summary>
        [DataMember]
        public int Marker { get; set; }

		public Connection(string _Handle, int _Marker)
		{
			Handle = _Handle;
			Marker = _Marker;
		}

		/// <summary>
		/// Connections created without an explicit marker default to port 1.
		/// </summary>
		public Connection() : this(String.Empty, 1) { }
		public Connection(string _Handle) : this(_Handle, 1) { }
		public Connection(DbObject x) : this(x.Handle) { }
		public Connection(DbObject x, int _Marker) : this(x.Handle, _Marker) { }

		/// <summary>
		/// Does this connection represent no supplied entity
		/// </summary>
		/// <returns>true if the handle is null or empty</returns>
		public bool IsEmpty()
		{
			return String.IsNullOrEmpty(Handle);
		}

		/// <summary>
		/// Is this connection representing a domain name?
		/// Only applies to FloCAD
		/// </summary>
		public bool IsDomainName()
		{
			// -999 is the only marker that means the Handle holds a domain name.
			if(Marker != -999)
				return false;
			return true;
		}

		/// <summary>
		/// Set up this connection to be a domain name
		/// Sets the marker and handle appropriately
		/// </summary>
		/// <param name="domainName">Domain name for this connection</param>
		public void SetDomainName(string domainName)
		{
			// Overwrites any handle and marker already set, so the connection no longer refers to
			// an object port.
			Marker = -999;
			Handle = domainName;
		}

		/// <summary>
		/// Obtain the domain name if this is a domain name connection
		/// </summary>
		/// <returns>nothing, or the domain name if this is a domain name connection</returns>
		public string GetDomainName()
		{
			// Returns an empty string rather than null for ordinary connections.
			if(!IsDomainName())
				return "";
			return Handle;
		}

		/// <summary>
		/// Convenience override to make strings implicitly castable to Connections
		/// </summary>
		/// <returns>nothing, but implicit conversion from string to Connection</returns>
		public static implicit operator Connection(string handle)
		{
			return new Connection(handle);
		}

		/// <summary>
		/// Convenience override to make DbObjects implicitly castable to Connections
		/// </summary>
		/// <returns>nothing, but implicit conversion from DbObject to Connection</returns>
		public static implicit operator Connection(DbObject x)
		{
			return new Connection(x);
		}

		public override string ToString()
		{
			// Formats as "handle:marker", e.g. "1A2:1".
			return string.Format("{0}:{1}", Handle, Marker.ToString());
		}

		/// <summary>
		/// Covert a Connection to a single element List
		/// </summary>
		/// <param name="x">Connection to convert</param>
		/// <returns>nothing, but convert the Connection to a single-element list with just that Connection</returns>
		public static implicit operator List<Connection>(Connection x)
		{
			// Allows a single Connection to be passed wherever a list of connections is expected.
			return new List<Connection> {x};
		}
	}
}
