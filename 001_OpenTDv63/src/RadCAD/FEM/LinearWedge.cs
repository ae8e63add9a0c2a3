/*
 * Ties a linear wedge solid element to the model behind TdProxy. CreateIn creates the entity from
 * AttachedNodeHandles, then sets Handle and the proxy before Update, because Update calls through
 * TdProxy and UpdateFromTD reads by Handle.
 */
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a LINEAR WEDGE.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class LinearWedge : RcSolidElement, ITdDerived
    {
        public LinearWedge()
        {

        }

        public override void Update()
        {
            // Sends this object to the model and copies the object TdProxy returns onto this
            // instance, so the returned values replace the local ones.
            ObjectMapper.CopyProperties(TdProxy.SetLinearWedge(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetLinearWedge(Handle, false), this);
        }
        
        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            LinearWedge lw = td.CreateLinearWedge(AttachedNodeHandles);

            Handle = lw.Handle;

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
                return @"src\ConCAD\RcLinearWedge2.cpp";
            }
        }
        #endregion
    }
}
