/*
 * Groups a list of AggregateComponentData entries with three k values (kxp, kyp, kzp), an angle
 * Theta and a weighting mode that chooses mass or volume weighting. Each k value has a paired
 * ExpressionData. The constructor leaves the component list empty and creates the expressions. The
 * class is a serializable data contract with no logic of its own.
 */
namespace OpenTDv63
{
    using OpenTDv63.Dimension;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class AggregateData : ITdDerived
    {
        /// <summary>
        /// The members are pinned to 0 and 1, so reordering them would not change what a stored or
        /// passed integer means.
        /// </summary>
        public enum WeightTypes
        {
            MASS_WEIGHT = 0,
            VOLUME_WEIGHT = 1
        }

        public AggregateData()
        {
            this.Components = new List<AggregateComponentData>();
            // All three k values start at 0.5.
            this.kxp = 0.5;
            this.kyp = 0.5;
            this.kzp = 0.5;
            // The default is VOLUME_WEIGHT (1), not the zero-valued MASS_WEIGHT, so a new object
            // differs from default(WeightTypes).
            this.WeightType = AggregateData.WeightTypes.VOLUME_WEIGHT;
            this.Theta = (Dimensional<Angle>)0d;
            this.kxpExp = new ExpressionData();
            this.kypExp = new ExpressionData();
            this.kzpExp = new ExpressionData();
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

        /// <summary>
        /// <para>Enums used with WeightType property:
        /// AggregateData.WeightTypes.MASS_WEIGHT
        /// AggregateData.WeightTypes.VOLUME_WEIGHT
        /// </para>
        /// </summary>
        [DataMember]
        public AggregateData.WeightTypes WeightType { get; set; }
        [DataMember]
        public double kxp { get; set; }
        [DataMember]
        public ExpressionData kxpExp { get; set; }
        [DataMember]
        public double kyp { get; set; }
        [DataMember]
        public ExpressionData kypExp { get; set; }
        [DataMember]
        public double kzp { get; set; }
        [DataMember]
        public ExpressionData kzpExp { get; set; }
        [DataMember]
        public Dimensional<Angle> Theta { get; set; }
        /// <summary>
        /// Starts empty; nothing here checks the entries, such as their weights or whether names
        /// repeat.
        /// </summary>
        [DataMember]
        public List<AggregateComponentData> Components { get; set; }
    }
}
