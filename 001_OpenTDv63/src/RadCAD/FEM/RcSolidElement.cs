using System;
using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This is an abstract data structure for solid elements. It inherits from TdDbEntityData.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class RcSolidElement : TdDbEntityData, ITdDerived
    {
        #region ITdDerived implementation
        double ITdDerived.TdVersion
        {
            get
            {
                return 13.0;
            }
        }
        string ITdDerived.TdSourcePathname
        {
            get
            {
                return @"src\ConCAD\RcSolidElement.cpp";
            }
        }
        #endregion

        /// <summary>
        /// Array of connected nodal handles.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<string> AttachedNodeHandles { get; set; }
        /// <summary>
        /// Array of "solid orienter" Quaternions.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<Quaternion> SolidOrienters { get; set; }
        /// <summary>
        /// Face edge rendering option flag.
        /// DEFAULT = 0;   // Use the option in the RC_PART_INFO element
        /// SHOW_FACES = 1;
        /// SHOW_ALL_FACES = 2;
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int FaceVisibility { get; set; }

        // ************     Thermal **************

        // The VMG name of the submodel that owns this element, or "MAIN"
        [System.Runtime.Serialization.DataMemberAttribute]
        public string CondSubmodel { get; set; }
        // An index to the set of thermal material properties belonging to this element.
        [System.Runtime.Serialization.DataMemberAttribute]
        public string ThermoMaterial { get; set; }
        //  A comment
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Comment { get; set; }
        // Multipliers used to scale the amount of heat capacitance generated to represent the element.
        [System.Runtime.Serialization.DataMemberAttribute]
        public double DensityMult { get; set; }
        // Multipliers used to scale the amount of heat conductance generated to represent the element.
        [System.Runtime.Serialization.DataMemberAttribute]
        public double KuMult { get; set; }
        /// <summary>
        /// Conductance multiplier along the second direction, matching KuMult.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public double KvMult { get; set; }
        /// <summary>
        /// Conductance multiplier along the third direction.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public double KwMult { get; set; }
        // Expressions for the multipliers
        [System.Runtime.Serialization.DataMemberAttribute]
        public ExpressionData DensityMultExp { get; set; }
        /// <summary>
        /// Expression that drives KuMult; the other Exp members pair with their multipliers the
        /// same way.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public ExpressionData KuMultExp { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public ExpressionData KvMultExp { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public ExpressionData KwMultExp { get; set; }

        // ************     Thermal **************

        // Solid orientation records
        [System.Runtime.Serialization.DataMemberAttribute]
        public string OrienterName { get; set; }// The name of the Scx orientation "class" that applies.
        /// <summary>
        /// Plain integer flag paired with GenerateCondCapExp below.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int GenerateCondCap { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public ExpressionData GenerateCondCapExp { get; set; }

        /// <summary>
        /// Lists and expressions start empty, never null. All multipliers start at 1, so an element
        /// made here and never updated leaves capacitance and conductance unscaled.
        /// </summary>
        public RcSolidElement()
        {
            AttachedNodeHandles = new List<string>();
            SolidOrienters = new List<Quaternion>();

            FaceVisibility = 0;

            // Base data elements
            CondSubmodel = string.Empty;
            ThermoMaterial = string.Empty;
            Comment = string.Empty;

            DensityMult = 1;
            KuMult = 1;
            KvMult = 1;
            KwMult = 1;

            DensityMultExp = new ExpressionData();
            KuMultExp = new ExpressionData();
            KvMultExp = new ExpressionData();
            KwMultExp = new ExpressionData();

            OrienterName = string.Empty;
            GenerateCondCap = 0;
            GenerateCondCapExp = new ExpressionData();
        }
        /// <summary>
        /// A nice description for GUI lists, etc.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Empty or whitespace parts are dropped, so a bare element prints as its type name
            // alone, or an empty string.
            string typeName  = !string.IsNullOrWhiteSpace(TypeName) ? TypeName : string.Empty;
            string handle    = !string.IsNullOrWhiteSpace(Handle) ? "::" + Handle : string.Empty;
            string comment   = !string.IsNullOrWhiteSpace(Comment) ? " \"" + Comment + "\""  : string.Empty;
            return string.Format("{0}{1}{2}", typeName, handle, comment);
        }
    }  // RcSolidElement
}
