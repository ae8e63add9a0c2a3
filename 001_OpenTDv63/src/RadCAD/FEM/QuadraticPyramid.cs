/*
 * Ties a quadratic pyramid solid element to the model behind TdProxy. Update sends this object
 * through SetQuadraticPyramid and copies the returned object onto it; UpdateFromTD does the same
 * with what GetQuadraticPyramid returns for Handle. CreateIn sets Handle and the proxy before
 * calling Update.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a QUADRATIC PYRAMID.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class QuadraticPyramid : RcSolidElement, ITdDerived
    {
        public QuadraticPyramid()
        {

        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetQuadraticPyramid(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetQuadraticPyramid(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            // Only the node handles are passed when creating; all other properties follow in the
            // Update call.
            QuadraticPyramid qp = td.CreateQuadraticPyramid(AttachedNodeHandles);

            Handle = qp.Handle;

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
                return @"src\ConCAD\RcQuadraticPyramid.cpp";
            }
        }
        #endregion
    }
}
