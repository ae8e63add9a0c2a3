/*
 * Ties a linear brick solid element to the model behind TdProxy. CreateIn has td build it from
 * AttachedNodeHandles, adopts its Handle, binds the proxy and calls Update. Update and
 * UpdateFromTD each copy the object TdProxy returns back onto this instance.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a LINEAR BRICK.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class LinearBrick : RcSolidElement, ITdDerived
    {
        public LinearBrick()
        {

        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetLinearBrick(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetLinearBrick(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            LinearBrick lb = td.CreateLinearBrick(AttachedNodeHandles);

            // Taken from the returned object so that later UpdateFromTD calls look up this newly
            // created entity.
            Handle = lb.Handle;

            // Update dereferences TdProxy, so the proxy is bound before the call below.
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
                return @"src\ConCAD\RcLinearBrick2.cpp";
            }
        }
        #endregion
    }  // LinearBrick
}
