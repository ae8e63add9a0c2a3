/*
 * Ties a quadratic brick solid element to the model behind TdProxy. CreateIn hands
 * AttachedNodeHandles to td.CreateQuadraticBrick, copies the new entity's Handle and binds the
 * proxy. It then calls Update, which writes the rest of this object through SetQuadraticBrick.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a QUADRATIC BRICK.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class QuadraticBrick : RcSolidElement, ITdDerived
    {
        public QuadraticBrick()
        {

        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetQuadraticBrick(this), this);
        }

        public override void UpdateFromTD()
        {
            // Refreshes this instance from the entity named by Handle, overwriting local property
            // values with the ones copied from the result.
            ObjectMapper.CopyProperties(TdProxy.GetQuadraticBrick(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            QuadraticBrick qb = td.CreateQuadraticBrick(AttachedNodeHandles);

            Handle = qb.Handle;

            // Bound before Update, which uses TdProxy.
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
                return @"src\ConCAD\RcQuadraticBrick.cpp";
            }
        }
        #endregion
    }
}
