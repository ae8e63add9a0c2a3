/*
 * Named visual styles; values follow declaration order, starting at zero.
 */
namespace OpenTDv63 {
	public enum VisualStyles {
		WIRE_2D,
		WIRE,
		CONCEPTUAL,
		HIDDEN,
		REALISTIC,
		SHADED,
		SHADED_W_EDGES,
		SHADES_OF_GREY,
		SKETCHY,
		THERMAL,
		THERMAL_PP,
		XRAY
	}
}
