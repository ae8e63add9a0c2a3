/*
 * Ties a quadratic tri surface element to the model behind TdProxy. Update runs CheckData, then
 * writes through SetQuadraticTri and copies the result back; UpdateFromTD reads by Handle without
 * checking. CreateIn checks, creates the entity from AttachedNodeHandles, takes its Handle and
 * proxy, then calls Update.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FEM
{
    /// <summary>
    /// This data structure defines a QUADRATIC TRI.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class QuadraticTri : RcSurfaceElement, ITdDerived
    {
        public QuadraticTri()
        {
            
        }
        
        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetQuadraticTri(this), this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetQuadraticTri(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            // Any exception from CheckData ends CreateIn before td creates an entity.
            CheckData();
            QuadraticTri qt = td.CreateQuadraticTri(AttachedNodeHandles);

            Handle = qt.Handle;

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
                return @"src\ConCAD\RcQuadraticTri.cpp";
            }
        }
        #endregion
    }
}
