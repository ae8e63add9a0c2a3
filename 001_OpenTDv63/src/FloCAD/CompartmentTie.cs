/*
 * Holds the settings for one tie inside a compartment: the surfaces it attaches to, a register
 * designator and seven multipliers, each a plain value paired with an ExpressionData. Ties have no
 * create or update path of their own. They sit in Compartment.Ties and are part of the object that
 * Compartment.Update sends, after Compartment.CreateIn has created the entity from bays alone.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    [DataContract]
    public class CompartmentTie : ITdDerived
    {
        /// <summary>
        /// Every multiplier starts at 1.0, so a new tie scales nothing. Every Exp property and the
        /// surface list start non-null, so the tie serializes without null members.
        /// </summary>
        public CompartmentTie()
        {
            AttachedSurfaces = new List<Connection>();
            RegisterDesignator = string.Empty;
            HeatMult = 1.0;
            HeatMultExp = new ExpressionData();
            CoolMult = 1.0;
            CoolMultExp = new ExpressionData();
            VapAugMult = 1.0;
            VapAugMultExp = new ExpressionData();
            VapDegMult = 1.0;
            VapDegMultExp = new ExpressionData();
            LiqAugMult = 1.0;
            LiqAugMultExp = new ExpressionData();
            LiqDegMult = 1.0;
            LiqDegMultExp = new ExpressionData();
            OverallMult = 1.0;
            OverallMultExp = new ExpressionData();
        }

        /// <summary>
        /// Reports the same version number and source path as Compartment, with a null class name.
        /// </summary>
        double ITdDerived.TdVersion { get { return 10; } }
        string ITdDerived.TdSourcePathname { get { return "src\\FloCAD\\RcCompartment.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }


        // Properties/Fields:
        [DataMember]
        public List<Connection> AttachedSurfaces { get; set; }
        [DataMember]
        public double HeatMult { get; set; }
        [DataMember]
        public ExpressionData HeatMultExp { get; set; }
        [DataMember]
        public double CoolMult { get; set; }
        [DataMember]
        public ExpressionData CoolMultExp { get; set; }
        [DataMember]
        public double VapAugMult { get; set; }
        [DataMember]
        public ExpressionData VapAugMultExp { get; set; }
        [DataMember]
        public double VapDegMult { get; set; }
        [DataMember]
        public ExpressionData VapDegMultExp { get; set; }
        [DataMember]
        public double LiqAugMult { get; set; }
        [DataMember]
        public ExpressionData LiqAugMultExp { get; set; }
        [DataMember]
        public double LiqDegMult { get; set; }
        [DataMember]
        public ExpressionData LiqDegMultExp { get; set; }
        [DataMember]
        public double OverallMult { get; set; }
        [DataMember]
        public ExpressionData OverallMultExp { get; set; }
        [DataMember]
        public string RegisterDesignator { get; set; }
    }
}
