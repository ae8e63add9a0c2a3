/*
 * Describes one entry of AggregateData.Components: a name, a thickness in model length units, an
 * orientation angle and a weight, each numeric value paired with an ExpressionData. The
 * constructor sets the name to empty, the numbers to zero and the expressions to new objects. Its
 * ITdDerived members return version -1 and the same source path that AggregateData uses.
 */
namespace OpenTDv63
{
    using OpenTDv63.Dimension;
    using System.Runtime.Serialization;

    [DataContract]
    public class AggregateComponentData : ITdDerived
    {
        public AggregateComponentData()
        {
            this.Name = string.Empty;
            // Zero is converted to the unit-carrying Dimensional types by explicit cast, so the
            // thickness starts at 0 in model length units and the angle at 0.
            this.Thickness = (Dimensional<ModelLength>)0d;
            this.ThicknessExp = new ExpressionData();
            this.OrientationAngle = (Dimensional<Angle>)0d;
            this.OrientationAngleExp = new ExpressionData();
            this.Weight = 0d;
            this.WeightExp = new ExpressionData();
        }

        double ITdDerived.TdVersion
        {
            get
            {
                return -1d;
            }
        }

        string ITdDerived.TdSourcePathname
        {
            get
            {
                return "src\\Gui\\ThermoProps.h";
            }
        }

        string ITdDerived.TdClassName
        {
            get
            {
                return null;
            }
        }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public Dimensional<ModelLength> Thickness { get; set; }
        [DataMember]
        public ExpressionData ThicknessExp { get; set; }
        [DataMember]
        public Dimensional<Angle> OrientationAngle { get; set; }
        [DataMember]
        public ExpressionData OrientationAngleExp { get; set; }
        [DataMember]
        public double Weight { get; set; }
        [DataMember]
        public ExpressionData WeightExp { get; set; }
    }
}
