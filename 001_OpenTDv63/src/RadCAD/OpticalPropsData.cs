/*
 * Holds one named set of optical property values as a serializable data contract: fifteen double
 * values, integer settings, angle- or temperature-keyed lists each created beside a List<double>,
 * wavelength lists, four TempVsWaveLengthData members and fifteen ExpressionData members whose
 * names follow the fifteen double properties. The constructor gives every member a value, so an
 * instance made with new has no null list or sub-object. Renaming is routed through ProxyRename,
 * which hands the old and new names to TdProxy.RenameOpticalProps and passes the returned status
 * to ThermalDesktop.CheckStatus. The ITdDerived members are explicit interface implementations
 * that return fixed values.
 */
using OpenTDv63.Dimension;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Optical properties of a material, coating, or geometry face.
    /// </summary>
    [DataContract]
    [KnownType(typeof(OpticalProps))]
    public class OpticalPropsData : UniqueNameObject, ITdDerived
    {
        /// <summary>
        /// Runs the base constructor first, then sets every member. When the DataContract
        /// serializer builds an instance it skips constructors, so these defaults hold only for
        /// objects created with new; members absent from the serialized data come back null or
        /// zero.
        /// </summary>
        public OpticalPropsData() : base()
        {
            // Alph, Emis and the two refraction values start at 1.0, and every other double in
            // this block starts at 0.0.
            this.Alph = 1.0;
            this.Solspc = 0.0;
            this.Soltrns = 0.0;
            this.Soltrnspc = 0.0;
            this.Solrefrac = 1.0;
            this.Emis = 1.0;
            this.Irspc = 0.0;
            this.Irtrns = 0.0;
            this.Irtrnspc = 0.0;
            this.Irrefrac = 1.0;
            // _n starts as an empty string rather than null.
            this._n = String.Empty;
            // Every integer setting in this run starts at 0.
            this.VarSolAbs = 0;
            this.TempSolAbs = 0;
            this.VarSolTrans = 0;
            this.VarSolSpec = 0;
            this.VarSolTspec = 0;
            this.VarIrEmis = 0;
            this.TempIrEmis = 0;
            this.VarIrTrans = 0;
            this.VarIrSpec = 0;
            this.VarIrTspec = 0;
            // Each DimensionalList created here gets a List<double> on the next line under a
            // matching name, for example alphaAngle and alphaValue. All start empty, and nothing
            // in this class checks that the two lists of a pair have the same length.
            this.alphaAngle = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Angle>();
            this.alphaValue = new System.Collections.Generic.List<double>();
            this.alphaTemp = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Temp>();
            this.alphaTempValue = new System.Collections.Generic.List<double>();
            this.solTransAngle = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Angle>();
            this.solTransValue = new System.Collections.Generic.List<double>();
            this.solTspecAngle = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Angle>();
            this.solTspecValue = new System.Collections.Generic.List<double>();
            this.solSpecAngle = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Angle>();
            this.solSpecValue = new System.Collections.Generic.List<double>();
            this.emissAngle = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Angle>();
            this.emissValue = new System.Collections.Generic.List<double>();
            this.emissTemp = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Temp>();
            this.emissTempValue = new System.Collections.Generic.List<double>();
            this.irTransAngle = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Angle>();
            this.irTransValue = new System.Collections.Generic.List<double>();
            this.irTspecAngle = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Angle>();
            this.irTspecValue = new System.Collections.Generic.List<double>();
            this.irSpecAngle = new OpenTDv63.Dimension.DimensionalList<OpenTDv63.Dimension.Angle>();
            this.irSpecValue = new System.Collections.Generic.List<double>();
            // In the wavelength block, WaveLengthEmiss and WaveLengthRefrac start at 1.0, while
            // the transmission, specular and transmitted-specular values start at 0.0. Each
            // UseVarWaveLength setting starts at 0, and each is followed by a value and a pair of
            // empty lists, one whose name ends in "um" and one ending in "Value".
            this.UseWaveLengthDepProps = 0;
            this.UseVarWaveLengthEmiss = 0;
            this.WaveLengthEmiss = 1.0;
            this.emissVarWaveLengthum = new System.Collections.Generic.List<double>();
            this.emissVarWaveLengthValue = new System.Collections.Generic.List<double>();
            this.UseVarWaveLengthTrans = 0;
            this.WaveLengthTrans = 0.0;
            this.transVarWaveLengthum = new System.Collections.Generic.List<double>();
            this.transVarWaveLengthValue = new System.Collections.Generic.List<double>();
            this.UseVarWaveLengthSpec = 0;
            this.WaveLengthSpec = 0.0;
            this.specVarWaveLengthum = new System.Collections.Generic.List<double>();
            this.specVarWaveLengthValue = new System.Collections.Generic.List<double>();
            this.UseVarWaveLengthTspec = 0;
            this.WaveLengthTspec = 0.0;
            this.tspecVarWaveLengthum = new System.Collections.Generic.List<double>();
            this.tspecVarWaveLengthValue = new System.Collections.Generic.List<double>();
            this.WaveLengthRefrac = 1.0;
            this.Comment = String.Empty;
            // Each of the four TempVsWaveLengthData members gets its own new instance, so changing
            // one does not affect the others.
            this.TempWaveEmiss = new TempVsWaveLengthData();
            this.TempWaveTrans = new TempVsWaveLengthData();
            this.TempWaveSpec = new TempVsWaveLengthData();
            this.TempWaveTransSpec = new TempVsWaveLengthData();
            // Color starts at 1, unlike the other integer settings, which start at 0.
            this.Color = 1;
            // Every ExpressionData member gets its own new instance. Each name matches one double
            // property, for example alphExp with Alph and WaveLengthRefracExp with
            // WaveLengthRefrac.
            this.alphExp = new ExpressionData();
            this.solspcExp = new ExpressionData();
            this.soltrnsExp = new ExpressionData();
            this.soltrnspcExp = new ExpressionData();
            this.solrfrcExp = new ExpressionData();
            this.emisExp = new ExpressionData();
            this.irspcExp = new ExpressionData();
            this.irtrnsExp = new ExpressionData();
            this.irtrnspcExp = new ExpressionData();
            this.irrfrcExp = new ExpressionData();
            this.WaveLengthEmissExp = new ExpressionData();
            this.WaveLengthTransExp = new ExpressionData();
            this.WaveLengthSpecExp = new ExpressionData();
            this.WaveLengthTspecExp = new ExpressionData();
            this.WaveLengthRefracExp = new ExpressionData();
        }

        public override void Update()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void UpdateFromTD()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void CreateIn(ThermalDesktop td)
        {
            throw new OpenTDException("Method not implemented.");
        }

        // ITdDerived...
        double ITdDerived.TdVersion
        {
            get { return -1.0; }
        }

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// ITdDerived reference, not through an OpticalPropsData variable.
        /// </summary>
        string ITdDerived.TdSourcePathname
        {
            // The doubled backslashes are C# escapes, so the returned relative path contains
            // single backslash separators.
            get { return "src\\Gui\\OpticalProps.h"; }
        }

        string ITdDerived.TdClassName
        {
            // Returns null, so a caller reading the class name through ITdDerived must handle a
            // missing value.
            get { return null; }
        }

        #region Properties

        /// <summary>
        /// Only members marked [DataMember] are serialized. Each setter is public and does no
        /// checking, so any value can be stored here.
        /// </summary>
        [DataMember]
        public double Alph { get; set; }
        [DataMember]
        public double Solspc { get; set; }
        [DataMember]
        public double Soltrns { get; set; }
        [DataMember]
        public double Soltrnspc { get; set; }
        [DataMember]
        public double Solrefrac { get; set; }
        [DataMember]
        public double Emis { get; set; }
        [DataMember]
        public double Irspc { get; set; }
        [DataMember]
        public double Irtrns { get; set; }
        [DataMember]
        public double Irtrnspc { get; set; }
        [DataMember]
        public double Irrefrac { get; set; }
        /// <summary>
        /// The integer settings are plain ints with no range checks. Because nothing here limits
        /// them to 0 or 1, code that reads them should not assume only those values.
        /// </summary>
        [DataMember]
        public int VarSolAbs { get; set; }
        [DataMember]
        public int TempSolAbs { get; set; }
        [DataMember]
        public int VarSolTrans { get; set; }
        [DataMember]
        public int VarSolSpec { get; set; }
        [DataMember]
        public int VarSolTspec { get; set; }
        [DataMember]
        public int VarIrEmis { get; set; }
        [DataMember]
        public int TempIrEmis { get; set; }
        [DataMember]
        public int VarIrTrans { get; set; }
        [DataMember]
        public int VarIrSpec { get; set; }
        [DataMember]
        public int VarIrTspec { get; set; }
        /// <summary>
        /// This setter accepts null and replaces the empty list the constructor created. After such
        /// an assignment, a caller that adds to the list without checking for null will throw.
        /// </summary>
        [DataMember]
        public DimensionalList<Angle> alphaAngle { get; set; }
        [DataMember]
        public List<double> alphaValue { get; set; }
        [DataMember]
        public DimensionalList<Temp> alphaTemp { get; set; }
        [DataMember]
        public List<double> alphaTempValue { get; set; }
        [DataMember]
        public DimensionalList<Angle> solTransAngle { get; set; }
        [DataMember]
        public List<double> solTransValue { get; set; }
        [DataMember]
        public DimensionalList<Angle> solTspecAngle { get; set; }
        [DataMember]
        public List<double> solTspecValue { get; set; }
        [DataMember]
        public DimensionalList<Angle> solSpecAngle { get; set; }
        [DataMember]
        public List<double> solSpecValue { get; set; }
        [DataMember]
        public DimensionalList<Angle> emissAngle { get; set; }
        [DataMember]
        public List<double> emissValue { get; set; }
        [DataMember]
        public DimensionalList<Temp> emissTemp { get; set; }
        [DataMember]
        public List<double> emissTempValue { get; set; }
        [DataMember]
        public DimensionalList<Angle> irTransAngle { get; set; }
        [DataMember]
        public List<double> irTransValue { get; set; }
        [DataMember]
        public DimensionalList<Angle> irTspecAngle { get; set; }
        [DataMember]
        public List<double> irTspecValue { get; set; }
        [DataMember]
        public DimensionalList<Angle> irSpecAngle { get; set; }
        [DataMember]
        public List<double> irSpecValue { get; set; }
        /// <summary>
        /// UseWaveLengthDepProps is stored next to the per-property UseVarWaveLength settings and
        /// the wavelength lists. No code in this class links these values to one another.
        /// </summary>
        [DataMember]
        public int UseWaveLengthDepProps { get; set; }
        [DataMember]
        public int UseVarWaveLengthEmiss { get; set; }
        [DataMember]
        public double WaveLengthEmiss { get; set; }
        /// <summary>
        /// The "um" lists and the "Value" lists are separate List&lt;double&gt; objects. As with
        /// the angle lists, their lengths are not checked here.
        /// </summary>
        [DataMember]
        public List<double> emissVarWaveLengthum { get; set; }
        [DataMember]
        public List<double> emissVarWaveLengthValue { get; set; }
        [DataMember]
        public int UseVarWaveLengthTrans { get; set; }
        [DataMember]
        public double WaveLengthTrans { get; set; }
        [DataMember]
        public List<double> transVarWaveLengthum { get; set; }
        [DataMember]
        public List<double> transVarWaveLengthValue { get; set; }
        [DataMember]
        public int UseVarWaveLengthSpec { get; set; }
        [DataMember]
        public double WaveLengthSpec { get; set; }
        [DataMember]
        public List<double> specVarWaveLengthum { get; set; }
        [DataMember]
        public List<double> specVarWaveLengthValue { get; set; }
        [DataMember]
        public int UseVarWaveLengthTspec { get; set; }
        [DataMember]
        public double WaveLengthTspec { get; set; }
        [DataMember]
        public List<double> tspecVarWaveLengthum { get; set; }
        [DataMember]
        public List<double> tspecVarWaveLengthValue { get; set; }
        [DataMember]
        public double WaveLengthRefrac { get; set; }
        /// <summary>
        /// Comment starts as an empty string, not null.
        /// </summary>
        [DataMember]
        public string Comment { get; set; }
        /// <summary>
        /// These four members are reference types with public setters. Assigning the same
        /// TempVsWaveLengthData object to two of them makes both share one instance.
        /// </summary>
        [DataMember]
        public TempVsWaveLengthData TempWaveEmiss { get; set; }
        [DataMember]
        public TempVsWaveLengthData TempWaveTrans { get; set; }
        [DataMember]
        public TempVsWaveLengthData TempWaveSpec { get; set; }
        [DataMember]
        public TempVsWaveLengthData TempWaveTransSpec { get; set; }
        [DataMember]
        public int Color { get; set; }
        /// <summary>
        /// Each ExpressionData member is serialized separately from the double property that has
        /// the matching name, and this class does nothing to keep the two consistent.
        /// </summary>
        [DataMember]
        public ExpressionData alphExp { get; set; }
        [DataMember]
        public ExpressionData solspcExp { get; set; }
        [DataMember]
        public ExpressionData soltrnsExp { get; set; }
        [DataMember]
        public ExpressionData soltrnspcExp { get; set; }
        [DataMember]
        public ExpressionData solrfrcExp { get; set; }
        [DataMember]
        public ExpressionData emisExp { get; set; }
        [DataMember]
        public ExpressionData irspcExp { get; set; }
        [DataMember]
        public ExpressionData irtrnsExp { get; set; }
        [DataMember]
        public ExpressionData irtrnspcExp { get; set; }
        [DataMember]
        public ExpressionData irrfrcExp { get; set; }
        [DataMember]
        public ExpressionData WaveLengthEmissExp { get; set; }
        [DataMember]
        public ExpressionData WaveLengthTransExp { get; set; }
        [DataMember]
        public ExpressionData WaveLengthSpecExp { get; set; }
        [DataMember]
        public ExpressionData WaveLengthTspecExp { get; set; }
        [DataMember]
        public ExpressionData WaveLengthRefracExp { get; set; }

        #endregion Properties

        /// <summary>
        /// Overrides the base rename hook. It passes from and to unchanged to
        /// TdProxy.RenameOpticalProps and then hands the returned status to
        /// ThermalDesktop.CheckStatus. No name on this object is changed here.
        /// </summary>
        protected override void ProxyRename(string from, string to)
        {
            ThermalDesktop.CheckStatus(TdProxy.RenameOpticalProps(from, to));
        }
    }
}
