/*
 * Ties a quadratic quad surface element to the model behind TdProxy. CheckData runs at the start
 * of both Update and CreateIn. CreateIn then creates the entity from AttachedNodeHandles, adopts
 * its Handle, binds the proxy and calls Update, which checks again before writing through
 * SetQuadraticQuad.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a QUADRATIC QUAD.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class QuadraticQuad : RcSurfaceElement, ITdDerived
    {
        public QuadraticQuad()
        {

        }
        
        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetQuadraticQuad(this), this);
        }

        public override void UpdateFromTD()
        {
            // No CheckData here, since data is read from the model rather than sent to it.
            ObjectMapper.CopyProperties(TdProxy.GetQuadraticQuad(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();
            QuadraticQuad qq = td.CreateQuadraticQuad(AttachedNodeHandles);

            Handle = qq.Handle;

            // Set before Update, which dereferences TdProxy.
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
                return @"src\ConCAD\RcQuadraticQuad.cpp";
            }
        }
        #endregion
    }
}
