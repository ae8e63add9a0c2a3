/*
 * Represents a brick-shaped solid with three extents and their expressions, and keeps it in step
 * with the model behind TdProxy. CreateIn validates, has td create a brick, adopts its Handle and
 * the proxy, then calls Update, which validates again and writes this object's values through
 * SetSolidBrick.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD.FdSolid
{
    /// <summary>
    /// This data structure defines a RC_FD_SOL object whose solid form is a BRICK.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class SolidBrick : RcFdSolidData, ITdDerived
    {
        #region Instance field information
        [System.Runtime.Serialization.DataMemberAttribute]
        public Dimensional<ModelLength> XMax { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public ExpressionData XMaxExp { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public Dimensional<ModelLength> YMax { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public ExpressionData YMaxExp { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public Dimensional<ModelLength> ZMax { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public ExpressionData ZMaxExp { get; set; }
        #endregion
        public SolidBrick()
        {
            // Switching to SI first makes the three 1.0 literals SI lengths whatever the working
            // units are; RestoreWorkingUnits then puts the previous units back.
            Units.SaveWorkingUnitsAndSetToSI();
            XMax = 1.0;
            YMax = 1.0;
            ZMax = 1.0;
            Units.RestoreWorkingUnits();

            // Expressions start empty, not null.
            XMaxExp = new ExpressionData();
            YMaxExp = new ExpressionData();
            ZMaxExp = new ExpressionData();
        }
        
        public override void Update()
        {
            CheckData();
            ObjectMapper.CopyProperties(TdProxy.SetSolidBrick(this), this);
        }

        /// <summary>
        /// Overwrites local values with those copied from the entity found by Handle.
        /// </summary>
        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetSolidBrick(Handle, false), this);
        }

        /// <summary>
        /// Create the entity in the TD model.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();
            // No dimensions are passed here; XMax, YMax and ZMax reach the model only through the
            // Update call below.
            SolidBrick sb = td.CreateSolidBrick();

            // Kept so that UpdateFromTD addresses this new entity.
            Handle = sb.Handle;

            // Need to Update TdProxy before calling Update() method.
            setTdProxy(td.TdProxy);
             // Now Update our new object.
            Update();
        }

        #region ITdDerived implementation
        double ITdDerived.TdVersion
        {
            get
            {
                return -1.0;
            }
        }
        string ITdDerived.TdSourcePathname
        {
            get
            {
                return @"src\Conics\RcFdBrick.cpp";
            }
        }
        #endregion
    }
}
