/*
 * Base wrapper for a drawing object known by a Handle string and a TypeName, whose identity is the
 * handle alone. Equality, the == operators and the hash read only Handle, and a DbObject also
 * equals a string holding the same handle. Update, UpdateFromTD and CreateIn throw here, so only
 * derived types can sync with Thermal Desktop.
 */
using System;
using System.Runtime.Serialization;
using OpenTDv63.FloCAD;
using OpenTDv63.RadCAD;

namespace OpenTDv63
{
    [DataContract]
	public class DbObject : OpenTDObject
	{
		public DbObject()
		{
			Handle = string.Empty;
			TypeName = string.Empty;
		}

		/// <summary>
		/// Copies base data first, then the two fields of this class.
		/// </summary>
		public void SetFrom(DbObject x)
		{
			base.SetFrom(x);
			Handle = x.Handle;
			TypeName = x.TypeName;
		}

		public DbObject(string _Handle)
			: this()
		{ 
			Handle = _Handle; 
		}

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

        [DataMember]
        public string Handle { get; set; }
        [DataMember]
        public string TypeName { get; set; }

		/// <summary>
		/// TypeName is ignored, so two objects with the same handle but different type names
		/// compare equal.
		/// </summary>
		public override bool Equals(Object obj)
		{
			DbObject DbObjectInstance = obj as DbObject;

			if (DbObjectInstance == null)
			{
				string HandleInstance = obj as String;
				if (HandleInstance == null)
					return false;
				else
					return Handle == HandleInstance;
			}

			return Handle == DbObjectInstance.Handle;
		}

		// Overload == operator
		public static bool operator ==(DbObject first, DbObject second)
		{
			// If both are null, or both are same instance, return true.
			if (ReferenceEquals(first, second))
			{
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)first == null) || ((object)second == null))
			{
				return false;
			}

			// Return true if the fields match:
			return first.Equals(second);
		}

		// Overload != operator
		public static bool operator !=(DbObject first, DbObject second)
		{
			return !(first == second);
		}

		public override int GetHashCode()
		{
			int hash = 17;
			int prime = 29;
			// Equal handles give equal hashes, as Equals requires: 17 times 29 is 493, which is
			// XORed with the hash of the handle.
			return hash*prime^ Handle.GetHashCode();
		}

	}
}
