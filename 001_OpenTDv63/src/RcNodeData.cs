using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Internal.Utility;

namespace OpenTDv63
{
	/// <summary>
	/// .NET representation of the runtime nodal data
	/// </summary>
	[DataContract]
	[KnownType(typeof(Node))]
	public class RcNodeData : TdDbEntityData, ITdDerived
	{
		#region Constructor
		/// <summary>
		/// Defaults for a new node: a diffusion node 1 in submodel MAIN whose capacitance is
		/// entered as a standard-material value.
		/// </summary>
		public RcNodeData()
		{
			this.Origin = new Point3d(0, 0, 0);
			this.MassVolExp = new ExpressionData();
			this.Submodel = "MAIN";
			this.Id = 1;
			this.NodeType = NodeTypes.DIFFUSION;
			this.MassVol = 0;
			// InitialTemp is set while the working units are switched to SI so that 293.15 is
			// stored as kelvin; the restore must follow before anything else reads or writes
			// dimensional values.
			Units.SaveWorkingUnitsAndSetToSI();
			this.InitialTemp = 293.15;
			Units.RestoreWorkingUnits();
			this.InitialTempExp = new ExpressionData();
			// UseMaterial is set before MassVol because the MassVol setter picks its conversion
			// from UseMaterial, and any value other than 0 or 1 would throw.
			this.UseMaterial = 0;
			this.ThermoMaterial = "DEFAULT";
			this.Comment = string.Empty;
			this.UserOverride = false;
			this.IsInSubNetwork = false;
			this.UseVersusTime = 0;
			this.TimeArray = new DimensionalList<Time>();
			this.ValueArray = new DimensionalList<Temp>();
			this.InputVolumeOrMassForUseMaterial = MassVolTypes.VOLUME;
			// A negative tolerance is read as a growth factor, not a distance, so -1 is not an
			// error value.
			this.MergeTolerance = -1;
			this.EnabledExp = new ExpressionData();
			this.SteadyStateBoundaryType = SteadyStateBoundaryTypes.CURRENT_VALUE;
			this.TCode = new NetworkLogicData();

			this.DX = new Vector3d();
			this.AttachedObjectHandles = new List<string>();
			this.AttachedConicsHandles = new List<string>();
			this.AttachedFluidHandles = new List<string>();
			this.AttachedArea = 0;
			this.HalfNode = false;
			this.HasNetworkAttached = false;
			this.HasConicsAttached = false;
			this.HasFluidAttached = false;
			this.HasPipeAttached = false;
			this.ManagedByCompartment = false;
			this.UserDefined = false;
			this.AttachedToCC = false;
			this.AttachedToArea = false;
			this.QuadraticMidSide = false;
			this.CloneParentHandle = string.Empty;
		}
		#endregion

		/// <summary>
		/// Explicit interface members, so these values show only when the object is used as
		/// ITdDerived.
		/// </summary>
		double ITdDerived.TdVersion { get { return 22.0; } }
		string ITdDerived.TdSourcePathname { get { return @"src\ConCAD\RcNode.cpp"; } }

		#region Data Types
		/// <summary>How the node capacity is entered when a user material is used</summary>
		public enum MassVolTypes
		{
			/// <summary>Node capacity is given as volume</summary>
			VOLUME = 0,

			/// <summary>Node capacity is given as mass</summary>
			MASS = 1
		}

		/// <summary>Type of thermal node</summary>
		public enum NodeTypes
		{
			/// <summary>Node with thermal capacitance</summary>
			DIFFUSION = 0,
			/// <summary>Node without thermal capacitance</summary>
			ARITHMETIC = 1,
			/// <summary>Node with a specified temperature</summary>
			BOUNDARY = 2,
            /// <summary>Node is a clone of another node</summary>
            CLONE = 3
		}

		/// <summary>Type of data value used in steady state solutions for boundary nodes</summary>
		public enum SteadyStateBoundaryTypes
		{
			/// <summary>Use the current value of the boundary node driving function</summary>
			CURRENT_VALUE = 0,
			/// <summary>Use a value linearly interpolated in time of the boundary node driving function</summary>
			TIME_INTERPOLATED = 1,
			/// <summary>Use the integral average value of the boundary node driving function</summary>
			TIME_AVERAGE = 2,
			/// <summary>Use the maximum value of the boundary node driving function</summary>
			MAX_VALUE = 3,
			/// <summary>Use the minimum value of the boundary node driving function</summary>
			MIN_VALUE = 4,
			/// <summary>Use the starting value of a boundary node driving function</summary>
			INITIAL_TEMP = 5
		}
		#endregion

		#region DataMembers
		/// <summary>Node XYZ coordinates</summary>
		[DataMember]
		public Point3d Origin { get; set; }

		/// <summary>Expression version of <see cref="MassVol"/></summary>
		[DataMember]
		public ExpressionData MassVolExp { get; set; }

        /// <summary>Submodel the node belongs to</summary>
        [DataMember]
        public SubmodelNameData Submodel { get; set; }

		/// <summary>Node identifying number within submodel</summary>
		[DataMember]
		public int Id { get; set; }

		/// <summary>Is node a boundary or one of the typical nodes</summary>
		[DataMember]
        public NodeTypes NodeType { get; set; }

		/// <summary>Node's thermal capacitance</summary>
		public double MassVol
		{
			// MassVol_SI holds a different quantity depending on UseMaterial and
			// InputVolumeOrMassForUseMaterial: energy per temperature, volume or mass. Changing
			// either selector after setting MassVol reinterprets the stored number without
			// converting it.
			get
			{
				// Values other than 0 and 1 throw rather than default.
				switch (this.UseMaterial)
				{
					case 0: // StdMaterial
						// With a standard material the value is a capacitance, converted from SI
						// to the current working units on every read.
						return Units.ConvertEnergyPerTemperature(Units.SI, MassVol_SI, Units.WorkingUnits);
					case 1: // UserMaterial

						switch (this.InputVolumeOrMassForUseMaterial)
						{
							case MassVolTypes.VOLUME:
								return Units.ConvertVolume(Units.SI, MassVol_SI, Units.WorkingUnits);
							case MassVolTypes.MASS:
								// Mass goes through the generic Convert with the mass unit of each
								// system, since only the mass unit applies here.
								return Units.Convert(Units.SI.mass, MassVol_SI, Units.WorkingUnits.mass);
							default:
								throw new OpenTDException("Unknown value for InputVolumeOrMassForUseMaterial: " +
										InputVolumeOrMassForUseMaterial.ToString());
						}
					default:
						throw new OpenTDException("Unknown value for UseMaterial: " + UseMaterial.ToString());
				}
			}
			// The setter is the exact inverse of the getter, working units to SI, so a value read
			// back after a write matches as long as the working units and both selectors are
			// unchanged.
			set
			{
				switch (this.UseMaterial)
				{
					case 0: // StdMaterial
						this.MassVol_SI = Units.ConvertEnergyPerTemperature(Units.WorkingUnits, value, Units.SI);
						break;
					case 1: // UserMaterial
						switch (this.InputVolumeOrMassForUseMaterial)
						{
							case MassVolTypes.VOLUME:
								this.MassVol_SI = Units.ConvertVolume(Units.WorkingUnits, value, Units.SI);
								break;
							case MassVolTypes.MASS:
								this.MassVol_SI = Units.Convert(Units.WorkingUnits.mass, value, Units.SI.mass);
								break;
							default:
								throw new OpenTDException("Unknown value for InputVolumeOrMassForUseMaterial: " +
										InputVolumeOrMassForUseMaterial.ToString());
						}
						break;
					default:
						throw new OpenTDException("Unknown value for UseMaterial: " + UseMaterial.ToString());
				}
			}
		}
		/// <summary>
		/// Only the SI value is serialized; MassVol itself carries no DataMember, so the exchanged
		/// data never depends on the sender's working units.
		/// </summary>
		[DataMember]
		private double MassVol_SI; // backing field for property MassVol 

		/// <summary>Starting temperature value</summary>
		[DataMember]
		public Dimensional<Temp> InitialTemp { get; set; }

		/// <summary>Expression version of <see cref="InitialTemp"/></summary>
		[DataMember]
		public ExpressionData InitialTempExp { get; set; }

		/// <summary>0=use ThermalMaterial, 1=use UserMat</summary>
		[DataMember]
		public int UseMaterial { get; set; }

		/// <summary>User selected material name</summary>
		[DataMember]
        public string ThermoMaterial { get; set; }

        /// <summary>Comment / description of node</summary>
        [DataMember]
        public string Comment { get; set; }

		/// <summary>Whether this node's mass/temp overrides a conflicting node's value</summary>
		[DataMember]
		public Boolean UserOverride { get; set; }

        /// <summary>Whether the node is part of a subnetwork</summary>
		[DataMember]
		public Boolean IsInSubNetwork { get; set; }

		/// <summary>Use temp/time array?</summary>
		[DataMember]
		public int UseVersusTime { get; set; }

		/// <summary>Time array of values</summary>
		[DataMember]
		public DimensionalList<Time> TimeArray { get; set; }

		/// <summary>Value array of values</summary>
		[DataMember]
		public DimensionalList<Temp> ValueArray { get; set; }

		/// <summary>0=Volume, 1=Mass: Determines
		/// whether a volume value or a mass value is entered</summary>
        [DataMember]
        public MassVolTypes InputVolumeOrMassForUseMaterial { get; set; }

		/// <summary>Distance the node will search for attachables 
		/// positive is absolute while negative is growth factor</summary>
		[DataMember]
		public double MergeTolerance { get; set; }

		/// <summary>Node activation condition</summary>
		[DataMember]
        public ExpressionData EnabledExp { get; set; }

		/// <summary>How to treat boundary nodes during SteadyState solutions
		/// (transient solutions still consider Temporal changes)</summary>
        [DataMember]
        public SteadyStateBoundaryTypes SteadyStateBoundaryType { get; set; }

		/// <summary>Node's associated logic</summary>
        [DataMember]
        public NetworkLogicData TCode { get; set; }

		/// <summary>Offset to feature the node is attached to</summary>
		[DataMember]
        public Vector3d DX { get; set; }

		/// <summary>Attached geometry's handles</summary>
		[DataMember]
        public List<string> AttachedObjectHandles { get; set; }

		/// <summary>Attached conics' handles</summary>
		[DataMember]
        public List<string> AttachedConicsHandles { get; set; }

		/// <summary>Attached fluid's handles</summary>
		[DataMember]
        public List<string> AttachedFluidHandles { get; set; }

		/// <summary>Area attached to the node</summary>
		[DataMember]
        public Dimensional<Area> AttachedArea { get; set; }

		/// <summary>Whether the node is a half node</summary>
		[DataMember]
        public Boolean HalfNode { get; set; }

		/// <summary>Does the node have a network attached</summary>
		[DataMember]
        public Boolean HasNetworkAttached { get; set; }

        /// <summary>Does the node have a conic attached</summary>
		[DataMember]
        public Boolean HasConicsAttached { get; set; }

		/// <summary>Does the node have a fluid attached</summary>
		[DataMember]
        public Boolean HasFluidAttached { get; set; }

		/// <summary>Does the node have a pipe attached</summary>
		[DataMember]
        public Boolean HasPipeAttached { get; set; }

		/// <summary>Was the node placed by a compartment</summary>
		[DataMember]
        public Boolean ManagedByCompartment { get; set; }

		/// <summary>Whether the node is user defined or is system defined</summary>
		[DataMember]
         public Boolean UserDefined { get; set; }

		/// <summary>Is this node attached to a compartment cell</summary>
		[DataMember]
        public Boolean AttachedToCC { get; set; }

		/// <summary>Is this node attached to a CAD area</summary>
		[DataMember]
        public Boolean AttachedToArea { get; set; }

		/// <summary>Whether the node is on the side of a quadratic element</summary>
		[DataMember]
        public Boolean QuadraticMidSide { get; set; }

		/// <summary>The handle of the node this node is cloned from; for NodeType == <see cref="RcNodeData.NodeTypes.CLONE"/></summary>
		[DataMember]
        public string CloneParentHandle { get; set; }
		#endregion

		/// <summary>
		/// Clone nodes are shown by handle and parent handle when a parent is known; other nodes
		/// use the submodel, id and comment form.
		/// </summary>
		public override string ToString()
		{
			if (NodeType == RcNodeData.NodeTypes.CLONE)
			{
				string className;
				// A type name that is blank or only whitespace falls back to "RcNode"; a real type
				// name gets a trailing period before "::".
				if (TypeName != null && TypeName.Trim() != string.Empty)
					className = TypeName + ".";
				else
					className = "RcNode";
				// Only an exact empty string counts as no parent here; a null CloneParentHandle
				// takes the first branch.
				if (CloneParentHandle != string.Empty)
					return className + "::" + Handle + " (Clone of " + CloneParentHandle + ")";
				else
					return (this.ToString(Submodel, Id, Comment) + " (Clone)");
			}
			else
				return ToString(Submodel, Id, Comment);
		}

		/// <summary>
		/// <see cref="OpenTDException"/> will be thrown if values in 
		/// <see cref="TimeArray"/>
		/// <see cref="ValueArray"/> are not
		/// equal in size.
		/// </summary>
		/// <seealso cref="DataChecker.CheckDoubletArrays"/>
		public void CheckData()
		{
			// Time and value arrays are paired entry for entry, so differing counts throw
			// OpenTDException.
			DataChecker.CheckDoubletArrays<Dimensional<Time>, Dimensional<Temp>>(TimeArray, ValueArray, "TimeArray", "ValueArray");
		}
    }
}
