/*
 * Domain kinds; UNSPECIFIED_TAG_TYPE is -1, so FACESET starts at 0.
 */
namespace OpenTDv63 {
    public enum DomainType {
        UNSPECIFIED_TAG_TYPE = -1,
        FACESET,
        EDGESET,
        NODESET,
        SOLIDSET,
        LUMPSET,
        PATHSET,
        ANYSET
    }
}
