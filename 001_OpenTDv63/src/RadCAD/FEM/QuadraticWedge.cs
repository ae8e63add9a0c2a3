/*
 * Ties a quadratic wedge solid element to the model behind TdProxy. Update and UpdateFromTD copy
 * the object that SetQuadraticWedge or GetQuadraticWedge returns back onto this instance.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a QUADRATIC WEDGE.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class QuadraticWedge : RcSolidElement, ITdDerived
    {
        public QuadraticWedge()
        {

        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetQuadraticWedge(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetQuadraticWedge(Handle, false), this);
        }

        /// <summary>
        /// Creates the entity from AttachedNodeHandles and adopts its Handle. It then binds TdProxy
        /// before calling Update, since Update calls through the proxy.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            QuadraticWedge qw = td.CreateQuadraticWedge(AttachedNodeHandles);

            // UpdateFromTD reads by this Handle.
            Handle = qw.Handle;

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
                return @"src\ConCAD\RcQuadraticWedge.cpp";
            }
        }
        #endregion
    }
}
