/*
 * Ties a linear tet solid element to the model behind TdProxy. CreateIn creates the entity from
 * AttachedNodeHandles, records its Handle, binds the proxy and calls Update. Update and
 * UpdateFromTD copy what SetLinearTet and GetLinearTet return back onto this instance.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a LINEAR TET.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class LinearTet : RcSolidElement, ITdDerived
    {
        public LinearTet()
        {

        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetLinearTet(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetLinearTet(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            LinearTet lt = td.CreateLinearTet(AttachedNodeHandles);

            // Comes from the object td returned; GetLinearTet in UpdateFromTD looks entities up by
            // this value.
            Handle = lt.Handle;

            // Must precede Update, which calls through TdProxy.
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
                return @"src\ConCAD\RcLinearTet2.cpp";
            }
        }
        #endregion
    }
}
