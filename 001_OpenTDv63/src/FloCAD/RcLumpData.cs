using OpenTDv63.Dimension;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63.FloCAD {
	/**< @brief %RcLump data class that directly reflects the data in the .tdrc file. */
	[DataContract]
	[KnownType(typeof(Lump))]
	public class RcLumpData : TdDbEntityData, ITdDerived {

		/**< @brief Lump types. */
		public enum LumpTypes : int {
			/// <summary>
			/// The explicit values match integers stored in the data file; do not renumber.
			/// </summary>
			TANK = 0, /**< @brief Tank lump */
			JUNCTION = 1, /**< @brief Junction lump */
			PLENUM = 2, /**< @brief Plenum lump */
			CLONE = 3 /**< @brief Clone lump */
		};

		/**< @brief %RcLump data constructor initializes data with safe values. */
		public RcLumpData() {
			ParentHandle = string.Empty;
			Origin = new Point3d();
			Comment = string.Empty;
			Submodel = new FluidSubmodelData( "FLOW" );
			Id = 0;
			TwinId = 0;
			TwinLump = 0;
			// A new lump is a junction until the caller sets another type.
			LumpType = LumpTypes.JUNCTION;
			// Volume, InitialTemp, InitialPres, Vdrp, Vbub and Tlv are dimensional, so the
			// literals below are read in the working units; switching to SI first makes 1.0 mean
			// one cubic metre and 293.15 mean kelvin whatever units the caller had set.
			Units.SaveWorkingUnitsAndSetToSI();
			// Defaults in SI: 1 m^3, 293.15 K (20 C), 101325 Pa (one standard atmosphere).
			Volume = 1.0d;				// m^3
			InitialTemp = 293.15d;		// K
			InitialPres = 101325.0d;	// Pa
			// 0.3048 m/s is exactly one foot per second.
			Vdrp = 0.3048;				// m/s
			Vbub = 0.3048;				// m/s
			Tlv = 293.15d;				// K
			// Must pair with the save above and come before any other dimensional assignment that
			// expects the caller's units; missing it leaves the caller's working units switched to
			// SI after construction.
			Units.RestoreWorkingUnits();
			VolumeExp       = new ExpressionData();
			TemperatureExp  = new ExpressionData();
			PressureExp     = new ExpressionData();
			Qlump = 0.0d;
			QdotExp = new ExpressionData();
			UserList = new List<string>();
			MacId = 0;
			MacType = 0;
			MacGen = 0;
			XL = 0.0d;
			XLExp = new ExpressionData();
			XF = new List<double>();
			// Each per-substance list is sized to 26 entries, one slot per substance index, all
			// zero, so code indexing 0..25 never goes out of range on a freshly built lump.
			for( int i = 0; i < 26; i++ ) {
				XF.Add( 0.0d );
			}
			// Each value list has a parallel expression list of the same length; keep both at 26
			// so index i refers to the same substance in each.
			XFExp = new List<ExpressionData>();
			for( int i = 0; i < 26; i++ ) {
				XFExp.Add( new ExpressionData() );
			}
			XG = new List<double>();
			for( int i = 0; i < 26; i++ ) {
				XG.Add( 0.0d );
			}
			XGExp = new List<ExpressionData>();
			for( int i = 0; i < 26; i++ ) {
				XGExp.Add( new ExpressionData() );
			}
			Humidity = 0.0d;
			HumidityExp = new ExpressionData();
			PLBang = false;
			TankJuncStag = false;
			PlenumNorm = false;
			// Idgc is stored as a bit pattern; this default sets five ones in its decimal digits
			// and is kept as given.
			Idgc = 11111;
			Gt = new List<double>();
			for( int i = 0; i < 26; i++ ) {
				Gt.Add( 0.0d );
			}
			GtExp = new List<ExpressionData>();
			for( int i = 0; i < 26; i++ ) {
				GtExp.Add( new ExpressionData() );
			}
			Ast = 0.0d;
			AstExp = new ExpressionData();
			// Ult and Uvt default to -1; these are DimensionalIfPositive, so a negative value is
			// held without unit conversion and stays distinct from any real coefficient.
			Ult = -1.0d;
			UltExp = new ExpressionData();
			Uvt = -1.0d;
			UvtExp = new ExpressionData();
			VdrpExp = new ExpressionData();
			VbubExp = new ExpressionData();
			Asl = 0.0d;
			AslExp = new ExpressionData();
			Uli = 0.0d;
			UliExp = new ExpressionData();
			Uvi = 0.0d;
			UviExp = new ExpressionData();
			// Zj defaults to 1.0e26, a very large factor rather than zero.
			Zj = 1.0e26;
			ZjExp = new ExpressionData();
			Ph = 0.0d;
			PhExp = new ExpressionData();
			Gl = new List<double>();
			for( int i = 0; i < 26; i++ ) {
				Gl.Add( 0.0d );
			}
			GlExp = new List<ExpressionData>();
			for( int i = 0; i < 26; i++ ) {
				GlExp.Add( new ExpressionData() );
			}
			Frd = new List<double>();
			for( int i = 0; i < 26; i++ ) {
				Frd.Add( 0.0d );
			}
			FrdExp = new List<ExpressionData>();
			for( int i = 0; i < 26; i++ ) {
				FrdExp.Add( new ExpressionData() );
			}
			Frh = new List<double>();
			for( int i = 0; i < 26; i++ ) {
				Frh.Add( 0.0d );
			}
			FrhExp = new List<ExpressionData>();
			for( int i = 0; i < 26; i++ ) {
				FrhExp.Add( new ExpressionData() );
			}
			Zr = new List<double>();
			for( int i = 0; i < 26; i++ ) {
				Zr.Add( 0.0d );
			}
			ZrExp = new List<ExpressionData>();
			for( int i = 0; i < 26; i++ ) {
				ZrExp.Add( new ExpressionData() );
			}
			Hen = new List<double>();
			for( int i = 0; i < 26; i++ ) {
				Hen.Add( 0.0d );
			}
			HenExp = new List<ExpressionData>();
			for( int i = 0; i < 26; i++ ) {
				HenExp.Add( new ExpressionData() );
			}
			TCode = new NetworkLogicData();
			UserOverride = false;
			EnabledExp = new ExpressionData();
			Al = 0.0d;
			AlExp = new ExpressionData();
			TlvExp = new ExpressionData();
			UseAl = 0;
			UseTlv = 0;
			// Defaults for the blow-off and dryout fractions: 0.01 and 0.999.
			VbubAl = 0.01d;
			VbubAlExp = new ExpressionData();
			VdrpAl = 0.999d;
			VdrpAlExp = new ExpressionData();
			// UseBrDf and UseDf default to 1, unlike the other Use flags, which default to 0.
			UseBrDf = 1;
			UseBrDfExp = new ExpressionData();
			JVol = 0.0d;
			JVolExp = new ExpressionData();
			UseDf = 1;
			UseDfExp = new ExpressionData();
			CxUser = 0.0d;
			CxUserExp = new ExpressionData();
			CyUser = 0.0d;
			CyUserExp = new ExpressionData();
			CzUser = 0.0d;
			CzUserExp = new ExpressionData();
			UseUserLoc = 0;
			// Aggregation and relative humidity default on; every other bool flag defaults off.
			AllowAggregation = true;
			useRelHum = true;
			Hldlmp = false;
			Comp = 0.0d;
			CompExp = new ExpressionData();
			Compw = 0.0d;
			CompwExp = new ExpressionData();
		}

		/**< @brief Interface property to get the version. */
		double ITdDerived.TdVersion { get { return 27.0d; } }

		/**< @brief Interface property to get the source path name. */
		string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcLump.cpp"; } }

		#region Instance Variables (mirror TD style)

		/**< @brief Parent handle (owning network) */
		[DataMember]
		public string ParentHandle { get; set; }

		/**< @brief Origin point */
		[DataMember]
		public Point3d Origin { get; set; }

		/**< @brief Comments */
		[DataMember]
		public string Comment { get; set; }

		/**< @brief Parent submodel */
		[DataMember]
		public FluidSubmodelData Submodel { get; set; }

		/**< @brief Id */
		[DataMember]
		public int Id { get; set; }

		/**< @brief TwinId */
		[DataMember]
		public int TwinId { get; set; }

		/**< @brief twin point lump id */
		[DataMember]
		public int TwinLump { get; set; }

		/**< @brief Lump type (Tank, Junction, Plenum, Clone) */
		[DataMember]
		public LumpTypes LumpType { get; set; }

		/**< @brief Lump volume */
		[DataMember]
		public Dimensional<Volume> Volume { get; set; }

		/**< @brief Volume expression */
		[DataMember]
		public ExpressionData VolumeExp { get; set; }

		/**< @brief Initial temperature */
		[DataMember]
		public Dimensional<Temp> InitialTemp { get; set; }

		/**< @brief Temperature expression */
		[DataMember]
		public ExpressionData TemperatureExp { get; set; }

		/**< @brief Initial pressure */
		[DataMember]
		public Dimensional<Pressure> InitialPres { get; set; }

		/**< @brief Pressure expression */
		[DataMember]
		public ExpressionData PressureExp { get; set; }

		/**< @brief Heat rate */
		[DataMember]
		public Dimensional<HeatRate> Qlump { get; set; }

		/**< @brief Heat rate expression */
		[DataMember]
		public ExpressionData QdotExp { get; set; }

		// label trace output
		[DataMember]
		public List<string> UserList { get; set; }

		// Generalized capacitance node or Jacobian position identifier
		[DataMember]
		public int MacId { get; set; }

		// Generalized type of capacitance macromodel
		[DataMember]
		public int MacType { get; set; }

		// Indicates whether number of capacitance node slots determined dynamically
		[DataMember]
		public int MacGen { get; set; }

		// lump stoichiometric coefficient
		[DataMember]
		public double XL { get; set; }

		// lump stoichiometric coefficient expression
		[DataMember]
		public ExpressionData XLExp { get; set; }

		// foreign substance mass fractions
		[DataMember]
		public List<double> XF { get; set; }

		// foreign substance mass fractions expression
		[DataMember]
		public List<ExpressionData> XFExp { get; set; }

		// gas substance mole fractions
		[DataMember]
		public List<double> XG { get; set; }

		// gas substance mole fractions expression
		[DataMember]
		public List<ExpressionData> XGExp { get; set; }

		// lump relative humidity
		[DataMember]
		public double Humidity { get; set; }

		// lump relative humidity expression
		[DataMember]
		public ExpressionData HumidityExp { get; set; }

		// pressure limiter bang status
		[DataMember]
		public bool PLBang { get; set; }

		[DataMember]
		public bool TankJuncStag { get; set; }

		[DataMember]
		public bool PlenumNorm { get; set; }

		// Gas continuity bit pattern
		[DataMember]
		public int Idgc { get; set; }

		// Gas mass flux
		[DataMember]
		public DimensionalIfPositiveList<MassFlux> Gt { get; set; }

		// Gas mass flux expressions
		[DataMember]
		public List<ExpressionData> GtExp { get; set; }

		// Liquid Film Cross-section area
		[DataMember]
		public DimensionalIfPositive<Area> Ast { get; set; }

		// Liquid Film Cross-section area expression
		[DataMember]
		public ExpressionData AstExp { get; set; }

		// Heat transfer Coefficient from top Liquid Film to Nd and wall
		[DataMember]
		public DimensionalIfPositive<CondPerArea> Ult { get; set; }

		// Heat transfer Coefficient from top Liquid Film to Nd and wall expression
		[DataMember]
		public ExpressionData UltExp { get; set; }

		// Heat transfer Coefficient from top Liquid Film to Nd and vap
		[DataMember]
		public DimensionalIfPositive<CondPerArea> Uvt { get; set; }

		// Heat transfer Coefficient from top Liquid Film to Nd and vap expression
		[DataMember]
		public ExpressionData UvtExp { get; set; }

		// Gas Velocity associated with Dryout Completion
		[DataMember]
		public DimensionalIfPositive<Velocity> Vdrp { get; set; }

		// Gas Velocity associated with Dryout Completion expression
		[DataMember]
		public ExpressionData VdrpExp { get; set; }

		// Gas Velocity associated with blow-off
		[DataMember]
		public DimensionalIfPositive<Velocity> Vbub { get; set; }

		// Gas Velocity associated with blow-off expression
		[DataMember]
		public ExpressionData VbubExp { get; set; }

		// Liquid Film Cross-section area
		[DataMember]
		public DimensionalIfPositive<Area> Asl { get; set; }

		// Liquid Film Cross-section area expression
		[DataMember]
		public ExpressionData AslExp { get; set; }

		// Heat transfer Coefficient from Bottom Liquid Film to Nd and wall
		[DataMember]
		public DimensionalIfPositive<CondPerArea> Uli { get; set; }

		// Heat transfer Coefficient from Bottom Liquid Film to Nd and wall expression
		[DataMember]
		public ExpressionData UliExp { get; set; }

		// Heat transfer Coefficient from bottom Liquid Film to Nd and vap
		[DataMember]
		public DimensionalIfPositive<CondPerArea> Uvi { get; set; }

		// Heat transfer Coefficient from bottom Liquid Film to Nd and vap expression
		[DataMember]
		public ExpressionData UviExp { get; set; }

		// Inventory compression factor
		[DataMember]
		public double Zj { get; set; }

		// Inventory compression factor expression
		[DataMember]
		public ExpressionData ZjExp { get; set; }

		// Local pressure loss factor
		[DataMember]
		public Dimensional<Pressure> Ph { get; set; }

		// Local pressure loss factor expression
		[DataMember]
		public ExpressionData PhExp { get; set; }

		// average gas mass flux
		[DataMember]
		public DimensionalList<MassFlux> Gl { get; set; }

		// average gas mass flux expressions
		[DataMember]
		public List<ExpressionData> GlExp { get; set; }

		// liquid mass flow rate from upstream lumps
		[DataMember]
		public DimensionalList<MassFlowRate> Frd { get; set; }

		// liquid mass flow rate from upstream lumps expressions
		[DataMember]
		public List<ExpressionData> FrdExp { get; set; }

		// node mass flow rates
		[DataMember]
		public DimensionalList<MassFlowRate> Frh { get; set; }

		// node mass flow rates expressions
		[DataMember]
		public List<ExpressionData> FrhExp { get; set; }

		// local Z-factor
		[DataMember]
		public DimensionalList<InverseVolume> Zr { get; set; }

		// local Z-factor expressions
		[DataMember]
		public List<ExpressionData> ZrExp { get; set; }

		// external Henry's law constants
		[DataMember]
		public DimensionalList<Pressure> Hen { get; set; }

		// external Henry's law constants expressions
		[DataMember]
		public List<ExpressionData> HenExp { get; set; }

		// network code for lump/junction logic 
		[DataMember]
		public NetworkLogicData TCode { get; set; }

		// true if user-overridden prop init
		[DataMember]
		public bool UserOverride { get; set; }

		/**< @brief Enabled expression */
		[DataMember]
		public ExpressionData EnabledExp { get; set; }

		// user specified junction agglomeration distance
		[DataMember]
		public double Al { get; set; }

		// user specified junction agglomeration distance expression
		[DataMember]
		public ExpressionData AlExp { get; set; }

		// user specified junction NZ threshold
		[DataMember]
		public Dimensional<Temp> Tlv { get; set; }

		// user specified junction NZ threshold expression
		[DataMember]
		public ExpressionData TlvExp { get; set; }

		// user specified junction agglomeration distance?
		[DataMember]
		public int UseAl { get; set; }

		// user specified junction NZ threshold?
		[DataMember]
		public int UseTlv { get; set; }

		[DataMember]
		public double VbubAl { get; set; }

		[DataMember]
		public ExpressionData VbubAlExp { get; set; }

		[DataMember]
		public double VdrpAl { get; set; }

		[DataMember]
		public ExpressionData VdrpAlExp { get; set; }

		[DataMember]
		public int UseBrDf { get; set; }

		[DataMember]
		public ExpressionData UseBrDfExp { get; set; }

		// junction(or plenum) volume
		[DataMember]
		public Dimensional<Volume> JVol { get; set; }

		// junction(or plenum) volume expression
		[DataMember]
		public ExpressionData JVolExp { get; set; }

		// user specified junction pressure loss correlation?
		[DataMember]
		public int UseDf { get; set; }

		// user specified junction pressure loss correlation expression
		[DataMember]
		public ExpressionData UseDfExp { get; set; }

		// user-specified lump location, x-coordinate
		[DataMember]
		public Dimensional<ModelLength> CxUser { get; set; }

		// user-specified lump location, x-coordinate expression
		[DataMember]
		public ExpressionData CxUserExp { get; set; }

		// user-specified lump location, y-coordinate
		[DataMember]
		public Dimensional<ModelLength> CyUser { get; set; }

		// user-specified lump location, y-coordinate expression
		[DataMember]
		public ExpressionData CyUserExp { get; set; }

		// user-specified lump location, z-coordinate
		[DataMember]
		public Dimensional<ModelLength> CzUser { get; set; }

		// user-specified lump location, z-coordinate expression
		[DataMember]
		public ExpressionData CzUserExp { get; set; }

		// signals that user-specified lump location is in use...
		[DataMember]
		public int UseUserLoc { get; set; }

		// local: is aggregation of capacitance nodes allowed?
		[DataMember]
		public bool AllowAggregation { get; set; }

		// local: use relative humidity?
		[DataMember]
		public bool useRelHum { get; set; }

		[DataMember]
		public bool Hldlmp { get; set; }

		// compressibility of mixed phase
		[DataMember]
		public Dimensional<InversePressure> Comp { get; set; }

		// compressibility of mixed phase expression
		[DataMember]
		public ExpressionData CompExp { get; set; }

		// compressibility of water
		[DataMember]
		public Dimensional<InversePressure> Compw { get; set; }

		// compressibility of water expression
		[DataMember]
		public ExpressionData CompwExp { get; set; }

		/**< @brief %RcLump data to string. */
		public override string ToString() {
			// Text is built from submodel, id and comment only, so two lumps with equal values
			// give the same string.
			return ToString( Submodel, Id, Comment );
		}

		#endregion
	}
}
