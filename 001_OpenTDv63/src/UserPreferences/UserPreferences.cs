
/*
 * Gathers nine preference sections behind one object tied to a single td connection. The
 * constructor builds every section once, and each section receives the same td. Update then pushes
 * every section to td in a fixed order, and UpdateFromTD pulls every section in that same order.
 * Each property getter calls UpdateFromTD on its own section before returning it, so every read
 * refreshes that section. Reading a property again runs the refresh again on the same cached
 * instance.
 */
namespace OpenTDv63.UserPreferences
{
	/// <summary>
	/// Class contains user preferences
	/// </summary>
	public class UserPreferences : TdConnected, IUpdatable, ITdDerived
	{
		/// <summary>
		/// These fields are created in the constructor and never replaced, so every getter hands
		/// out the same instance each time.
		/// </summary>
		private GraphicsVisibilityPreferences graphicsVisibility  = null;
		private GraphicsSizePreferences       graphicsSize        = null;
		private GraphicsResolutionPreferences graphicsResolution  = null;
		private GraphicsTextPreferences       graphicsText        = null;
        private CalculationsPreferences       calculations        = null;
		private SindaPreferences              sinda        = null;
		private AdvancedPreferences           advanced            = null;
		private UnitsPreferences 			  unitsPrefs		  = null;
		private Acceleration				  accelerationPrefs	  = null;
		public UserPreferences(ThermalDesktop _td)
		{
			// td is assigned before any section is built, because each section constructor
			// receives it; reordering this line would give the sections the field's earlier value.
			this.td = _td;
			unitsPrefs = new UnitsPreferences(td);
			graphicsVisibility = new GraphicsVisibilityPreferences(td);
			graphicsSize       = new GraphicsSizePreferences(td);
			graphicsResolution = new GraphicsResolutionPreferences(td);
			graphicsText       = new GraphicsTextPreferences(td);
            calculations       = new CalculationsPreferences(td);
			sinda       = new SindaPreferences(td);
			accelerationPrefs  = new Acceleration(td);
			advanced           = new AdvancedPreferences(td);
		}

		/// <summary>
		/// Sections are pushed one after another; if one call throws, the sections after it in this
		/// order are not sent.
		/// </summary>
		public void Update()
		{
			unitsPrefs.Update();
			graphicsVisibility.Update();
			graphicsSize.Update();
			graphicsResolution.Update();
			graphicsText.Update();
            calculations.Update();
			sinda.Update();
			accelerationPrefs.Update();
			advanced.Update();
		}

		/// <summary>
		/// Pulls each section in the same order as Update; an exception partway through leaves the
		/// sections after it unrefreshed.
		/// </summary>
		public void UpdateFromTD()
		{
			unitsPrefs.UpdateFromTD();
			graphicsVisibility.UpdateFromTD();
			graphicsSize.UpdateFromTD();
			graphicsResolution.UpdateFromTD();
			graphicsText.UpdateFromTD();
            calculations.UpdateFromTD();
			sinda.UpdateFromTD();
			accelerationPrefs.UpdateFromTD();
			advanced.UpdateFromTD();
		}

		/// <summary>
		/// TD version, negative number if unknow
		/// </summary>
		double ITdDerived.TdVersion
		{
			get { return -1; }
		}

		/// <summary>
		/// WinDoze path of TD source code which this object is derived from.
		/// </summary>
		string ITdDerived.TdSourcePathname
		{
			get { return $@"{@"D:\projects\Thermal_Desktop\TDDEV_ALPHA.git"}\src\{@"MainUI\PreferencesDataSheet.h"}"; }
		}

		string ITdDerived.TdClassName
		{
			get { return "PreferencesDataSheet"; }
		}


		/// <summary>
		/// Get the units preferences
		/// </summary>
		public UnitsPreferences Units
		{
			// Units and Acceleration go through the public Get methods below, which refresh the
			// section and return it the same way the other getters do.
			get { return GetDwgUnits(); }
		}
		public GraphicsVisibilityPreferences GraphicsVisibility
		{
			get
			{	graphicsVisibility.UpdateFromTD();
				return graphicsVisibility;
			}
		}
		public GraphicsSizePreferences GraphicsSize
		{
			get
			{	graphicsSize.UpdateFromTD();
				return graphicsSize;
			}
		}
		public GraphicsResolutionPreferences GraphicsResolution
		{
			get
			{	graphicsResolution.UpdateFromTD();
				return graphicsResolution;
			}
		}
		public GraphicsTextPreferences GraphicsText
		{
			get
			{	graphicsText.UpdateFromTD();
				return graphicsText;
			}
		}
		public CalculationsPreferences Calculations
		{
			get
			{	calculations.UpdateFromTD();
				return calculations;
			}
		}
		public SindaPreferences Sinda
		{
			get
			{	sinda.UpdateFromTD();
				return sinda;
			}
		}
		public Acceleration Acceleration
		{
			get
			{	return GetAcceleration();
			}
		}
		public AdvancedPreferences Advanced
		{
			get
			{	advanced.UpdateFromTD();
				return advanced;
			}
		}

		/// <summary>
		/// This is the method form of the Units getter, and it returns the cached units section
		/// after refreshing it from td.
		/// </summary>
		public UnitsPreferences GetDwgUnits()
		{
			unitsPrefs.UpdateFromTD();
			return unitsPrefs;
		}
		public Acceleration GetAcceleration()
		{
			accelerationPrefs.UpdateFromTD();
			return accelerationPrefs;
		}
	}
}
