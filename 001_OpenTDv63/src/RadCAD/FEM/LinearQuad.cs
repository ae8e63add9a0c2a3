/*
 * Ties a linear quad surface element to the model behind TdProxy. Both Update and CreateIn call
 * CheckData before anything reaches the model. CreateIn then has td build the element from
 * AttachedNodeHandles, takes its Handle, binds the proxy and runs Update, which checks again and
 * copies the proxy's result back.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a LINEAR QUAD.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class LinearQuad : RcSurfaceElement, ITdDerived
    {
        public LinearQuad()
        {

        }
        
        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetLinearQuad(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetLinearQuad(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            // If CheckData throws, CreateIn stops before td has made any entity.
            CheckData();
            LinearQuad lq = td.CreateLinearQuad(AttachedNodeHandles);

            // Kept so that UpdateFromTD finds this entity.
            Handle = lq.Handle;

            setTdProxy(td.TdProxy);
            Update();
        }

        #region ITdDerived implementation
        double ITdDerived.TdVersion
        {
            get
            {
                return 1.0;
            }
        }
        string ITdDerived.TdSourcePathname
        {
            get
            {
                return @"src\ConCAD\RcLinearQuad2.cpp";
            }
        }
        #endregion
    }
}
