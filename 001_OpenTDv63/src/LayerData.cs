using System.Runtime.Serialization;

namespace OpenTDv63
{
	/// <summary>
	/// Represents TD Properties common to TD Layer entries
	/// </summary>
	/// <remarks>
	/// - Process outside the scope of the data model are defined here, and TD specific data is defined in the derived Layer
	/// </remarks>
	[DataContract]
    [KnownType(typeof(Layer))]
	public class LayerData : OpenTDObject
	{
		/// <summary>
		/// The default layer is named "0".
		/// </summary>
		public LayerData()
			:
				this("0") { }

		public LayerData(string name)
		{
			// The handle stays empty until the layer exists in TD.
			Handle = string.Empty; // This will be set by TD upon creation
			Name = name;
			// New layers start with color index 8 and with every flag cleared.
			ColorIndex = 8;
			Locked = false;
			Off = false;
			Frozen = false;
			Current = false;
		}

		/// <summary>
		/// This should get defined in the Layer class, but if this is called,
		/// throw an exception since it wasn't properly redefined
		/// </summary>
		public override void Update()
		{
			// Only Layer talks to TD; plain LayerData is a data carrier, so these overrides throw.
			throw new OpenTDException("Method not implemented.");
		}

		/// <summary>
		/// This should get defined in the Layer class, but if this is called,
		/// throw an exception since it wasn't properly redefined
		/// </summary>
		public override void UpdateFromTD()
		{
			throw new OpenTDException("Method not implemented.");
		}

		/// <summary>
		/// This should get defined in the Layer class, but if this is called,
		/// throw an exception since it wasn't properly redefined
		/// </summary>
		public override void CreateIn(ThermalDesktop td)
		{
			throw new OpenTDException("Method not implemented.");
		}

		/// <summary>
		/// Handle of the layer as given by TD.  Not generally something user-defined
		/// </summary>
        [DataMember]
        public string Handle { get; set; }
		/// <summary>
		/// Name of the layer
		/// </summary>
        [DataMember]
        public string Name { get; set; }
		/// <summary>
		/// Color of the layer
		/// </summary>
        [DataMember]
        public int ColorIndex { get; set; }
		/// <summary>
		/// Boolean whether or not geometries in the layer can be modified
		/// </summary>
        [DataMember]
        public bool Locked { get; set; }
		/// <summary>
		/// Boolean whether or not geometries in the layer are shown
		/// </summary>
        [DataMember]
        public bool Off { get; set; }
		/// <summary>
		/// Boolean whether or not the layer is frozen
		/// </summary>
        [DataMember]
        public bool Frozen { get; set; }
		/// <summary>
		/// Boolean whether or not this is the current layer (ie. newly created objects are placed in this layer)
		/// </summary>
        [DataMember]
        public bool Current { get; set; }

		/// <summary>
		/// Convert a string to a LayerData type using the string as the layer name
		/// </summary>
		/// <param name="name">name of the layer to be converted</param>
		/// <returns>LayerData instance whose name is the input string</returns>
		public static implicit operator LayerData(string name)
		{
			// Gives only a name; the handle stays empty and the defaults apply.
			return new LayerData(name);
		}

		/// <summary>
		/// Convert a LayerData to a string
		/// </summary>
		public static implicit operator string(LayerData x)
		{
			// Returns the layer name, through ToString.
			return x.ToString();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
