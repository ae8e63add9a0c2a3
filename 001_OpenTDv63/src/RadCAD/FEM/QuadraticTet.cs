/*
 * Ties a quadratic tet solid element to the model behind TdProxy. CreateIn creates the entity from
 * AttachedNodeHandles and then pushes the full object with Update. Update and UpdateFromTD each
 * copy the object the proxy returns back onto this instance.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a QUADRATIC TET.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class QuadraticTet : RcSolidElement, ITdDerived
    {
        public QuadraticTet()
        {

        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetQuadraticTet(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetQuadraticTet(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            QuadraticTet qt = td.CreateQuadraticTet(AttachedNodeHandles);

            // Copied from the new entity so that UpdateFromTD, which reads by Handle, finds it.
            Handle = qt.Handle;

            // Needed before Update, which calls through TdProxy.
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
                return @"src\ConCAD\RcQuadraticTet.cpp";
            }
        }
        #endregion
    }
}
