/*
 * The four isometric view directions, named by compass quadrant.
 */
namespace OpenTDv63 {
	public enum IsoViews {
		SW,
		SE,
		NE,
		NW
	}
}
