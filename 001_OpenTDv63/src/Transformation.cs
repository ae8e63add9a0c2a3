/*
 * Holds a serializable transformation made of three translations in model length, three rotation
 * angles, three integer axis selectors, and an ExpressionData for each translation and rotation
 * value. Both constructors leave every ExpressionData property non-null. The copy constructor
 * gives the copy its own ExpressionData objects rather than sharing the source's, while the
 * Dimensional values are assigned directly.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    public class Transformation
    {
        #region data
        [DataMember]
        public Dimensional<ModelLength> Tx;
        [DataMember]
        public Dimensional<ModelLength> Ty;
        [DataMember]
        public Dimensional<ModelLength> Tz;
        [DataMember]
        public Dimensional<Angle> Rot1;
        [DataMember]
        public Dimensional<Angle> Rot2;
        [DataMember]
        public Dimensional<Angle> Rot3;
        [DataMember]
        public int Axis1;
        [DataMember]
        public int Axis2;
        [DataMember]
        public int Axis3;
        #endregion

        public Transformation()
        {
            SetVersion();
            // The int literal 0 reaches each Dimensional field through that type's conversion from
            // a number, so all translations and rotations start at zero.
            Tx = Ty = Tz = 0;
            Rot1 = Rot2 = Rot3 = 0;
            // The three axis selectors default to the distinct values 0, 1 and 2.
            Axis1 = 0;
            Axis2 = 1;
            Axis3 = 2;
            TxExp = new ExpressionData();
            TyExp = new ExpressionData();
            TzExp = new ExpressionData();
            Rot1Exp = new ExpressionData();
            Rot2Exp = new ExpressionData();
            Rot3Exp = new ExpressionData();
        }

        public Transformation(Transformation x)
        {
            SetVersion();
            // x must not be null; this first field access would throw.
            Tx = x.Tx;
            Ty = x.Ty;
            Tz = x.Tz;
            Rot1 = x.Rot1;
            Rot2 = x.Rot2;
            Rot3 = x.Rot3;
            Axis1 = x.Axis1;
            Axis2 = x.Axis2;
            Axis3 = x.Axis3;
            // Each expression goes through the ExpressionData copy constructor, so replacing or
            // editing the copy's expression objects leaves the ExpressionData objects held by x
            // untouched.
            TxExp = new ExpressionData(x.TxExp);
            TyExp = new ExpressionData(x.TyExp);
            TzExp = new ExpressionData(x.TzExp);
            Rot1Exp = new ExpressionData(x.Rot1Exp);
            Rot2Exp = new ExpressionData(x.Rot2Exp);
            Rot3Exp = new ExpressionData(x.Rot3Exp);
        }

        private void SetVersion() 
        {
        }

        [DataMember]
        public ExpressionData TxExp { get; set; }
        [DataMember]
        public ExpressionData TyExp { get; set; }
        [DataMember]
        public ExpressionData TzExp { get; set; }
        [DataMember]
        public ExpressionData Rot1Exp { get; set; }
        [DataMember]
        public ExpressionData Rot2Exp { get; set; }
        [DataMember]
        public ExpressionData Rot3Exp { get; set; }
    }
}
