/*
 * Ties a linear pyramid solid element to the model behind TdProxy. Update pushes this object
 * through SetLinearPyramid, and UpdateFromTD reads the entity back by Handle; each copies the
 * returned object onto this instance. CreateIn creates the entity first and then runs Update.
 */
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a LINEAR PYRAMID.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class LinearPyramid : RcSolidElement, ITdDerived
    {
        public LinearPyramid()
        {

        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetLinearPyramid(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetLinearPyramid(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            // Only AttachedNodeHandles go to td here; the remaining fields reach the model through
            // the Update call at the end.
            LinearPyramid lp = td.CreateLinearPyramid(AttachedNodeHandles);

            Handle = lp.Handle;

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
                return @"src\ConCAD\RcLinearPyramid2.cpp";
            }
        }
        #endregion
    }  // LinearPyramid
}
