/*
 * TdTextData holds the settings of a Thermal Desktop text entity for serialization. Its subclass
 * Text uses these settings to create and update the entity. The constructor fills every property
 * with a default, so a new object never carries a null Origin, strings or EnabledExp. ToString
 * shows only the text itself.
 */
using System.Runtime.Serialization;

using OpenTDv63;

namespace OpenTDv63
{
    [DataContract]
    [KnownType(typeof(Text))]
    public class TdTextData : TdDbEntityData, ITdDerived 
    {
        public TdTextData()
        {
            Handle = string.Empty;
            Origin = new Point3d();
            Name = string.Empty;
            Text = string.Empty;
            ModelOrPaperSpace = 0;
            ModelSpaceWCSOrVPCS = 0;
            AttachmentPoint = 0;
            Mode = 0;
            TextPercent = 1.0;
            XScreenPercent = 5.0;
            YScreenPercent = 5.0;
            Enabled = 1;
            // Both Enabled and the expression's Value start as 1.
            EnabledExp = new ExpressionData();
            EnabledExp.Value = "1";
            UseBackgroundMask = 1;
            UseBackgroundColor = 1;
            BackgroundMaskColor = 7;
        }
        

        /// <summary>
        /// Only these two members are implemented again here. By C#'s interface mapping rules,
        /// TdClassName still resolves to the explicit implementation in TdDbEntityData, which
        /// returns null.
        /// </summary>
        double ITdDerived.TdVersion { get { return 2.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Misc\TdText.cpp"; } }


        [DataMember]
        public Point3d Origin { get; set; }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public int ModelOrPaperSpace { get; set; }
        [DataMember]
        public int ModelSpaceWCSOrVPCS { get; set; }
        [DataMember]
        public int AttachmentPoint { get; set; }
        [DataMember]
        public int Mode { get; set; }
        [DataMember]
        public double TextPercent { get; set; }
        [DataMember]
        public double XScreenPercent { get; set; }
        [DataMember]
        public double YScreenPercent { get; set; }
        [DataMember]
        public int Enabled { get; set; }
        [DataMember]
        public ExpressionData EnabledExp { get; set; }
        [DataMember]
        public int UseBackgroundMask { get; set; }
        [DataMember]
        public int UseBackgroundColor { get; set; }
        [DataMember]
        public int BackgroundMaskColor { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
