/*
 * Mesh display modes, from outline through wireframe to shaded.
 */
namespace OpenTDv63 {
	public enum MeshDisplayerGraphicsMode {
		OUTLINE,
		WIREFRAME_EXTERIOR,
		WIREFRAME,
		SHADED_EXTERIOR,
		SHADED
	}
}
