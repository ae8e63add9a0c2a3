/*
 * A TdDbEntityData entity with two display modes and a label, plus reading and applying its
 * transform through TdProxy by Handle. The KnownType attribute lets the data contract serializer
 * accept an FEMeshImporter wherever a MeshDisplayer is declared.
 */
namespace OpenTDv63
{
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(OpenTDv63.RadCAD.FEMeshImporter))]
    public class MeshDisplayer : TdDbEntityData
    {
        public MeshDisplayer()
        {
            this.PostProcessingDisplayMode = MeshDisplayerGraphicsMode.SHADED_EXTERIOR;
            this.ModelViewDisplayMode = MeshDisplayerGraphicsMode.OUTLINE;
            this.Label = string.Empty;
        }

        /// <summary>
        /// With no proxy bound, it returns a default-constructed Matrix3d instead of querying.
        /// </summary>
        public Matrix3d LocalToWorldTransformation
        {
            get
            {
                Matrix3d x = new Matrix3d();
                if (this.TdProxy != null)
                {
                    ThermalDesktop.CheckStatus(this.TdProxy.GetLocalToWorldTransformation(Handle, out x));
                }
                return x;
            }
        }

        /// <summary>
        /// Unlike the getter, it has no null check, so a proxy must be bound first.
        /// </summary>
        public void TransformBy(Matrix3d x)
        {
            ThermalDesktop.CheckStatus(this.TdProxy.TransformBy(Handle, x));
        }

        [DataMember]
        public MeshDisplayerGraphicsMode PostProcessingDisplayMode { get; set; }

        [DataMember]
        public MeshDisplayerGraphicsMode ModelViewDisplayMode { get; set; }

        [DataMember]
        public string Label { get; set; }
    }
}
