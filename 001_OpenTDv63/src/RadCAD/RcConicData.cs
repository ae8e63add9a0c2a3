using System;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Base class for conic shapes.
    /// </summary>
    [DataContract]
    public class RcConicData : RcEntityData, ITdDerived
    {
        /// <summary>
        /// Both transforms are created on construction, so LocalTrans and BaseTrans are never null
        /// on a new entity. TransformBy relies on BaseTrans being non-null.
        /// </summary>
        public RcConicData() : base()
        {
            this.LocalTrans = new Transformation();
            this.BaseTrans = new Matrix3d();
        }

        // ITdDerived...
        double ITdDerived.TdVersion
        {
            get { return 7.0; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Conics\\RcConic.cpp"; }
        }

        #region Properties

        /// <summary>
        /// Local transformation of this entity, relative to the base reference frame (see the
        /// <see cref="BaseTrans" /> property).
        /// </summary>
        [DataMember]
        public Transformation LocalTrans { get; set; }

        /// <summary>
        /// Transformation from the world reference frame to the base reference frame of this
        /// entity.
        /// </summary>
        [DataMember]
        public Matrix3d BaseTrans { get; set; }

        /// <summary>
        /// Local to world transformation.
        /// </summary>
        public Matrix3d LocalToWorldTransformation
        {
            get
            {
                Matrix3d r;
                // This value is read fresh from the host through the entity handle every time it
                // is accessed. It isn't serialized, and it needs an entity that already exists in
                // the host.
                ThermalDesktop.CheckStatus(TdProxy.GetLocalToWorldTransformation(this.Handle, out r));
                return r;
            }
        }

        #endregion Properties

        public void TransformBy(Matrix3d x)
        {
            // The host entity is transformed first. If CheckStatus throws, BaseTrans is left
            // unchanged, so the local copy doesn't drift from the host.
            ThermalDesktop.CheckStatus(TdProxy.TransformBy(this.Handle, x));
            // x is premultiplied, so the new base is x applied after the old base. SetFrom copies
            // into the existing matrix object instead of replacing the reference.
            this.BaseTrans.SetFrom(x * this.BaseTrans);
        }

        public override string ToString()
        {
            // Blank or whitespace-only parts are dropped. For example, type "Cone", handle "2A"
            // and comment "top" give Cone::2A "top", and with no handle the result is Cone "top".
            string tn = !String.IsNullOrWhiteSpace(this.TypeName) ? TypeName : String.Empty;
            String h = !String.IsNullOrWhiteSpace(this.Handle) ? "::" + this.Handle : String.Empty;
            String c = !String.IsNullOrWhiteSpace(this.Comment) ? " \"" + this.Comment + "\"" : String.Empty;

            return String.Format("{0}{1}{2}", tn, h, c);
        }
    }
}
