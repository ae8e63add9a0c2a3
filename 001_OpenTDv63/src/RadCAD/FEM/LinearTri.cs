/*
 * Ties a linear tri surface element to the model behind TdProxy. Update validates with CheckData,
 * sends this object through SetLinearTri and copies the result back; UpdateFromTD does the same
 * read by Handle. CreateIn validates, has td build the element from AttachedNodeHandles, adopts
 * its Handle and proxy, then calls Update.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a LINEAR TRI.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class LinearTri : RcSurfaceElement, ITdDerived
    {
        public LinearTri()
        {

        }

        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetLinearTri(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetLinearTri(Handle, false), this);
        }
        
        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            // Validating before td.CreateLinearTri means an exception here leaves no entity behind
            // in the model.
            CheckData();
            LinearTri lt = td.CreateLinearTri(AttachedNodeHandles);

            Handle = lt.Handle;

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
                return @"src\ConCAD\RcLinearTri2.cpp";
            }
        }
        #endregion
    }
}
