/*
 * Serializable data contract of five integer unit settings; each property is marked DataMember so
 * it is carried when the object is serialized.
 */
using System.Runtime.Serialization;

namespace OpenTDv63.Internal.Communication {
	[DataContract]
	public class AdditionalUnitsSettings {
		 
		[DataMember]
		public int calculationSiUnitsTemperatureCorKCombo { get; set; }

		[DataMember]
		public int calculationEngUnitsPressurePSIAorGaugeCombo { get; set; }

		[DataMember]
		public int calculationEngUnitsTemperatureForRCombo { get; set; }

		[DataMember]
		public int calculationOutputUnits { get; set; }

		[DataMember]
		public int calculationUnitsThermalOnlyInterfaceOrENG_SI_controlled { get; set; }
	}
}
