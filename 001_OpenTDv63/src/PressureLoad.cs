using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    /// <summary>
    /// Represents Pressure Convection Loads (aka as PRESSLOAD loads).
    /// </summary>
    /// <threadsafety instance="true"/>
    [DataContract]
    public class PressureLoad : TdDbEntityData, ITdDerived
    {
        /// <summary>
        /// Initializes a new instance of the PressureLoad class.
        /// </summary>
        public PressureLoad()
        {
            // Defaults: a CONSTANT 0 pressure on submodel MAIN with no connections. Enabled = 0
            // means the load starts out disabled.
            AppliedTo = new List<Connection>();
            Comment = string.Empty;
            Submodel = "MAIN";
            FileName = string.Empty;
            Type = PressureTypes.CONSTANT;
            Value = 0.0;
            ValueExp = new ExpressionData();
            TimeArray = new DimensionalList<Time>();
            ValueArray = new DimensionalList<Pressure>();
            Enabled = 0;
            EnabledExp = new ExpressionData();
        }

        /// <summary>
        /// Sets the current value to Thermal Desktop.
        /// </summary>
        public override void Update()
        {
            // Values returned by Thermal Desktop overwrite this instance's properties.
            ObjectMapper.CopyProperties(TdProxy.SetPressureLoad(this), this);
        }

        /// <summary>
        /// Gets the value from Thermal Desktop.
        /// </summary>
        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties( TdProxy.GetPressureLoad( Handle, false ), this );
        }

        /// <summary>
        /// Creates the value in the given instance of <see cref="ThermalDesktop">ThermalDesktop</see>.
        /// </summary>
        /// <param name="td">The ThermalDesktop instance in which to create the value.</param>
        public override void CreateIn(ThermalDesktop td)
        {
            // AppliedTo has to be filled in before CreateIn, because the connections are passed at
            // creation time rather than by the later Update.
            PressureLoad pressureLoad = td.CreatePressureLoad(AppliedTo);
            Handle = pressureLoad.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        /// <summary>
        /// The PressureLoad ITdDerived.TdVersion
        /// </summary>
        double ITdDerived.TdVersion { get { return -1; } }

        /// <summary>
        /// The PressureLoad ITdDerived.TdSourcePathname
        /// </summary>
        string ITdDerived.TdSourcePathname { get { return @"src\ConCAD\RcPressureAttributes.cpp"; } }

        /// <value>
        /// Convection object types that this PressureLoad is applied to.
        /// </value>
        /// <example>
        /// For example:
        /// <code>
        ///  pressureLoad.AppliedTo.Add( new Connection( "Node1", "Node2", Connection.ObjectType.RcNode ) );
        /// </code>
        /// </example>
        [DataMember]
        public List<Connection> AppliedTo { get; set; }

        /// <value>
        /// Comment
        /// </value>
        [DataMember]
        public string Comment { get; set; }

        /// <value>
        /// Which submodel this load should be applied to.
        /// </value>
        [DataMember]
        public string Submodel { get; set; }

        /// <value>
        /// The name of the file containing the Zei string, if this load type is FILE.
        /// </value>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Represents the load type.
        /// </summary>
        public enum PressureTypes
        {
            /// <value>
            /// Uses constant (non-time dependent) value.
            /// </value>
            CONSTANT,
            /// <value>
            /// Uses time-dependent values from TimeArray and ValueArray.
            /// </value>
            TIME,
            /// <value>
            /// Uses values from the file named by FileName.
            /// </value>
            FILE
        };
        /// <value>
        /// Represents the load type.
        /// </value>
        [DataMember]
        public PressureTypes Type { get; set; }

        /// <value>
        /// Constant value.
        /// </value>
        [DataMember]
        public Dimensional<Pressure> Value { get; set; }

        /// <value>
        /// Constant value expression.
        /// </value>
        [DataMember]
        public ExpressionData ValueExp { get; set; }

        /// <value>
        /// Value defining "time" values for TIME-type load.
        /// </value>
        [DataMember]
        public DimensionalList<Time> TimeArray { get; set; }

        /// <value>
        /// Value defining load values for TIME-type load.
        /// </value>
        [DataMember]
        public DimensionalList<Pressure> ValueArray { get; set; }

        /// <value>
        /// Non-zero if load is enabled (applied); 0 if load is disabled (not applied).
        /// </value>
        [DataMember]
        public int Enabled { get; set; }

        /// <value>
        /// Non-zero if load is enabled (applied); 0 if load is disabled (not applied) expression.
        /// </value>
        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        /// <summary>
        /// Serves as a PressureLoad override.
        /// </summary>
        /// <returns>A brief text representation of the PressureLoad type and handle.</returns>
        public override string ToString()
        {
            // Builds TypeName.Submodel::Handle "Comment", leaving out empty parts. For example,
            // Submodel MAIN with handle 2F and no type name or comment gives MAIN::2F; with no
            // submodel it gives "?".
            string name   = !String.IsNullOrWhiteSpace(TypeName) ? (TypeName + '.') : string.Empty;
            string smname = !String.IsNullOrWhiteSpace(Submodel) ?  Submodel : "?";
            string handle = !String.IsNullOrWhiteSpace(Handle) ? ("::" + Handle) : string.Empty;
            string comment = !String.IsNullOrWhiteSpace(Comment) ? (" \"" + Comment + '"') : string.Empty;
            return string.Format("{0}{1}{2}{3}", name, smname, handle, comment);
        }
    }
}
