/*
 * Describes a results variable, or subtype: its physical dimension, whether it counts as
 * dimensional only when positive, a description, a base solver designator, the data type it
 * belongs to, an optional fluid constituent and the kind of value it holds. A private static
 * catalogue keyed by StandardDataSubtypes holds one prebuilt instance per standard variable. The
 * standard-subtype constructors and the implicit conversions look up an entry there and copy its
 * fields into a new instance through SetFrom, so callers never receive the shared entries
 * themselves. Custom and UDFA constructors fill the fields directly instead. Value equality is
 * built from Equals, ==, != and GetHashCode over the same set of fields, so instances can serve as
 * dictionary keys and be compared by content rather than by reference.
 */
using OpenTDv63.Shared.UnitsData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Class to describe in extreme detail a DataSet's Subtype. Standard Subtypes are included as members.
    /// </summary>
    public class DataSubtype : IEquatable<DataSubtype>
    {
        #region constructors
        /// <summary>
        /// Constructor for standard Subtypes
        /// </summary>
        /// <param name="stdDataSubtype">standard data subtype</param>
        public DataSubtype(StandardDataSubtypes stdDataSubtype)
        {
            // Receives the catalogue entry for the requested standard. TryGetValue assigns this
            // out variable whether or not the key is found, and on a miss it assigns null, so
            // after the call the variable holds either the shared entry or null.
            DataSubtype sourceDataSubtype = new DataSubtype();
            // The catalogue has no entry for StandardDataSubtypes.CUSTOM or
            // StandardDataSubtypes.NOT_SET, so passing either value throws here. The same happens
            // for any enum value that has no row in the table, including a value cast from an
            // out-of-range integer. The catalogue is a static field initializer, so it is complete
            // before any constructor can reach this lookup. Its own entries are built with the
            // custom constructor, not this one, so building the table never re-enters this lookup
            // while the dictionary is still incomplete.
            if (!StdDataSubtypes.TryGetValue(stdDataSubtype, out sourceDataSubtype))             //try to get an instance of the standard data subtype
                throw new OpenTDException("Could not get standard DataSubype for '" + stdDataSubtype.ToString() + "'.");     //throw an exception if we cant.

            // Copies the entry field by field instead of keeping a reference to it. Because of
            // this, the later constructors that overwrite FluidConstituent or Description change
            // only this new object and never the shared catalogue entry that other callers copy
            // from. The copy also brings across StandardDataSubtype and ValueType, so a subtype
            // built this way keeps its standard key, and integer entries such as RECORDNUM or MREG
            // keep ValueTypes.INTEGER.
            SetFrom(sourceDataSubtype);                     //otherwise, set info from the source.

        }

        /// <summary>
        /// Constructor for STD subtype with custom Fluid Constituent (this really shouldnt be used for anything other than thermal connections).
        /// </summary>
        /// <param name="stdDataSubtype">Std Subtype</param>
        /// <param name="fluidConstituent">fluid constituent</param>
        public DataSubtype(StandardDataSubtypes stdDataSubtype, FluidConstituents fluidConstituent) : this(stdDataSubtype)
        {
            // DEFAULT means "keep whatever constituent the catalogue gives". For example, (CGL,
            // DEFAULT) keeps the catalogue's A, so SindaDesignator gives "CGLA". (T, A) replaces
            // the catalogue's NOT_SET with A and gives "TA". An explicit NOT_SET is not DEFAULT,
            // so it does replace the constituent: (CGL, NOT_SET) gives plain "CGL". Compare the
            // copy constructor that takes a source subtype, which assigns its argument with no
            // DEFAULT test.
            if (fluidConstituent != FluidConstituents.DEFAULT)
                this.FluidConstituent = fluidConstituent;
        }

        /// <summary>
        /// Constructor for STD subtype with custom Fluid Constituent (this really shouldnt be used for anything other than thermal connections).
        /// </summary>
        /// <param name="stdDataSubtypeWithFluid">Std Subtype including its fluid constituent</param>
        public DataSubtype(FullStandardDataSubtype stdDataSubtypeWithFluid) : this(stdDataSubtypeWithFluid.Subtype, stdDataSubtypeWithFluid.FluidConstituent)
        {
        }

        /// <summary>
        /// Constructor for a custom Subtype, that may or may not have a fluid constituent
        /// </summary>
        /// <param name="dimension">dimension</param>
        /// <param name="isDimensionalOnlyIfPositive">whether the value is dimensional only if positive</param>
        /// <param name="description">description</param>
        /// <param name="baseSindaDesignator">base Sinda designator</param>
        /// <param name="dataType">data type</param>
        /// <param name="fluidConstituent">fluid constituent</param>
        public DataSubtype(UnitsData.UnitsType dimension, bool isDimensionalOnlyIfPositive, string description, string baseSindaDesignator, DataTypes dataType, FluidConstituents fluidConstituent = FluidConstituents.NOT_SET)
        {
            // Every field is taken as given, with no validation. For example, a null description
            // or null designator is stored unchanged. A null Description later makes GetHashCode
            // throw, because that method reads Description without a null check.
            this.Dimension = dimension;
            // This flag is stored and copied, and it takes part in Equals and GetHashCode. Nothing
            // in this class reads it to change how a value is handled.
            this.IsDimensionalOnlyIfPositive = isDimensionalOnlyIfPositive;
            this.Description = description;
            // With an empty or null designator, ToString falls through to the description. With a
            // non-empty designator, ToString returns the designator.
            this.BaseSindaDesignator = baseSindaDesignator;
            // DataType is the only input to the computed DataTypeFamily property. Choosing, for
            // instance, DataTypes.LUMP here places the subtype in the FLUID family.
            this.DataType = dataType;
            // With the default NOT_SET, SindaDesignator returns the base designator unchanged. Any
            // other value gets its enum name appended to the base designator.
            this.FluidConstituent = fluidConstituent;
            // Marks the subtype as user-defined. The catalogue entries are created through this
            // same constructor, and then their object initializers overwrite this CUSTOM marker
            // with the entry's own key, plus ValueType for the integer entries. ValueType and
            // IsUDFA are not assigned here, so they keep their defaults: DOUBLE (value 0) and
            // false. Only subtypes that keep CUSTOM may later be copied with a new description
            // through the internal constructor.
            this.StandardDataSubtype = StandardDataSubtypes.CUSTOM;
        }

        /// <summary>
        /// Constructor for a UDFA Subtype
        /// </summary>
        /// <param name="udfaName">UDFA name</param>
        /// <param name="dataType">data type</param>
        /// <param name="valueType">value type</param>
        public DataSubtype(string udfaName, DataTypes dataType, ValueTypes valueType)
        {
            // UDFA subtypes carry no physical dimension, so nothing about units can be derived
            // from them.
            this.Dimension = UnitsType.NOT_SET;
            this.IsDimensionalOnlyIfPositive = false;
            // An empty string rather than null keeps GetHashCode working, because it reads
            // Description directly. It also means ToString never falls back to the description for
            // these subtypes.
            this.Description = string.Empty;
            // The UDFA name doubles as the designator. ToString and SindaDesignator therefore both
            // return the name as long as it is not blank.
            this.BaseSindaDesignator = udfaName;
            this.DataType = dataType;
            // With no constituent set, SindaDesignator is exactly the UDFA name, with nothing
            // appended.
            this.FluidConstituent = FluidConstituents.NOT_SET;
            // Equals compares IsUDFA. A UDFA subtype and a custom subtype whose other fields
            // happen to match are therefore never equal.
            this.IsUDFA = true;
            // Among the constructors, this is the only one that takes a ValueType argument. It is
            // therefore the only direct way to get STRING or BOOL.
            this.ValueType = valueType;
            // NOT_SET rather than CUSTOM is used here. As a result, the internal description-copy
            // constructor rejects UDFA sources. GetFullStandardDataSubtype also yields a NOT_SET
            // key, and converting that back to a DataSubtype throws because NOT_SET is not in the
            // catalogue.
            this.StandardDataSubtype = StandardDataSubtypes.NOT_SET;
        }

        /// <summary>
        /// Constructor for a simple custom subtype, with only dimension, desctiption, and datatype specified
        /// </summary>
        /// <param name="dimension">dimension</param>
        /// <param name="description">description</param>
        /// <param name="dataType">data type</param>
        public DataSubtype(UnitsData.UnitsType dimension, string description, DataTypes dataType = DataTypes.NOT_SET)
            : this(dimension, false, description, "", dataType, FluidConstituents.NOT_SET)
        {
        }

        /// <summary>
        /// Shared base for the two public and internal copy constructors, which chain here first
        /// and then overwrite a single field.
        /// </summary>
        private DataSubtype(DataSubtype source)
        {
            // A null source fails here with a NullReferenceException when SetFrom reads its
            // members. This happens before either chaining constructor runs its own body.
            this.SetFrom(source);
        }

        /// <summary>
        /// Constructor for a copy of a Subtype with a different fluid constituent.
        /// </summary>
        /// <param name="source">the subtype source</param>
        /// <param name="fluidConstituent">the fluid constituent of the new subtype</param>
        public DataSubtype(DataSubtype source, FluidConstituents fluidConstituent) : this(source)
        {
            // Assigned with no DEFAULT test, unlike the standard-subtype constructor. Passing
            // DEFAULT therefore stores DEFAULT, and SindaDesignator then appends "DEFAULT" to the
            // base designator. Passing NOT_SET drops any constituent the source had, so a copy of
            // CGL with NOT_SET reports "CGL" instead of "CGLA".
            this.FluidConstituent = fluidConstituent;
        }

        /// <summary>
        /// Constructor for a copy of a CUSTOM Subtype with a different description.
        /// </summary>
        /// <param name="customSubtypeSource">the custom subtype source</param>
        /// <param name="description">the subtype description</param>
        internal DataSubtype(DataSubtype customSubtypeSource, String description) : this(customSubtypeSource)
        {
            // This check runs after the chained copy has already filled the fields, so the whole
            // source has been copied before it can be rejected. If the exception is thrown, the
            // partly built object is simply discarded. Catalogue copies carry their own standard
            // key and UDFA subtypes carry NOT_SET, so only subtypes from the custom constructors
            // pass.
            if (customSubtypeSource.StandardDataSubtype != StandardDataSubtypes.CUSTOM)
                throw new OpenTDException("Can only set the description of a CUSTOM DataSubtype, not a '" + customSubtypeSource.StandardDataSubtype.ToString() + "'.");
            // Only the description changes. The copy keeps the source's designator, so ToString
            // still prefers the designator whenever it is not blank.
            this.Description = description;
        }

        /// <summary>
        /// Blank private constructor.
        /// </summary>
        private DataSubtype()
        {
        }
        #endregion

        /// <summary>
        /// Fill the items in this DataSubtype from the DataSubtype in the argument.
        /// </summary>
        public void SetFrom(DataSubtype x)
        {
            // Copies all nine auto-properties. A property added later must be copied here and also
            // considered in Equals and GetHashCode, or copies and comparisons will silently
            // disagree. A null argument throws a NullReferenceException on this first read. This
            // method is public, so it can also overwrite an existing instance in place.
            this.Dimension = x.Dimension;
            this.IsDimensionalOnlyIfPositive = x.IsDimensionalOnlyIfPositive;
            this.Description = x.Description;
            this.BaseSindaDesignator = x.BaseSindaDesignator;
            // Copied even though the custom constructors never set this field. This keeps UDFA
            // status when a UDFA subtype is copied through the fluid-constituent constructor.
            this.IsUDFA = x.IsUDFA;
            // Copying ValueType is how catalogue integer entries keep INTEGER after the standard
            // constructor runs. Without this line, every standard copy would fall back to DOUBLE.
            this.ValueType = x.ValueType;
            this.DataType = x.DataType;
            // The copy constructors that change the constituent or description run after this line
            // and overwrite only their own field.
            this.FluidConstituent = x.FluidConstituent;
            // Keeps the source's standard key, so a copy of a catalogue entry is still that
            // standard rather than CUSTOM. This key is what the internal description constructor
            // tests.
            this.StandardDataSubtype = x.StandardDataSubtype;
        }

        /// <summary>
        /// The ValueType of this DataSubtype (double, int, string, or bool). Standard Subtypes will return double unless the catalogue marks them integer.
        /// </summary>
        public ValueTypes ValueType { get; private set; }

        /// <summary>
        /// Dimension of this DataSubtype. NA for integer types.
        /// </summary>
        public UnitsData.UnitsType Dimension { get; private set; }

        /// <summary>
        /// IsDimensionalOnlyIfPositive of this DataSubtype
        /// </summary>
        public bool IsDimensionalOnlyIfPositive { get; private set; }

        /// <summary>
        /// Description of this DataSubtype (can be blank for standard data subtypes).
        /// </summary>
        public String Description { get; private set; }

        /// <summary>
        /// The standard Sinda designator (if the subtype has one)
        /// </summary>
        public string BaseSindaDesignator { get; private set; }

        /// <summary>
        /// The FluidConstituent of this DataSubtype (non-thermal data will be NOT_SET, thermal will always be a value)
        /// </summary>
        public FluidConstituents FluidConstituent { get; private set; }

        /// <summary>
        /// The complete variable's Sinda designator -- including fluid constituent (if one exists)
        /// </summary>
        public string SindaDesignator
        {
            // Computed on every read from BaseSindaDesignator and FluidConstituent, so it needs no
            // copying in SetFrom and no separate equality check.
            get
            {
                // Only NOT_SET suppresses the suffix; any other constituent, DEFAULT included,
                // appends its enum name. Examples: T with NOT_SET gives "T", and FRD with A gives
                // "FRDA". A null base with no constituent, as in the DIMENSIONLESS and RECORDNUM
                // entries, returns null. A null base with a constituent returns just the enum
                // name, because C# string concatenation treats null as empty.
                if (FluidConstituent == FluidConstituents.NOT_SET)
                    return (BaseSindaDesignator);
                else
                    return (BaseSindaDesignator + FluidConstituent.ToString());
            }
        }

        /// <summary>
        /// bool value which is true if the subtype corresponding to a UDFA variable.
        /// </summary>
        public bool IsUDFA { get; private set; }

        /// <summary>
        /// Derived from DataType on each read and not stored, so SetFrom, Equals and GetHashCode
        /// need not handle it separately.
        /// </summary>
        public DataTypeFamilies DataTypeFamily
        {
            get
            {
                // Groups the data types into three families plus NOT_SET. A data type added later
                // that has no case here falls into the default branch and reports NOT_SET.
                switch (DataType)
                {
                    // Nodes and conductors make up the THERMAL family.
                    case DataTypes.NODE:
                    case DataTypes.CONDUCTOR:
                        // For example, the catalogue's T, Q, C, G, RADK and HR entries all land
                        // here.
                        return (DataTypeFamilies.THERMAL);

                    // Lumps, paths, ties, fluid ties and interfaces make up the FLUID family.
                    case DataTypes.LUMP:
                    case DataTypes.PATH:
                    case DataTypes.TIE:
                    case DataTypes.FTIE:
                    case DataTypes.IFACE:
                        // This covers most catalogue rows, including every entry carrying
                        // FluidConstituents.A.
                        return (DataTypeFamilies.FLUID);

                    // Registers and OTHER share the OTHER family.
                    case DataTypes.REGISTER:
                    case DataTypes.OTHER:
                        // The catalogue's TIMEN and RECORDNUM entries, which use DataTypes.OTHER,
                        // resolve here.
                        return (DataTypeFamilies.OTHER);

                    // DataTypes.NOT_SET and any unlisted value both report NOT_SET.
                    case DataTypes.NOT_SET:
                    default:
                        // The DIMENSIONLESS entry and subtypes from the simple custom constructor
                        // called without a data type end up here.
                        return (DataTypeFamilies.NOT_SET);
                }
            }
        }

        /// <summary>
        /// DataType of this DataSubtype (Node, Conductor, Lump, Path, etc.)
        /// </summary>
        public DataTypes DataType { get; private set; }

        //--------------------------------------------//
        #region STANDARD DATA SUBTYPES
        /// <summary>
        /// Standard Data Subtype which was used to create this DataSubtype (if created from a Standard)
        /// </summary>
        public StandardDataSubtypes StandardDataSubtype { get; private set; }

        /// <summary>
        /// Get the full standard data subtype (including the fluid constituent)
        /// </summary>
        public FullStandardDataSubtype GetFullStandardDataSubtype()
        {
            // Pairs the stored standard key with the current constituent, so a catalogue copy can
            // be rebuilt through the FullStandardDataSubtype conversion. Example: a CGL copy with
            // A becomes (CGL, A), and converting that back gives constituent A again. A custom
            // subtype yields CUSTOM and a UDFA subtype yields NOT_SET. Neither value is a
            // catalogue key, so converting the result back throws.
            return (new FullStandardDataSubtype(StandardDataSubtype, FluidConstituent));
        }

        /// <summary>
        /// Implicit cast from a StandardDataSubtype to a DataSubtype (non-specific fluid constituent)
        /// </summary>
        /// <param name="x">standard data subtype</param>
        public static implicit operator DataSubtype(StandardDataSubtypes x)
        {
            // Builds a fresh copy on each conversion, so two conversions of the same value are
            // distinct objects. They still compare equal through == and Equals, which compare
            // field by field. A standard value missing from the catalogue makes the conversion
            // throw OpenTDException.
            return (new DataSubtype(x));
        }

        /// <summary>
        /// Implicit cast from a FullStandardDataSubtype to a DataSubtype
        /// </summary>
        /// <param name="x">full standard data subtype</param>
        public static implicit operator DataSubtype(FullStandardDataSubtype x)
        {
            // Goes through the constructor that honours DEFAULT. A FullStandardDataSubtype
            // carrying DEFAULT therefore keeps the catalogue's constituent rather than storing
            // DEFAULT.
            return (new DataSubtype(x));
        }

        /// <summary>
        /// Get an IEnumerable of all standard data subtypes (with no specific fluid constituent) that are supported.
        /// </summary>
        public static IEnumerable<StandardDataSubtypes> SupportedStandardDataSubtypes
        {
            // Returns the dictionary's live read-only key view rather than a copy. CUSTOM and
            // NOT_SET never appear in it. The entries set their StandardDataSubtype to their own
            // key, and only some also set ValueType to INTEGER. Dictionary does not define an
            // enumeration order, so callers should not rely on the order of these keys.
            get { return StdDataSubtypes.Keys; }
        }
        /// <summary>
        /// Dictionary linking the standard data subtypes to instances of the DataSubtype class
        /// </summary>
        private static Dictionary<StandardDataSubtypes, DataSubtype> StdDataSubtypes = new Dictionary<StandardDataSubtypes, DataSubtype>() {
			{ StandardDataSubtypes.DIMENSIONLESS,
				new DataSubtype(UnitsData.UnitsType.DIMENSIONLESS, false, string.Empty, null, DataTypes.NOT_SET, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DIMENSIONLESS } },
			{ StandardDataSubtypes.TIMEN,
				new DataSubtype(UnitsData.UnitsType.TIME, false, "Solution Time", "TIMEN", DataTypes.OTHER, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.TIMEN } },
			{ StandardDataSubtypes.RECORDNUM,
				new DataSubtype(UnitsType.NOT_SET, false, "Record Number", null, DataTypes.OTHER, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RECORDNUM, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.Q,
				new DataSubtype(UnitsType.HEAT, false, "Node Heat Load", "Q", DataTypes.NODE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.Q } },
			{ StandardDataSubtypes.T,
				new DataSubtype(UnitsType.TEMPERATURE, false, "Node Temperature", "T", DataTypes.NODE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.T } },
			{ StandardDataSubtypes.C,
				new DataSubtype(UnitsType.THERMAL_CAPACITANCE, false, "Thermal Capacitance", "C", DataTypes.NODE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.C } },
			{ StandardDataSubtypes.G,
				new DataSubtype(UnitsType.CONDUCTANCE, false, "Conductance", "G", DataTypes.CONDUCTOR, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.G } },
			{ StandardDataSubtypes.RADK,
				new DataSubtype(UnitsType.AREA, false, "RADK (no sigma)", "G", DataTypes.CONDUCTOR, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RADK } },
			{ StandardDataSubtypes.HR,
				new DataSubtype(UnitsType.HEAT, false, "Conductor Heat Rate", "HR", DataTypes.CONDUCTOR, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HR } },
			{ StandardDataSubtypes.AL,
				new DataSubtype(UnitsType.NOT_SET, false, "Void Fraction", "AL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AL } },
			{ StandardDataSubtypes.ASL,
				new DataSubtype(UnitsType.AREA, true, "Diffusion Surface Area", "ASL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ASL } },
			{ StandardDataSubtypes.CASL,
				new DataSubtype(UnitsType.AREA, true, "Calculated ASL", "CASL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CASL } },
			{ StandardDataSubtypes.CGL,
				new DataSubtype(UnitsType.AREA_DIFFUSIVITY, false, "Calculated GL", "CGL", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.CGL } },
			{ StandardDataSubtypes.COMP,
				new DataSubtype(UnitsType.COMPLIANCE, false, "Compliance", "COMP", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.COMP } },
			{ StandardDataSubtypes.COMPF,
				new DataSubtype(UnitsType.COMPLIANCE, false, "Fluid Compliance", "COMPF", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.COMPF } },
			{ StandardDataSubtypes.COMPW,
				new DataSubtype(UnitsType.COMPLIANCE, false, "Wall Compliance", "COMPW", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.COMPW } },
			{ StandardDataSubtypes.CULI,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Calculated ULI", "CULI", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CULI } },
			{ StandardDataSubtypes.CUVI,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Calculated UVI", "CUVI", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CUVI } },
			{ StandardDataSubtypes.CX,
				new DataSubtype(UnitsType.LENGTH, false, "X coordinate", "CX", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CX } },
			{ StandardDataSubtypes.CY,
				new DataSubtype(UnitsType.LENGTH, false, "Y coordinate", "CY", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CY } },
			{ StandardDataSubtypes.CZ,
				new DataSubtype(UnitsType.LENGTH, false, "Z coordinate", "CZ", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CZ } },
			{ StandardDataSubtypes.DL,
				new DataSubtype(UnitsType.DENSITY, false, "Density", "DL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DL } },
			{ StandardDataSubtypes.MASS,
				new DataSubtype(UnitsType.MASS, false, "Mass", "EMTANK", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.MASS } },
			{ StandardDataSubtypes.FRD,
				new DataSubtype(UnitsType.MASS_FLUX, false, "Dissolution flowrate", "FRD", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.FRD } },
			{ StandardDataSubtypes.FRH,
				new DataSubtype(UnitsType.MASS_FLUX, false, "Homogeneous evolution flowrate", "FRH", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.FRH } },
			{ StandardDataSubtypes.GL,
				new DataSubtype(UnitsType.AREA_DIFFUSIVITY, false, "Mass transfer coefficient", "GL", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.GL } },
			{ StandardDataSubtypes.HEN,
				new DataSubtype(UnitsType.PRESSURE, false, "Henry's constant", "HEN", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.HEN } },
			{ StandardDataSubtypes.HL,
				new DataSubtype(UnitsType.ENERGY_PER_MASS, false, "Enthalpy", "HL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HL } },
			{ StandardDataSubtypes.IDGC,
				new DataSubtype(UnitsType.NOT_SET, false, "Dissolution mode", "IDGC", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.IDGC, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.MF,
				new DataSubtype(UnitsType.NOT_SET, false, "Liquid mole fraction", "MF", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.MF } },
			{ StandardDataSubtypes.TL,
				new DataSubtype(UnitsType.TEMPERATURE, false, "Temperature", "TL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.TL } },
			{ StandardDataSubtypes.ULI,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Liquid heat transfer coefficient", "ULI", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ULI } },
			{ StandardDataSubtypes.UVI,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Vapor heat transfer coefficient", "UVI", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UVI } },
			{ StandardDataSubtypes.PL,
				new DataSubtype(UnitsType.PRESSURE, false, "Pressure", "PL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.PL } },
			{ StandardDataSubtypes.XL,
				new DataSubtype(UnitsType.NOT_SET, false, "Quality", "XL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XL } },
			{ StandardDataSubtypes.DF,
				new DataSubtype(UnitsType.DENSITY, false, "Liquid density", "DF", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DF } },
			{ StandardDataSubtypes.DG,
				new DataSubtype(UnitsType.DENSITY, false, "Vapor density", "DG", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DG } },

			{ StandardDataSubtypes.QDOT,
				new DataSubtype(UnitsType.HEAT, false, "Total heat rate", "QDOT", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.QDOT } },
			{ StandardDataSubtypes.QL,
				new DataSubtype(UnitsType.HEAT, false, "Applied heat rate", "QL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.QL } },
			{ StandardDataSubtypes.QTM,
				new DataSubtype(UnitsType.HEAT, false, "Turbomachine heat rate", "QTM", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.QTM } },
			{ StandardDataSubtypes.QCHEM,
				new DataSubtype(UnitsType.HEAT, false, "Reaction heat rate", "QCHEM", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.QCHEM } },
			{ StandardDataSubtypes.VOL,
				new DataSubtype(UnitsType.VOLUME, false, "Volume", "VOL", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VOL } },
			{ StandardDataSubtypes.ENERGY,
				new DataSubtype(UnitsType.ENERGY, false, "Extensive internal energy", "UTANK", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ENERGY } },
			{ StandardDataSubtypes.VDOT,
				new DataSubtype(UnitsType.VOLUMETRIC_FLOWRATE, false, "Volumetric growth rate", "VDOT", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VDOT } },
			{ StandardDataSubtypes.XG,
				new DataSubtype(UnitsType.NOT_SET, false, "Gas species mass fraction", "XG", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.XG } },
			{ StandardDataSubtypes.XF,
				new DataSubtype(UnitsType.NOT_SET, false, "Liquid species mass fraction", "XF", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.XF } },
			{ StandardDataSubtypes.PPG,
				new DataSubtype(UnitsType.NOT_SET, false, "Gas partial press. fraction", "PPG", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.PPG } },
			{ StandardDataSubtypes.XMDOT,
				new DataSubtype(UnitsType.MASS_FLUX, false, "Production/consumption rate", "XMDOT", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.XMDOT } },
			{ StandardDataSubtypes.PH,
				new DataSubtype(UnitsType.PRESSURE, false, "Homog. nuc. pressure", "PH", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.PH } },
			{ StandardDataSubtypes.ZJ,
				new DataSubtype(UnitsType.NOT_SET, false, "Z/J factor (homog. nucleation)", "ZJ", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ZJ } },
			{ StandardDataSubtypes.ZR,
				new DataSubtype(UnitsType.VOLUME_FLUX_PER_ENERGY, false, "Homog. nuc. rate factor", "ZR", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.ZR } },
			{ StandardDataSubtypes.AST,
				new DataSubtype(UnitsType.AREA, true, "Interface surface area", "AST", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AST } },
			{ StandardDataSubtypes.CAST,
				new DataSubtype(UnitsType.AREA, true, "Calculated AST", "CAST", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CAST } },
			{ StandardDataSubtypes.ULT,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Liquid heat xfer coef.", "ULT", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ULT } },
			{ StandardDataSubtypes.CULT,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Calculated ULT", "CULT", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CULT } },
			{ StandardDataSubtypes.UVT,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Vapor heat xfer coef.", "UVT", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UVT } },
			{ StandardDataSubtypes.CUVT,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Calculated UVT", "CUVT", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CUVT } },
			{ StandardDataSubtypes.GT,
				new DataSubtype(UnitsType.AREA_DIFFUSIVITY, true, "Mass xfer coef.", "GT", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.GT } },
			{ StandardDataSubtypes.CGT,
				new DataSubtype(UnitsType.AREA_DIFFUSIVITY, true, "Calculated GT", "CGT", DataTypes.LUMP, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.CGT } },
			{ StandardDataSubtypes.VBUB,
				new DataSubtype(UnitsType.VELOCITY, true, "Bubble rise velocity", "VBUB", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VBUB } },
			{ StandardDataSubtypes.VDRP,
				new DataSubtype(UnitsType.VELOCITY, true, "Droplet fall velocity", "VDRP", DataTypes.LUMP, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VDRP } },

			{ StandardDataSubtypes.FR,
				new DataSubtype(UnitsType.MASS_FLUX, false, "Flow Rate", "FR", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FR } },
			{ StandardDataSubtypes.REY,
				new DataSubtype(UnitsType.NOT_SET, false, "Reynolds number", "REY", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.REY } },
			{ StandardDataSubtypes.XMA,
				new DataSubtype(UnitsType.NOT_SET, false, "Inlet Mach number", "XMA", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XMA } },
			{ StandardDataSubtypes.AF,
				new DataSubtype(UnitsType.AREA, false, "Flow area", "AF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AF } },
			{ StandardDataSubtypes.DeltaP,
				new DataSubtype(UnitsType.PRESSURE, false, "Pressure drop", "DeltaP", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DeltaP } },
			{ StandardDataSubtypes.XUPK,
				new DataSubtype(UnitsType.NOT_SET, false, "Flow quality", "XUPK", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XUPK } },
			{ StandardDataSubtypes.ENTUPK,
				new DataSubtype(UnitsType.ENERGY_PER_MASS, false, "Flow enthalpy", "ENTUPK", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ENTUPK } },
			{ StandardDataSubtypes.ERATE,
				new DataSubtype(UnitsType.HEAT, false, "Path Energy Rate", "ERATE", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ERATE } },
			{ StandardDataSubtypes.DUPI,
				new DataSubtype(UnitsType.NOT_SET, false, "Upstream dup. factor", "DUPI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DUPI } },
			{ StandardDataSubtypes.DUPJ,
				new DataSubtype(UnitsType.NOT_SET, false, "Downstream dup. factor", "DUPJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DUPJ } },
			{ StandardDataSubtypes.AFI,
				new DataSubtype(UnitsType.AREA, true, "Upstream flow area", "AFI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AFI } },
			{ StandardDataSubtypes.AFJ,
				new DataSubtype(UnitsType.AREA, true, "Downstream flow area", "AFJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AFJ } },
			{ StandardDataSubtypes.GK,
				new DataSubtype(UnitsType.PARTIAL_DERIVATIVE_FLOW_RATE, false, "Partial derivative of flow rate wrt pressure drop", "GK", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.GK } },
			{ StandardDataSubtypes.HK,
				new DataSubtype(UnitsType.MASS_FLUX, false, "Flowrate offset", "HK", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HK } },
			{ StandardDataSubtypes.EI,
				new DataSubtype(UnitsType.FLOWRATE_ENTHALPY_DERIVATIVE, false, "Partial derivative of flow rate wrt upstr. enthalpy", "EI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EI } },
			{ StandardDataSubtypes.EJ,
				new DataSubtype(UnitsType.FLOWRATE_ENTHALPY_DERIVATIVE, false, "Partial derivative of flow rate wrt dnstream enthalpy", "EJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EJ } },
			{ StandardDataSubtypes.DH,
				new DataSubtype(UnitsType.LENGTH, false, "Hydraulic diameter", "DH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DH } },
			{ StandardDataSubtypes.TLEN,
				new DataSubtype(UnitsType.LENGTH, false, "Length", "TLEN", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.TLEN } },
			{ StandardDataSubtypes.FK,
				new DataSubtype(UnitsType.NOT_SET, false, "K-factor", "FK", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FK } },
			{ StandardDataSubtypes.IPDC,
				new DataSubtype(UnitsType.NOT_SET, false, "Press. drop correlation ID", "IPDC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.IPDC, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.MREG,
				new DataSubtype(UnitsType.NOT_SET, false, "Regime flag", "MREG", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.MREG, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.WRF,
				new DataSubtype(UnitsType.NOT_SET, false, "Wall roughness fraction", "WRF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.WRF } },
			{ StandardDataSubtypes.CURV,
				new DataSubtype(UnitsType.LENGTH, false, "Radius of curvature", "CURV", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CURV } },
			{ StandardDataSubtypes.DEFF,
				new DataSubtype(UnitsType.LENGTH, false, "Effective diameter", "DEFF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DEFF } },
			{ StandardDataSubtypes.UPF,
				new DataSubtype(UnitsType.NOT_SET, false, "Upstream property fraction", "UPF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UPF } },
			{ StandardDataSubtypes.FC,
				new DataSubtype(UnitsType.NOT_SET, false, "Irrecoverable loss coef.", "FC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FC } },
			{ StandardDataSubtypes.FPOW,
				new DataSubtype(UnitsType.NOT_SET, false, "Flow exponent for FC term", "FPOW", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FPOW } },
			{ StandardDataSubtypes.AC,
				new DataSubtype(UnitsType.NOT_SET, false, "Recoverable loss coef.", "AC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AC } },
			{ StandardDataSubtypes.HC,
				new DataSubtype(UnitsType.LENGTH, false, "Superimposed head", "HC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HC } },
			{ StandardDataSubtypes.FCLM,
				new DataSubtype(UnitsType.NOT_SET, false, "Laminar friction multiplier", "FCLM", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FCLM } },
			{ StandardDataSubtypes.FCTM,
				new DataSubtype(UnitsType.NOT_SET, false, "Turbulent friction multiplier", "FCTM", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FCTM } },
			{ StandardDataSubtypes.BFI,
				new DataSubtype(UnitsType.LENGTH, false, "Upstream path end depth", "BFI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.BFI } },
			{ StandardDataSubtypes.BFJ,
				new DataSubtype(UnitsType.LENGTH, false, "Downstream path end depth", "BFJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.BFJ } },
			{ StandardDataSubtypes.CXI,
				new DataSubtype(UnitsType.LENGTH, false, "Upstream port location X", "CXI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CXI } },
			{ StandardDataSubtypes.CYI,
				new DataSubtype(UnitsType.LENGTH, false, "Upstream port location Y", "CYI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CYI } },
			{ StandardDataSubtypes.CZI,
				new DataSubtype(UnitsType.LENGTH, false, "Upstream port location Z", "CZI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CZI } },
			{ StandardDataSubtypes.CXJ,
				new DataSubtype(UnitsType.LENGTH, false, "Downstream port location X", "CXJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CXJ } },
			{ StandardDataSubtypes.CYJ,
				new DataSubtype(UnitsType.LENGTH, false, "Downstream port location Y", "CYJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CYJ } },
			{ StandardDataSubtypes.CZJ,
				new DataSubtype(UnitsType.LENGTH, false, "Downstream port location Z", "CZJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CZJ } },
			{ StandardDataSubtypes.FD,
				new DataSubtype(UnitsType.NOT_SET, false, "Phasic drag coef.", "FD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FD } },
			{ StandardDataSubtypes.FG,
				new DataSubtype(UnitsType.NOT_SET, false, "Vapor generation coef.", "FG", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FG } },
			{ StandardDataSubtypes.AM,
				new DataSubtype(UnitsType.NOT_SET, false, "Added mass coef.", "AM", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AM } },
			{ StandardDataSubtypes.DK,
				new DataSubtype(UnitsType.NOT_SET, false, "Partial derivative of flowrate wrt twin flowrate", "DK", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DK } },
			{ StandardDataSubtypes.SMFR,
				new DataSubtype(UnitsType.MASS_FLUX, false, "Mass flow rate to set", "SMFR", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.SMFR } },
			{ StandardDataSubtypes.SVFR,
				new DataSubtype(UnitsType.VOLUMETRIC_FLOWRATE, false, "Volumetric flow rate to set", "SVFR", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.SVFR } },
			{ StandardDataSubtypes.TPF,
				new DataSubtype(UnitsType.NOT_SET, false, "Two-phase loss factor", "TPF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.TPF } },
			{ StandardDataSubtypes.FKB,
				new DataSubtype(UnitsType.NOT_SET, false, "Reverse flow K-factor", "FKB", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FKB } },
			{ StandardDataSubtypes.RC,
				new DataSubtype(UnitsType.LENGTH, false, "Capillary radius", "RC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RC } },
			{ StandardDataSubtypes.CFC,
				new DataSubtype(UnitsType.CONDUCTANCE, false, "Capillary flow conductance", "CFC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CFC } },
			{ StandardDataSubtypes.XVH,
				new DataSubtype(UnitsType.NOT_SET, false, "Upper quality limit, dryness", "XVH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XVH } },
			{ StandardDataSubtypes.XVL,
				new DataSubtype(UnitsType.NOT_SET, false, "Lower quality limit, dryness", "XVL", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XVL } },
			{ StandardDataSubtypes.PSET,
				new DataSubtype(UnitsType.PRESSURE, false, "Pressure set point", "PSET", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.PSET } },
			{ StandardDataSubtypes.FKH,
				new DataSubtype(UnitsType.NOT_SET, false, "Max. K-factor", "FKH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FKH } },
			{ StandardDataSubtypes.FKL,
				new DataSubtype(UnitsType.NOT_SET, false, "Min. K-factor", "FKL", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FKL } },
			{ StandardDataSubtypes.RLAG,
				new DataSubtype(UnitsType.NOT_SET, false, "Lag factor", "RLAG", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RLAG } },
			{ StandardDataSubtypes.OFAC,
				new DataSubtype(UnitsType.NOT_SET, true, "Tabular Other factor", "OFAC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.OFAC } },
			{ StandardDataSubtypes.AORI,
				new DataSubtype(UnitsType.AREA, false, "Actual flow area", "AORI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AORI } },
			{ StandardDataSubtypes.MODO,
				new DataSubtype(UnitsType.NOT_SET, false, "Orifice mode", "MODO", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.MODO, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.CDIS,
				new DataSubtype(UnitsType.NOT_SET, false, "Discharge coef.", "CDIS", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CDIS } },
			{ StandardDataSubtypes.ELLD,
				new DataSubtype(UnitsType.NOT_SET, false, "L/D ratio", "ELLD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ELLD } },
			{ StandardDataSubtypes.AORI_T,
				new DataSubtype(UnitsType.TIME, false, "Time constant", "AORI_T", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AORI_T } },

			{ StandardDataSubtypes.SPD,
				new DataSubtype(UnitsType.ROTATIONAL_VELOCITY, false, "Pump shaft speed", "SPD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.SPD } },
			{ StandardDataSubtypes.GPMP,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Pump flow or flow coef.", "GPMP", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.GPMP } },
			{ StandardDataSubtypes.GFR,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "FR in GPMP units", "GFR", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.GFR } },
			{ StandardDataSubtypes.HPMP,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Pump head or head coef.", "HPMP", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HPMP } },
			{ StandardDataSubtypes.DGDH,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Slope of Head/Flow curve", "DGDH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DGDH } },
			{ StandardDataSubtypes.EFFP,
				new DataSubtype(UnitsType.NOT_SET, false, "Pumping efficiency", "EFFP", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EFFP } },
			{ StandardDataSubtypes.QTMK,
				new DataSubtype(UnitsType.HEAT, false, "Turbomachinary heat or power", "QTMK", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.QTMK } },
			{ StandardDataSubtypes.TORQ,
				new DataSubtype(UnitsType.TORQUE, false, "Hydrodynamic torque", "TORQ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.TORQ } },
			{ StandardDataSubtypes.GCF,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Flow conversion factor", "GCF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.GCF } },
			{ StandardDataSubtypes.HCF,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Head conversion factor", "HCF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HCF } },
			{ StandardDataSubtypes.TCF,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Torque conversion factor", "TCF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.TCF } },
			{ StandardDataSubtypes.ANPSH,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Actual (current) NPSH", "ANPSH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ANPSH } },
			{ StandardDataSubtypes.RNPSH,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Required NPSH", "RNPSH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RNPSH } },
			{ StandardDataSubtypes.ANSS,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Actual suction specific speed", "ANSS", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ANSS } },
			{ StandardDataSubtypes.RNSS,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Required suction spec.speed", "RNSS", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RNSS } },
			{ StandardDataSubtypes.SSCF,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Suction spec. speed factor", "SSCF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.SSCF } },
			{ StandardDataSubtypes.CCE,
				new DataSubtype(UnitsType.NOT_SET, false, "Cavitation efficiency correction", "CCE", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CCE } },
			{ StandardDataSubtypes.CCH,
				new DataSubtype(UnitsType.NOT_SET, false, "Cavitation head correction", "CCH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CCH } },
			{ StandardDataSubtypes.VCOR,
				new DataSubtype(UnitsType.NOT_SET, false, "Viscosity correction factor", "VCOR", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VCOR } },
			{ StandardDataSubtypes.EFFVF,
				new DataSubtype(UnitsType.NOT_SET, false, "Viscosity efficency correction", "EFFVF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EFFVF } },
			{ StandardDataSubtypes.GVF,
				new DataSubtype(UnitsType.NOT_SET, false, "Flow viscosity factor", "GVF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.GVF } },
			{ StandardDataSubtypes.HVF,
				new DataSubtype(UnitsType.NOT_SET, false, "Head viscosity factor", "HVF", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HVF } },
			{ StandardDataSubtypes.LIMP,
				new DataSubtype(UnitsType.NOT_SET, false, "Map boundary flag", "LIMP", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.LIMP, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.GTURB,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Turbine flow or flow coef.", "GTURB", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.GTURB } },
			{ StandardDataSubtypes.HTURB,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Turbine head or pressure ratio", "HTURB", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HTURB } },
			{ StandardDataSubtypes.UCR,
				new DataSubtype(UnitsType.NOT_SET, false, "Velocity ratio", "UCR", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UCR } },
			{ StandardDataSubtypes.DTURB,
				new DataSubtype(UnitsType.LENGTH, false, "Turbine diameter", "DTURB", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DTURB } },
			{ StandardDataSubtypes.EFFM,
				new DataSubtype(UnitsType.NOT_SET, false, "Isentropic efficiency multiplier", "EFFM", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EFFM } },
			{ StandardDataSubtypes.EFFA,
				new DataSubtype(UnitsType.NOT_SET, false, "Isentropic efficiency bias", "EFFA", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EFFA } },
			{ StandardDataSubtypes.GCOMP,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Compressor flow or flow coef.", "GCOMP", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.GCOMP } },
			{ StandardDataSubtypes.HCOMP,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Compressor head or pressure ratio", "HCOMP", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HCOMP } },
			{ StandardDataSubtypes.CNS,
				new DataSubtype(UnitsType.FLOWRATE_COEFFICIENT, false, "Specific speed", "CNS", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CNS } },
			{ StandardDataSubtypes.EFFV,
				new DataSubtype(UnitsType.NOT_SET, false, "Volumetric efficiency", "EFFV", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EFFV } },
			{ StandardDataSubtypes.DISP,
				new DataSubtype(UnitsType.VOLUME, false, "Displacement volume", "DISP", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DISP } },
			{ StandardDataSubtypes.EFFVM,
				new DataSubtype(UnitsType.NOT_SET, false, "Volumetric efficiency multiplier", "EFFVM", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EFFVM } },
			{ StandardDataSubtypes.EFFVA,
				new DataSubtype(UnitsType.NOT_SET, false, "Volumetric efficiency bias", "EFFVA", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EFFVA } },
			{ StandardDataSubtypes.MODEC,
				new DataSubtype(UnitsType.NOT_SET, false, "Reducer/Expander type", "MODEC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.MODEC, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.DHI,
				new DataSubtype(UnitsType.LENGTH, false, "Inlet diameter", "DHI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DHI } },
			{ StandardDataSubtypes.DHJ,
				new DataSubtype(UnitsType.LENGTH, false, "Outlet diameter", "DHJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DHJ } },
			{ StandardDataSubtypes.RAD_A,
				new DataSubtype(UnitsType.LENGTH, false, "Axial wall radius", "RAD_A", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RAD_A } },
			{ StandardDataSubtypes.FKI,
				new DataSubtype(UnitsType.NOT_SET, false, "Inlet K-factor", "FKI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FKI } },
			{ StandardDataSubtypes.FKJ,
				new DataSubtype(UnitsType.NOT_SET, false, "Outlet K-factor", "FKJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FKJ } },
			{ StandardDataSubtypes.ROTR,
				new DataSubtype(UnitsType.ROTATIONAL_VELOCITY, false, "Path rotation rate", "ROTR", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ROTR } },
			{ StandardDataSubtypes.RVR,
				new DataSubtype(UnitsType.NOT_SET, false, "Rotational velocity ratio", "RVR", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RVR } },
			{ StandardDataSubtypes.RADI,
				new DataSubtype(UnitsType.LENGTH, false, "Inlet radius from axis", "RADI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RADI } },
			{ StandardDataSubtypes.RADJ,
				new DataSubtype(UnitsType.LENGTH, false, "Outlet radius from axis", "RADJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RADJ } },
			{ StandardDataSubtypes.VAI,
				new DataSubtype(UnitsType.ANGLE, false, "Inlet angle to tangent vector", "VAI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VAI } },
			{ StandardDataSubtypes.VAJ,
				new DataSubtype(UnitsType.ANGLE, false, "Outlet angle to tangent vector", "VAJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VAJ } },
			{ StandardDataSubtypes.VXI,
				new DataSubtype(UnitsType.ANGLE, false, "Inlet angle to axis", "VXI", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VXI } },
			{ StandardDataSubtypes.VXJ,
				new DataSubtype(UnitsType.ANGLE, false, "Outlet angle to axis", "VXJ", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VXJ } },
			{ StandardDataSubtypes.REW,
				new DataSubtype(UnitsType.NOT_SET, false, "Rotational Reynolds no.", "REW", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.REW } },
			{ StandardDataSubtypes.REX,
				new DataSubtype(UnitsType.NOT_SET, false, "Total Reynolds no.", "REX", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.REX } },
			{ StandardDataSubtypes.MCH,
				new DataSubtype(UnitsType.NOT_SET, false, "Choking method", "MCH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.MCH, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.HCH,
				new DataSubtype(UnitsType.NOT_SET, false, "Choking hysteresis fraction", "HCH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HCH } },
			{ StandardDataSubtypes.FRC,
				new DataSubtype(UnitsType.MASS_FLUX, false, "Critical flow rate", "FRC", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FRC } },
			{ StandardDataSubtypes.PLTH,
				new DataSubtype(UnitsType.PRESSURE, false, "Throat state pressure", "PLTH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.PLTH } },
			{ StandardDataSubtypes.TLTH,
				new DataSubtype(UnitsType.TEMPERATURE, false, "Throat state temperature", "TLTH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.TLTH } },
			{ StandardDataSubtypes.XLTH,
				new DataSubtype(UnitsType.NOT_SET, false, "Throat state quality", "XLTH", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XLTH } },
			{ StandardDataSubtypes.ISCHOK,
				new DataSubtype(UnitsType.NOT_SET, false, "Choked Flow", "ISCHOK", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ISCHOK, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.FDAS,
				new DataSubtype(UnitsType.NOT_SET, false, "Fraction to upstream lump", "FDAS", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FDAS } },
			{ StandardDataSubtypes.FUAS,
				new DataSubtype(UnitsType.NOT_SET, false, "Fraction to donstream lump", "FUAS", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FUAS } },
			{ StandardDataSubtypes.ASPU,
				new DataSubtype(UnitsType.AREA, true, "Surface area upstream", "ASPU", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ASPU } },
			{ StandardDataSubtypes.CASPU,
				new DataSubtype(UnitsType.AREA, true, "Calculated ASPU", "CASPU", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CASPU } },
			{ StandardDataSubtypes.ASPD,
				new DataSubtype(UnitsType.AREA, true, "Surface area downstream", "ASPD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ASPD } },
			{ StandardDataSubtypes.CASPD,
				new DataSubtype(UnitsType.AREA, true, "Calculated ASPD", "CASPD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CASPD } },
			{ StandardDataSubtypes.ULPU,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Liq. Heat xfer coef., upstr.", "ULPU", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ULPU } },
			{ StandardDataSubtypes.CULPU,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Calculated ULPU", "CULPU", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CULPU } },
			{ StandardDataSubtypes.ULPD,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Liq. Heat xfer coef., downstr.", "ULPD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ULPD } },
			{ StandardDataSubtypes.CULPD,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Calculated ULPD", "CULPD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CULPD } },
			{ StandardDataSubtypes.UVPU,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Vap. Heat xfer coef., upstr.", "UVPU", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UVPU } },
			{ StandardDataSubtypes.CUVPU,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Calculated UVPU", "CUVPU", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CUVPU } },
			{ StandardDataSubtypes.UVPD,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Vap. Heat xfer coef., downstr.", "UVPD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UVPD } },
			{ StandardDataSubtypes.CUVPD,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Calculated UVPD", "CUVPD", DataTypes.PATH, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CUVPD } },
			{ StandardDataSubtypes.GU,
				new DataSubtype(UnitsType.AREA_DIFFUSIVITY, true, "Mass xfer coef., upstream", "GU", DataTypes.PATH, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.GU } },
			{ StandardDataSubtypes.CGU,
				new DataSubtype(UnitsType.AREA_DIFFUSIVITY, true, "Calculated GUx", "CGU", DataTypes.PATH, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.CGU } },
			{ StandardDataSubtypes.GD,
				new DataSubtype(UnitsType.AREA_DIFFUSIVITY, true, "Mass xfer coef., downstr.", "GD", DataTypes.PATH, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.GD } },
			{ StandardDataSubtypes.CGD,
				new DataSubtype(UnitsType.AREA_DIFFUSIVITY, true, "Calculated GDx", "CGD", DataTypes.PATH, FluidConstituents.A)
					{ StandardDataSubtype = StandardDataSubtypes.CGD } },

			{ StandardDataSubtypes.UA,
				new DataSubtype(UnitsType.CONDUCTANCE, false, "Tie conductance", "UA", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UA } },
			{ StandardDataSubtypes.QTIE,
				new DataSubtype(UnitsType.HEAT, false, "Tie heat rate", "QTIE", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.QTIE } },
			{ StandardDataSubtypes.DeltaT,
				new DataSubtype(UnitsType.DELTA_TEMPERATURE, false, "Delta Temp (node-lump)", "DeltaT", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DeltaT } },
			{ StandardDataSubtypes.UAM,
				new DataSubtype(UnitsType.NOT_SET, false, "UA multiplier", "UAM", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UAM } },
			{ StandardDataSubtypes.UB,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, false, "UA base term (U)", "UB", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UB } },
			{ StandardDataSubtypes.UEDT,
				new DataSubtype(UnitsType.NOT_SET, false, "UA temperature exponent", "UEDT", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UEDT } },
			{ StandardDataSubtypes.AHT,
				new DataSubtype(UnitsType.AREA, false, "Heat transfer area (A)", "AHT", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.AHT } },
			{ StandardDataSubtypes.TEF,
				new DataSubtype(UnitsType.TEMPERATURE, false, "Effective fluid temp.", "TEF", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.TEF } },
			{ StandardDataSubtypes.DUPN,
				new DataSubtype(UnitsType.NOT_SET, false, "Node-side dup. factor", "DUPN", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DUPN } },
			{ StandardDataSubtypes.DUPL,
				new DataSubtype(UnitsType.NOT_SET, false, "Lump-side dup. factor", "DUPL", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DUPL } },
			{ StandardDataSubtypes.XNUL,
				new DataSubtype(UnitsType.NOT_SET, false, "Laminar Nusselt no.", "XNUL", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XNUL } },
			{ StandardDataSubtypes.XNLM,
				new DataSubtype(UnitsType.NOT_SET, false, "Laminar Nu multiplier", "XNLM", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XNLM } },
			{ StandardDataSubtypes.XNLA,
				new DataSubtype(UnitsType.NOT_SET, false, "Laminar Nu bias", "XNLA", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XNLA } },
			{ StandardDataSubtypes.XNTM,
				new DataSubtype(UnitsType.NOT_SET, false, "Turbulent Nu multiplier", "XNTM", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XNTM } },
			{ StandardDataSubtypes.XNTA,
				new DataSubtype(UnitsType.NOT_SET, false, "Turbulent Nu bias", "XNTA", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XNTA } },
			{ StandardDataSubtypes.CDB,
				new DataSubtype(UnitsType.NOT_SET, false, "Dittus-Boelter scaling factor", "CDB", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CDB } },
			{ StandardDataSubtypes.UER,
				new DataSubtype(UnitsType.NOT_SET, false, "Reynolds no. exponent", "UER", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UER } },
			{ StandardDataSubtypes.UEC,
				new DataSubtype(UnitsType.NOT_SET, false, "Prandtl no. exponent, cooling", "UEC", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UEC } },
			{ StandardDataSubtypes.UEH,
				new DataSubtype(UnitsType.NOT_SET, false, "Prandtl no. exponent, heating", "UEH", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UEH } },
			{ StandardDataSubtypes.UEV,
				new DataSubtype(UnitsType.NOT_SET, false, "Viscosity ratio exponent", "UEV", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UEV } },
			{ StandardDataSubtypes.UED,
				new DataSubtype(UnitsType.NOT_SET, false, "Density ratio exponent", "UED", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UED } },
			{ StandardDataSubtypes.UEK,
				new DataSubtype(UnitsType.NOT_SET, false, "Conductivity ratio exponent", "UEK", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UEK } },
			{ StandardDataSubtypes.UECP,
				new DataSubtype(UnitsType.NOT_SET, false, "Spec. heat ratio exponent", "UECP", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UECP } },
			{ StandardDataSubtypes.UEP,
				new DataSubtype(UnitsType.NOT_SET, false, "Critical pressure ratio exponent", "UEP", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UEP } },
			{ StandardDataSubtypes.UET,
				new DataSubtype(UnitsType.NOT_SET, false, "Temperature ratio exponent", "UET", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.UET } },
			{ StandardDataSubtypes.RLAM,
				new DataSubtype(UnitsType.NOT_SET, false, "Lower tie transition Re limit", "RLAM", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RLAM } },
			{ StandardDataSubtypes.RTURB,
				new DataSubtype(UnitsType.NOT_SET, false, "Upper tie transition Re limit", "RTURB", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RTURB } },
			{ StandardDataSubtypes.CHFF,
				new DataSubtype(UnitsType.NOT_SET, false, "Critical heat flux factor", "CHFF", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CHFF } },
			{ StandardDataSubtypes.HFFL,
				new DataSubtype(UnitsType.NOT_SET, false, "Film boiling heat flux factor", "HFFL", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HFFL } },
			{ StandardDataSubtypes.XNB,
				new DataSubtype(UnitsType.NOT_SET, false, "Nuc. Boiling cut-off quality", "XNB", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XNB } },
			{ StandardDataSubtypes.NTWOP,
				new DataSubtype(UnitsType.NOT_SET, false, "Two-phase heat transfer status", "NTWOP", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.NTWOP, ValueType = ValueTypes.INTEGER } },
			{ StandardDataSubtypes.FQ,
				new DataSubtype(UnitsType.NOT_SET, false, "Apportionment fraction", "FQ", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FQ } },
			{ StandardDataSubtypes.ACCM,
				new DataSubtype(UnitsType.ACCELERATION, false, "Local acceleration", "ACCM", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.ACCM } },
			{ StandardDataSubtypes.DEPTH,
				new DataSubtype(UnitsType.LENGTH, false, "Depth of the wall node", "DEPTH", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DEPTH } },
			{ StandardDataSubtypes.THKL,
				new DataSubtype(UnitsType.LENGTH, false, "Thickness of liquid layer", "THKL", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.THKL } },
			{ StandardDataSubtypes.HCON,
				new DataSubtype(UnitsType.HEAT_TRANSFER_COEFFICIENT, true, "Condensing heat transfer coeff", "HCON", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.HCON } },
			{ StandardDataSubtypes.CSF,
				new DataSubtype(UnitsType.NOT_SET, false, "Surface roughness factor", "CSF", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.CSF } },
			{ StandardDataSubtypes.SPR,
				new DataSubtype(UnitsType.NOT_SET, false, "Prandtl number exponent S", "SPR", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.SPR } },
			{ StandardDataSubtypes.DCH,
				new DataSubtype(UnitsType.LENGTH, false, "Characteristic dimension", "DCH", DataTypes.TIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DCH } },

			{ StandardDataSubtypes.Vtot,
				new DataSubtype(UnitsType.VOLUME, false, "Total volume", "Vtot", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.Vtot } },
			{ StandardDataSubtypes.DeltaIP,
				new DataSubtype(UnitsType.PRESSURE, false, "Delta Pressure (A-B)", "DeltaIP", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DeltaIP } },
			{ StandardDataSubtypes.VHI,
				new DataSubtype(UnitsType.VOLUME, false, "Tank A volume upper limit", "VHI", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VHI } },
			{ StandardDataSubtypes.VLO,
				new DataSubtype(UnitsType.VOLUME, false, "Tank A volume lower limit", "VLO", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VLO } },
			{ StandardDataSubtypes.EMA,
				new DataSubtype(UnitsType.INERTANCE, false, "Inertial Term", "EMA", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.EMA } },
			{ StandardDataSubtypes.FPV,
				new DataSubtype(UnitsType.PRESSURE, false, "Forcing term", "FPV", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.FPV } },
			{ StandardDataSubtypes.PA,
				new DataSubtype(UnitsType.NOT_SET, false, "Tank A pressure coef.", "PA", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.PA } },
			{ StandardDataSubtypes.PB,
				new DataSubtype(UnitsType.NOT_SET, false, "Tank B pressure coef.", "PB", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.PB } },
			{ StandardDataSubtypes.VA,
				new DataSubtype(UnitsType.SPRING_CONSTANT, false, "Tank A volume coef.", "VA", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VA } },
			{ StandardDataSubtypes.VB,
				new DataSubtype(UnitsType.SPRING_CONSTANT, false, "Tank B volume coef.", "VB", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VB } },
			{ StandardDataSubtypes.DUPA,
				new DataSubtype(UnitsType.NOT_SET, false, "Tank A dup. factor", "DUPA", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DUPA } },
			{ StandardDataSubtypes.DUPB,
				new DataSubtype(UnitsType.NOT_SET, false, "Tank B dup. factor", "DUPB", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DUPB } },
			{ StandardDataSubtypes.DPAB,
				new DataSubtype(UnitsType.PRESSURE, false, "Pressure offset", "DPAB", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DPAB } },
			{ StandardDataSubtypes.DPDV,
				new DataSubtype(UnitsType.SPRING_CONSTANT, false, "Spring constant", "DPDV", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DPDV } },
			{ StandardDataSubtypes.VZRO,
				new DataSubtype(UnitsType.VOLUME, false, "Volume at zero force", "VZRO", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VZRO } },
			{ StandardDataSubtypes.XIL,
				new DataSubtype(UnitsType.NOT_SET, false, "Lower quality limit", "XIL", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XIL } },
			{ StandardDataSubtypes.XIH,
				new DataSubtype(UnitsType.NOT_SET, false, "Upper quality limit", "XIH", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.XIH } },
			{ StandardDataSubtypes.VSUB,
				new DataSubtype(UnitsType.VOLUME, false, "Subsaturated volume", "VSUB", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.VSUB } },
			{ StandardDataSubtypes.RCAP,
				new DataSubtype(UnitsType.LENGTH, false, "Capillary radius", "RCAP", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RCAP } },
			{ StandardDataSubtypes.RBP,
				new DataSubtype(UnitsType.LENGTH, false, "Capillary backpressure rad.", "RBP", DataTypes.IFACE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.RBP } },

			{ StandardDataSubtypes.GF,
				new DataSubtype(UnitsType.CONDUCTANCE, false, "FTie conductance", "GF", DataTypes.FTIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.GF } },
			{ StandardDataSubtypes.QF,
				new DataSubtype(UnitsType.HEAT, false, "FTie heat rate", "QF", DataTypes.FTIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.QF } },
			{ StandardDataSubtypes.DUPC,
				new DataSubtype(UnitsType.NOT_SET, false, "FTie duplication factor", "DUPC", DataTypes.FTIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DUPC } },
			{ StandardDataSubtypes.DUPD,
				new DataSubtype(UnitsType.NOT_SET, false, "FTie duplication factor", "DUPD", DataTypes.FTIE, FluidConstituents.NOT_SET)
					{ StandardDataSubtype = StandardDataSubtypes.DUPD } }
		};
        #endregion

        //--------------------------------------------//

        #region overrides
        /// <summary>
        /// Overrides Equals functionality to provide true only if the 2 types are exactly identical (every member has the same value).
        /// </summary>
        /// <param name="x">type to compare to</param>
        public bool Equals(DataSubtype x)
        {
            // With the overloaded ==, x == null first tests ReferenceEquals(x, null), so this
            // check does not recurse back into Equals. A null argument returns false.
            if (x == null) return false;
            // Enum fields are compared by value. The checks stop at the first difference, so
            // cheaper fields are tested before the string comparisons.
            if (this.Dimension != x.Dimension) return false;
            if (this.IsDimensionalOnlyIfPositive != x.IsDimensionalOnlyIfPositive) return false;
            // String != compares content ordinally, and it is null-aware: two null descriptions
            // are equal, while a null and an empty description differ.
            if (this.Description != x.Description) return false;
            // Compared as the base value, not the derived SindaDesignator. The G and RADK entries
            // share the base "G" but still differ here through Dimension, Description and
            // StandardDataSubtype.
            if (this.BaseSindaDesignator != x.BaseSindaDesignator) return false;
            // The same standard with different constituents is unequal. For example, CGL with A
            // differs from CGL with NOT_SET.
            if (this.FluidConstituent != x.FluidConstituent) return false;
            // Keeps a UDFA subtype distinct from a custom subtype that has an identical designator
            // and other fields.
            if (this.IsUDFA != x.IsUDFA) return false;
            // A custom subtype that copies every field of a catalogue entry still differs from
            // that entry here, because its key is CUSTOM rather than the entry's own key.
            if (this.StandardDataSubtype != x.StandardDataSubtype) return false;
            // DataType is compared directly, and the derived DataTypeFamily follows from it, so
            // the family needs no separate check.
            if (this.DataType != x.DataType) return false;

            // ValueType is not among the fields compared, and GetHashCode does not use it either.
            // Subtypes that differ only in ValueType are therefore equal and also hash alike,
            // which keeps the two methods consistent.
            return true;
        }

        /// <summary>
        /// Overrides ToString functionality to provide the SindaDesignator, but if that is blank, provides description (which can be blank for standard subtypes)
        /// </summary>
        public override string ToString()
        {
            // Tries three names in order: designator, then description, then the enum name of the
            // standard key. Traces: T gives "T"; CGL with A gives "CGLA". RECORDNUM has a null
            // base, so it gives "Record Number". DIMENSIONLESS has a null base and empty
            // description, so it gives "DIMENSIONLESS". A simple custom subtype named "Flux" has
            // base "", so it gives "Flux". A UDFA with a blank name gives "NOT_SET". The result is
            // not a unique key: G and RADK both print "G".
            if (!string.IsNullOrWhiteSpace(SindaDesignator))
                return (SindaDesignator); //if Sinda designator isnt null, use it
            else if (!string.IsNullOrWhiteSpace(Description))
                return (Description); //otherwise use the descrpition.
            else
                return (StandardDataSubtype.ToString()); //default just use the standard data subtype (will be blank if custom and underfined descrption).
        }

        /// <summary>
        /// Overrides Equals functionality to provide true only if 2 types are exactly identical.
        /// </summary>
        /// <param name="obj">type to compare to</param>
        public override bool Equals(object obj)
        {
            // Here obj is typed as object, so == is the reference comparison and not this class's
            // overloaded operator.
            if (obj == null)
                return false;

            // The is test also accepts instances of classes derived from DataSubtype.
            if (!(obj is DataSubtype))
                return false;

            // The cast cannot fail, because the is test above has already passed.
            DataSubtype x = (DataSubtype)obj;

            // Hands off to the typed overload, so both Equals entry points share the same field
            // checks.
            return (Equals(x));
        }

        /// <summary>
        /// Overrides ==  to provide true only if 2 types are exactly identical.
        /// </summary>
        /// <param name="x1">left hand of ==</param>
        /// <param name="x2">right hand of ==</param>
        public static bool operator ==(DataSubtype x1, DataSubtype x2)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(x1, null))
            {
                // A null left side equals only a null right side.
                return object.ReferenceEquals(x2, null);
            }

            // The static object.Equals returns true for the same reference and false if either
            // side is null. Otherwise it calls the virtual Equals(object) override, which leads to
            // the typed field comparison. A null right side is therefore handled here without
            // throwing.
            return object.Equals(x1, x2);
        }

        /// <summary>
        /// Overrides !=  to provide true only if 2 types are not exactly identical.
        /// </summary>
        /// <param name="x1">left hand of !=</param>
        /// <param name="x2">right hand of !=</param>
        public static bool operator !=(DataSubtype x1, DataSubtype x2)
        {
            // Uses the same static object.Equals, which also handles a null left side. For
            // example, null != null gives false and null != x gives true, exactly the negation of
            // ==.
            return !(object.Equals(x1, x2));
        }

        /// <summary>
        /// Provides a has function consistent with other overrides (basically, if 2 types are equal via Equals they will have the same hash).
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses only fields that Equals compares, so subtypes that compare equal
            // always produce the same hash.
            int hash = 17;
            int factor = 29;
            // Multiplication binds tighter than XOR, so this is (17 * 29) ^ Dimension's hash, that
            // is 493 XORed with the enum's hash.
            int retVal = hash * factor ^ Dimension.GetHashCode();
            // Each of these *= lines multiplies the running value by (29 ^ field hash).
            // Boolean.GetHashCode gives 1 for true and 0 for false, so this line multiplies by 28
            // or 29. For example, a running value of 493 becomes 13804 when true and 14297 when
            // false.
            retVal *= factor ^ IsDimensionalOnlyIfPositive.GetHashCode();
            // Description is read without a null check, so it must be non-null when hashing. The
            // catalogue always passes a string, and the UDFA constructor uses string.Empty. A
            // custom subtype built with a null description throws a NullReferenceException here.
            retVal *= factor ^ Description.GetHashCode();
            // Guarded because several catalogue entries, such as DIMENSIONLESS and RECORDNUM, have
            // a null base designator. Those entries skip this factor, which is consistent with
            // Equals treating two null designators as equal.
            if (this.BaseSindaDesignator != null) retVal *= factor ^ this.BaseSindaDesignator.GetHashCode();
            // The constituent's integer value is XORed with 29 and added rather than multiplied. A
            // different constituent on the same standard therefore shifts the running value, and
            // the later multiplications carry that change into the final hash.
            retVal += factor ^ ((int)FluidConstituent);
            // As with the flag above, this multiplies by 28 for UDFA subtypes and by 29 for all
            // others.
            retVal *= factor ^ IsUDFA.GetHashCode();
            // The integer values of the standard key and the data type feed the hash the same way.
            // CUSTOM and NOT_SET subtypes are distinguished here from catalogue copies.
            retVal *= factor ^ ((int)StandardDataSubtype);
            retVal *= factor ^ ((int)DataType);
            // The repeated multiplications overflow for most inputs. In C#'s default unchecked
            // context the value wraps around instead of throwing, which is acceptable for a hash.
            // Only the property that equal subtypes give equal hashes matters, not the particular
            // number.
            return retVal;
        }
        #endregion

        /// <summary>
        /// The kinds of value a DataSubtype can hold.
        /// </summary>
        public enum ValueTypes : int
        {
            /// <summary>
            /// DOUBLE is 0, the default of the enum. That is why every subtype from the custom
            /// constructors, and every catalogue entry that does not set ValueType, reports DOUBLE.
            /// </summary>
            DOUBLE = 0,
            /// <summary>
            /// Set explicitly in the catalogue for count- and flag-like entries such as RECORDNUM,
            /// IDGC, IPDC, MREG, MODO, MCH, ISCHOK and NTWOP.
            /// </summary>
            INTEGER = 1,
            /// <summary>
            /// No catalogue entry uses STRING. Among the constructors, only the UDFA constructor
            /// can set it directly.
            /// </summary>
            STRING = 2,
            /// <summary>
            /// Like STRING, BOOL appears in no catalogue entry and reaches a subtype only through
            /// the UDFA constructor or a copy of such a subtype.
            /// </summary>
            BOOL = 3,
        }
    }
}
