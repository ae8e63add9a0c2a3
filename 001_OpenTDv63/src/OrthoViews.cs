/*
 * The six orthographic view directions: top, bottom, front, back, left and right.
 */
namespace OpenTDv63 {
	public enum OrthoViews {
		TOP,
		BOTTOM,
		FRONT,
		BACK,
		LEFT,
		RIGHT
	}
}
