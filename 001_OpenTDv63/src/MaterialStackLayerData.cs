/*
 * Holds one layer of a material stack: its material name, node count and thickness, given both as
 * a value and as an expression. A new layer uses the "DEFAULT" material with one node and zero
 * thickness. ToString shows only the material name.
 */
using System.Runtime.Serialization;

using OpenTDv63.Dimension;

namespace OpenTDv63
{
    [DataContract]
    public class MaterialStackLayerData : ITdDerived
    {
        public MaterialStackLayerData()
        {
            Material = "DEFAULT";
            NumNodes = 1;
            Thickness = 0.0;
            ThicknessExp = new ExpressionData();
        }

        #region ITdDerived

        double ITdDerived.TdVersion
        {
            get { return 3.0; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\FloCAD\WallLayers.cpp"; }
        }

        string ITdDerived.TdClassName
        {
            // A null class name is returned here, while the version is 3.0 and a source path is
            // given.
            get { return null; }
        }

        #endregion // ITdDerived
        #region Public Properties

        [DataMember]
        public string Material { get; set; }

        [DataMember]
        public int NumNodes { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Thickness { get; set; }

        [DataMember]
        public ExpressionData ThicknessExp { get; set; }

        #endregion // Public Properties

        public override string ToString()
        {
            return Material;
        }
    }
}
