/*
 * Records which unit is in use for each physical quantity: one enum property apiece for orbit
 * length, model length, time, energy, temperature, mass, pressure, angle, force, current and
 * voltage, plus a FloCAD output choice and a UnitsDefData definition. Every constructor first
 * applies SetToSI. The other constructors then overwrite fields from a copy, from two packed
 * integer codes read from a dataset, or from a text expression split into basic unit tokens. Text
 * overloads turn each enum into a short label for ToString. Equals, the operators and GetHashCode
 * all work from the twelve enum fields plus def, which gives value equality.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace OpenTDv63
{
    [DataContract]
    public class UnitsData : ITdDerived, IEquatable<UnitsData>
    {

        #region enums
        /// <summary>
        /// The allowable types of units.
        /// </summary>
        public enum UnitsType
        {
            /// <summary>
            /// DIMENSIONLESS is pinned to -1, so implicit numbering starts with ORBIT_LENGTH at 0
            /// and every later member's integer value depends on its position; inserting a member
            /// renumbers all that follow.
            /// </summary>
            DIMENSIONLESS = -1,
        
            ORBIT_LENGTH,
            MODEL_LENGTH,
            TIME,
            ENERGY,
            TEMP,
            MASS,
            PRESSURE,
            ANGLE,
            COND_PER_LENGTH,
            COND_PER_AREA,
            DENSITY,
            SPEC_HEAT,
            VOLUME,
            THERMAL_MASS,
            AREA,
            COND,
            HEAT_RATE,
            FLUX,
            VOLUME_Q,
            MASS_FLOWRATE,
            VOLUME_FLOWRATE,
            MASS_PER_LENGTH,
            TEMP_ABS,
            ENERGY_PER_MASS,
            GRAVITY,
            ENERGY_PER_LENGTH,
            VELOCITY,
            UNITS_NOT_SET,
            VOLTS_PER_TEMP,	
            VISCOSITY,
            FORCE,
            SURFACE_TENSION,
            ENTHALPY,
            ENTROPY,
            INERTIAL,
            PRESSUREPERVOLUME,
            MULTIUNITS,
            MASS_FLUX,
            ENERGY_PER_AREA,
            INVERSE_VOLUME,
            ROTATION,
            MOMENTOFINERTIA,
            TORQUE,
            HEAT_RATE_PER_DEG,
            VOLTAGE,
            CURRENT,
            RESISTANCE,
            RESISTIVITY,
            INVERSE_PRESSURE,
            MASS_FLOWRATE_PER_PRESSURE,
            MASS_FLOWRATE_PER_ENTHALPY,
        };

        public enum FlocadOutputUnitsType
        {
            SI,
            ENG
        };

        /// <summary>
        /// \internal \brief Units for orbit length
        /// \endinternal
        /// </summary>
        public enum OrbitLength 
        {
            /// <summary>
            /// Member order matters here and in the other enums that SetFromDataset decodes. A
            /// stored digit minus one is cast straight to the enum, so digit 1 means KM and digit 5
            /// means NM.
            /// </summary>
            KM,
            FT,
            M,
            MILE,
            NM
        };

        /// <summary>
        /// \internal \brief Units for model length
        /// \endinternal
        /// </summary>
        public enum ModelLength 
        {
            MET,
            CM,
            MM,
            FEET,
            INCH
        };

        /// <summary>
        /// \internal \brief Units for time
        /// \endinternal
        /// </summary>
        public enum Time  
        {
            SEC,
            MIN,
            HR
        };


        public enum Energy 
        {
            J,
            KJ,
            BTU,
            MILLI_J,
            WATT_HOUR
        };

        public enum Temp 
        {
            K,
            C,
            F,
            R
        };
        public enum Mass
        {
            KG,
            GRAM,
            LBM,
            SLUG
        };
        
        public enum Pressure
        {
            /// <summary>
            /// PA is index 0, but a stored pressure digit of 0 does not leave pressure alone:
            /// SetFromDataset turns it into index 9, which is MPA.
            /// </summary>
            PA,
            PSI,
            PSF,
            ATM,
            TORR,
            INHG,
            INH2O,
            BAR,
            KPA,
            MPA,
            GPA,
            MPSI,
            PSIG
        };
        
        public enum Angle
        {
            DEGREES,
            RADIANS
        };


        public enum Force
        {
            N,
            LBF
        };


        public enum Current
        {
            AMPS,
            MILLI_AMPS,
            MICRO_AMPS
        };
        
        public enum Voltage
        {
            VOLTS,
            MILLI_VOLTS,
            MICRO_VOLTS
        };


        public enum Resistance
        {
            OHM,
            MILLI_OHM,
            MICRO_OHM
        }
        #endregion
            
        /// <summary>
        /// Every other constructor chains here, so any quantity they do not set stays at the SI
        /// choice and def starts as an empty definition.
        /// </summary>
        public UnitsData()
        {
            SetToSI();
        }

        /// <summary>
        /// Construct from units expression (example: "BTU/s-ft(degF-hr)" )
        /// </summary>
        /// <param name="unitsExpression"></param>
        public UnitsData(string unitsExpression)
            : this()
        {
            // Because the SI defaults come first, an expression naming only some quantities
            // changes only those; "psi" alone yields SI units with pressure in psi. A false result
            // throws OpenTDException quoting the text.
            if (!SetFromUnitsExpression(unitsExpression))
                throw new OpenTDException("Could not parse '" + unitsExpression + "' as a units expression.");
        }

        /// <summary>
        /// TdUnits and TdUnits2 are packed digit codes; fields whose digit is 0 keep the SI value
        /// that the default constructor sets.
        /// </summary>
        public UnitsData(long TdUnits, long TdUnits2)
            : this()
        {
            // Pressure is the exception to the zero rule, since a zero pressure digit selects MPA.
            // A TdUnits or TdUnits2 too small to hold its fields raises OpenTDException.
            SetFromDataset(TdUnits, TdUnits2);
        }

        public UnitsData(UnitsData source)
            : this()
        {
            // SetFrom replaces the empty def made by SetToSI with a separate copy of source.def;
            // source must be non-null.
            SetFrom(source);
        }

        #region ITdDerived Members

        /// <summary>
        /// These members are implemented explicitly, so they are reachable only through an
        /// ITdDerived reference.
        /// </summary>
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Solver\UnitsConverter.h"; } }
        string ITdDerived.TdClassName { get { return null; } }
        

        #endregion

        /// <summary>
        /// \internal \brief The units used for FloCAD output
        /// \endinternal
        /// 
        /// </summary>
        [DataMember]
        public FlocadOutputUnitsType FlocadOutputUnits{get; set;} 
        /// <summary>
        /// \internal \brief Orbit length units
        /// \endinternal
        /// </summary>
        [DataMember]
        public OrbitLength orbitLength {get; set;} 
        /// <summary>
        /// \internal \brief Model length units
        /// \endinternal
        /// </summary>
        [DataMember]
        public ModelLength modelLength {get; set;} 
        /// <summary>
        /// \internal \brief Time units
        /// \endinternal
        /// </summary>
        [DataMember]
        public Time time {get; set;} 
        /// <summary>
        /// \internal \brief Energy units
        /// \endinternal
        /// </summary>
        [DataMember]
        public Energy energy {get; set;}
        /// <summary>
        /// \internal \brief Temperature units
        /// \endinternal 
        /// </summary>
        [DataMember]
        public Temp temp {get; set;}
        /// <summary>
        /// \internal \brief Mass units
        /// \endinternal
        /// </summary>
        [DataMember]
        public Mass mass {get; set;}
        /// <summary>
        /// \internal \brief Pressure units  
        /// \endinternal
        /// </summary>
        [DataMember]
        public Pressure pressure {get; set;} 
        /// <summary>
        /// \internal \brief Angle units
        /// \endinternal
        /// </summary>
        [DataMember]
        public Angle angle {get; set;}
        /// <summary>
        /// \internal \brief Force units
        /// \endinternal
        /// </summary>
        [DataMember]
        public Force force {get; set;}
        [DataMember]
        public Current current { get; set; }
        [DataMember]
        public Voltage voltage { get; set; }
        /// <summary>
        /// \internal \brief Definition of units in the set
        /// \endinternal
        /// </summary>
        [DataMember]
        public UnitsDefData def { get; set; } 


        /// <summary>
        /// All three name methods look up the dimension object for the quantity through
        /// Units.GetDimension. GetName needs no instance, while GetUnitsName and GetTitle hand this
        /// instance to that object.
        /// </summary>
        public static string GetName(UnitsType type) 
        {
            return Units.GetDimension(type).GetName();
        }

        public string GetUnitsName(UnitsType type)
        {
            return Units.GetDimension(type).GetUnitsName(this);
        }

        public string GetTitle(UnitsType type) 
        {
            return Units.GetDimension(type).GetTitle(this);
        }

        public static string Text(OrbitLength units) 
        {
	        // Each Text overload starts from a fallback string and returns it for any value with
	        // no case, such as an integer cast to the enum outside its members. The labels feed
	        // ToString.
	        string txt = "unknown";

	        switch (units) 
            {
            case OrbitLength.KM :  txt = "km" ;      break;
            case OrbitLength.FT :  txt = "ft" ;      break;	
            case OrbitLength.M :   txt = "m" ;       break;	
            case OrbitLength.MILE :txt = "miles" ;	 break;
            case OrbitLength.NM : txt = "nm" ;       break;
	        }
	        return txt;
        }
        public static string Text(ModelLength units)
        {
	        string txt = "unknown";

	        switch (units) 
            {
            case ModelLength.MET : txt = "m" ;	      break;
            case ModelLength.CM :   txt = "cm" ;      break;
            case ModelLength.MM :   txt = "mm" ;      break;	
            case ModelLength.FEET : txt = "ft" ;      break;
            case ModelLength.INCH : txt = "in" ;      break;
	        }
        	
	        return txt;
        }

        public static string Text(Time units) 
        {
	        string txt = "unknown";

	        switch (units) 
            {
                case UnitsData.Time.SEC: txt = "s"; break;
                case UnitsData.Time.MIN: txt = "min"; break;
                case UnitsData.Time.HR: txt = "hr"; break;
	        }
    	
	        return txt;
        }

        public static string Text(Energy units)
        {
	        string txt = "unknown";
        	
	        switch (units) 
            {
                case UnitsData.Energy.J: txt = "J"; break;
                case UnitsData.Energy.KJ: txt = "kJ"; break;
                case UnitsData.Energy.BTU: txt = "BTU"; break;	
                case UnitsData.Energy.MILLI_J: txt = "mJ"; break;	
                case UnitsData.Energy.WATT_HOUR: txt = "W hr"; break;	
    
	        }
	        return txt;
        }

        public static string Text(Temp units) 
        {
	        string txt = "unknown";
        	
	        switch (units) 
            {
                case UnitsData.Temp.K: txt = "K"; break;
                case UnitsData.Temp.C: txt = "C"; break;
                case UnitsData.Temp.F: txt = "F"; break;
                case UnitsData.Temp.R: txt = "R"; break;

	        }
	        return txt;
        }

        
        public static string Text(Mass units) 
        {
	        string txt = "unknown";
        	
	        switch (units) 
            {
                case UnitsData.Mass.KG: txt = "kg"; break;
                case UnitsData.Mass.GRAM: txt = "g"; break;
                case UnitsData.Mass.LBM: txt = "lbm"; break;	
                case UnitsData.Mass.SLUG: txt = "slug"; break;	

	        }
	        return txt;
        }

        
        public static string Text(Pressure units)
        {
	        string txt = "unknown";
        	
	        switch (units) 
            {
                case UnitsData.Pressure.PA: txt = "Pa"; break;

                case UnitsData.Pressure.PSI: txt = "psi"; break;
                case UnitsData.Pressure.PSF: txt = "psf"; break;
                case UnitsData.Pressure.ATM: txt = "atm"; break;
                case UnitsData.Pressure.TORR: txt = "torr"; break;
                case UnitsData.Pressure.INHG: txt = "in Hg"; break;
                case UnitsData.Pressure.INH2O: txt = "in H2O"; break;
                case UnitsData.Pressure.BAR: txt = "bar"; break;
                case UnitsData.Pressure.KPA: txt = "kPa"; break;
                case UnitsData.Pressure.MPA: txt = "MPa"; break;
                case UnitsData.Pressure.GPA: txt = "GPa"; break;
                case UnitsData.Pressure.MPSI: txt = "Mpsi"; break;  
                case UnitsData.Pressure.PSIG: txt = "psig"; break;
	        }

	        return txt;
        }

        
        public static string Text(Angle units)
        {
	        string txt = "unknown";
        	
	        switch (units) 
            {
                case UnitsData.Angle.DEGREES: txt = "deg"; break;
                case UnitsData.Angle.RADIANS: txt = "rad"; break;
	        }
	        return txt;
        }

        
        public static string Text(Force units) 
        {
	        string txt = "unknown";
        	
	        switch (units) 
            {
                case UnitsData.Force.N: txt = "N"; break;
                case UnitsData.Force.LBF: txt = "lbf"; break;

	        }
	        return txt;
        }

        public static string Text(Current units) 
        {
            switch (units) 
            {
                case UnitsData.Current.AMPS:
                    return "A";
                case UnitsData.Current.MICRO_AMPS:
                    return "uA";
                case UnitsData.Current.MILLI_AMPS:
                    return "mA";
            }

            return "unkonwn";
      }

        public static string Text(Voltage units) 
        {
            switch (units) 
            {

                case UnitsData.Voltage.MICRO_VOLTS:
                    return "uV";
                case UnitsData.Voltage.MILLI_VOLTS:
                    return "mV";
                case UnitsData.Voltage.VOLTS:
                    return "V";
            }

            return "unkonwn";
      }

        public static string Text(Resistance units) 
        {
            switch (units) 
            {
                case UnitsData.Resistance.MICRO_OHM:
                    return "uohm";
                case UnitsData.Resistance.MILLI_OHM:
                    return "mohm";
                case UnitsData.Resistance.OHM:
                    return "ohm";
            }

            return "unkonwn";
        }
        
        /// <summary>
        /// Used by the default constructor. Angle stays in degrees even here, orbit length is km
        /// while model length is metres, and def is replaced with a new empty UnitsDefData,
        /// dropping any previous definition.
        /// </summary>
        public void SetToSI() 
        {
            FlocadOutputUnits = UnitsData.FlocadOutputUnitsType.SI;
            orbitLength = UnitsData.OrbitLength.KM;
            modelLength = UnitsData.ModelLength.MET;
            time = UnitsData.Time.SEC;
            energy = UnitsData.Energy.J;
            temp = UnitsData.Temp.K;
            mass = UnitsData.Mass.KG;
            pressure = UnitsData.Pressure.PA;
            angle = UnitsData.Angle.DEGREES;
            force = UnitsData.Force.N;
            current = UnitsData.Current.AMPS;
            voltage = UnitsData.Voltage.VOLTS;
            def = new UnitsDefData();
        }

        /// <summary>
        /// English preset: orbit length NM, model length FEET, HR, BTU, F, LBM, PSI and LBF,
        /// keeping degrees, amps and volts as in SetToSI; def is reset the same way.
        /// </summary>
        public void SetToEng()
        {
            FlocadOutputUnits = FlocadOutputUnitsType.ENG;
            orbitLength = UnitsData.OrbitLength.NM;
            modelLength = UnitsData.ModelLength.FEET;
            time = UnitsData.Time.HR;
            energy = UnitsData.Energy.BTU;
            temp = UnitsData.Temp.F;
            mass = UnitsData.Mass.LBM;
            pressure = UnitsData.Pressure.PSI;
            angle = UnitsData.Angle.DEGREES;
            force = UnitsData.Force.LBF;
            current = UnitsData.Current.AMPS;
            voltage = UnitsData.Voltage.VOLTS;
            def = new UnitsDefData();
        }

        /// <summary>
        /// Copies every enum field and builds a new UnitsDefData from source.def, whose copy
        /// constructor makes new lists, so later edits to either instance's def lists stay
        /// separate. source and source.def must both be non-null.
        /// </summary>
        public void SetFrom(UnitsData source)
        {
            FlocadOutputUnits = source.FlocadOutputUnits;
            orbitLength = source.orbitLength;
            modelLength = source.modelLength;
            time = source.time;
            energy = source.energy;
            temp = source.temp;
            mass = source.mass;
            pressure = source.pressure;
            angle = source.angle;
            force = source.force;
            current = source.current;
            voltage = source.voltage;
            def = new UnitsDefData(source.def);
        }


        /// <summary>
        /// Create units based on the two dataset <c>UNITS</c> variables.
        /// </summary>
        /// <param name="TdUnits"><c>UNITS</c> variable from the dataset.</param>
        /// <param name="TdUnits2"><c>UNITS_2</c> variable from the dataset, or <c>PARAM</c> for a veiw file.</param>
	    public void SetFromDataset(long TdUnits, long TdUnits2) 
        {
            long vartemp;
            long divider=10;
            int caseval;

            // Sets the width of each packed field: 10 keeps one decimal digit per field, while a
            // TdUnits of at least 10^18 switches to two digits per field. The width chosen from
            // TdUnits is also used for TdUnits2.
            if(TdUnits >= Math.Pow(10, 18))
            {
            divider =100;
            }

            // The lowest field of TdUnits is read into vartemp and then overwritten, so it affects
            // no unit; decoding starts at the next field.
            vartemp = TdUnits % divider;
            long workvar = TdUnits /divider;

            // Throws when TdUnits holds nothing beyond that lowest field, for example any value
            // from 0 to 9 in one-digit mode, or when it is negative.
            if (workvar <=0 )
                throw new OpenTDException("Problem decoding TdUnits.");

            // Fields then run upward: mass, energy, model length, orbit length, time, pressure,
            // temperature, force. Example 232354331 in one-digit mode: after the 1 is dropped, the
            // digits 3, 3, 4, 5, 3, 2, 3, 2 give LBM, BTU, FEET, NM, HR, PSI, F and LBF.
            vartemp = workvar % divider;
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval = (int)vartemp; 
            workvar /= divider;
	        // The enum cast does not check range, so a mass digit above 4 stores a value with no
	        // named Mass member, which Text later reports with its fallback string.
	        if(caseval >= 0 ) 
                mass = (UnitsData.Mass)caseval;

            vartemp = workvar % divider; 
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval  = (int)vartemp;    
            workvar /= divider;
            if(caseval >=0 ) 
                energy =(UnitsData.Energy) caseval;

            vartemp =  workvar % divider; 
            vartemp = vartemp -1; // for historical reasons lets have 0 be reference unit 
            caseval = (int)vartemp;
            workvar /= divider;
            if( caseval >=0 ) 
                modelLength = (UnitsData.ModelLength)caseval;

            vartemp = workvar % divider;
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval =(int) vartemp;
            workvar /= divider;
            if( caseval >= 0 ) 
                orbitLength = (UnitsData.OrbitLength)caseval;

            vartemp = workvar % divider;
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval =(int) vartemp ;
            workvar /= divider;
            if( caseval >= 0) 
                time = (UnitsData.Time)caseval;

            vartemp = workvar % divider;
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval = (int)vartemp;
            // For a zero pressure digit, caseval -1 is replaced by 9, which is Pressure.MPA, so
            // unlike the other fields pressure is always assigned. In one-digit mode this is the
            // only way to reach MPA, because digit 9 gives KPA.
            if(caseval == -1) caseval = 9;
            workvar /= divider;
            if( caseval >= 0 ) 
                pressure = (UnitsData.Pressure)caseval;

            vartemp = workvar % divider;
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval = (int)vartemp;
            workvar /= divider;
            if(caseval >= 0) 
                temp = (UnitsData.Temp)caseval;

            vartemp =  workvar % divider;
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval = (int)vartemp;
            // Force is the last TdUnits field; any higher digits or digit pairs are ignored.
            if(caseval >=0 ) 
                force = (UnitsData.Force)caseval;

            
            // Unlike TdUnits, the lowest field of TdUnits2 is used, and it gives the angle. All
            // TdUnits fields have already been assigned by the time the next check can throw.
            vartemp = TdUnits2 % divider;
            workvar = TdUnits2 / divider;
            
            // TdUnits2 needs at least two fields; 5 in one-digit mode throws.
            if (workvar <= 0)
                throw new OpenTDException("Problem decoding TdUnits2.");

            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval = (int)vartemp;
            if(caseval >= 0) 
                angle = (UnitsData.Angle)caseval;

            // Voltage comes next, then current. Example TdUnits2 = 312: 2 gives RADIANS, 1 gives
            // VOLTS and 3 gives MICRO_AMPS; a 0 in either place keeps the existing value.
            vartemp = workvar % divider;
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval = (int)vartemp;
            workvar /= divider;
	        if(caseval >=0 ) 
                voltage = (UnitsData.Voltage)caseval;

            vartemp = workvar % divider;
            vartemp = vartemp - 1; // for historical reasons lets have 0 be reference unit 
            caseval = (int)vartemp;
            workvar /= divider;
	        if(caseval >=0 ) 
                current = (UnitsData.Current)caseval;
            }


        /// <summary>
        /// Matches one token case-insensitively by lowering it and sets the single quantity it
        /// names; an unknown token returns false and changes nothing. Note that "m" sets model
        /// length while "km", "miles" and "nm" set orbit length.
        /// </summary>
        private bool SetFromBasicUnit(string str)
        {
            switch (str.ToLower())
            {
                case "amp": current = Current.AMPS; break;
                case "atm": pressure = Pressure.ATM; break;
                case "bar": pressure = Pressure.BAR; break;
                case "btu": energy = Energy.BTU; break;
                case "c" : temp = Temp.C; break; 
                case "cm" : modelLength = ModelLength.CM; break;
                case "degrees" : angle = Angle.DEGREES; break;
                case "f" : temp = Temp.F; break;
                case "ft" : modelLength = ModelLength.FEET; break;
                case "g" : mass = Mass.GRAM; break;
                case "gpa" : pressure = Pressure.GPA; break;
                case "hr" : time = Time.HR; break;
                case "in" : modelLength = ModelLength.INCH; break;
                // Entries containing a space match only when the expression keeps them as one
                // token; SetFromUnitsExpression does not split on spaces, so "in H2O" alone
                // arrives here whole.
                case "in h2o" : pressure = Pressure.INH2O; break;
                case "in hg" : pressure = Pressure.INHG; break;
                case "j" : energy = Energy.J; break;
                case "k" : temp = Temp.K; break;
                case "kg" : mass = Mass.KG; break;
                case "kj" : energy = Energy.KJ; break;
                case "km" : orbitLength = OrbitLength.KM; break;
                case "kpa" : pressure = Pressure.KPA; break;
                case "lbf" : force = Force.LBF; break;
                case "lbm" : mass = Mass.LBM; break;
                case "m" : modelLength = ModelLength.MET; break;
                case "microamp" : current = Current.MICRO_AMPS ; break;
                case "microvolt" : voltage = Voltage.MICRO_VOLTS ; break;
                case "miles" : orbitLength = OrbitLength.MILE; break;
                case "milliamp" : current = Current.MILLI_AMPS; break;
                case "millivolt" : voltage = Voltage.MILLI_VOLTS; break;
                case "min" : time = Time.MIN; break;
                case "mj" : energy = Energy.MILLI_J; break;
                case "mm" : modelLength = ModelLength.MM; break;
                case "mpa" : pressure = Pressure.MPA; break;
                case "mpsi" : pressure = Pressure.MPSI; break;
                case "n" : force = Force.N; break;
                case "nm" : orbitLength = OrbitLength.NM; break;
                case "pa" : pressure = Pressure.PA; break;
                case "psf" : pressure = Pressure.PSF; break;
                case "psi" : pressure = Pressure.PSI; break;
                case "psig" : pressure = Pressure.PSIG; break;
                case "r" : temp = Temp.R; break;
                case "radians" : angle = Angle.RADIANS; break;
                case "s" : time = Time.SEC; break;
                case "slug" : mass = Mass.SLUG; break;
                case "torr" : pressure = Pressure.TORR; break;
                case "volt" : voltage = Voltage.VOLTS; break;
                case "watt hour" : energy = Energy.WATT_HOUR; break;

                default: return false;
            }

            return true;
        }

        /// <summary>
        /// Matches tokens made only of ASCII digits, which SetFromUnitsExpression treats as
        /// exponents and drops.
        /// </summary>
        static readonly Regex allDigits = new Regex("^[0-9]+$"); 

        /// <summary>
        /// Sets all the dimensions in this <c>UnitsData</c> based on an expression.
        /// </summary>
        /// <param name="str">UnitsData expression, for example "Btu/s-ft(degF-hr)"</param>
        /// <returns>True if the entire string was succesfully parsed.</returns>
        public bool SetFromUnitsExpression(string str)
        {
            int d;
            int start = 0;

            // This first pass puts a '^' before any exponent written without one. The loop takes
            // find_first_of as giving the next digit at or after start, or -1 when none is left.
            // Example: "lbm/hr2" becomes "lbm/hr^2".
            while ((d = str.find_first_of("0123456789", start)) != -1)
            {
                // Only the first digit of a run is treated this way, because after it start moves
                // past that digit and the next digit then sits at start; "m10" becomes "m^10", not
                // "m^1^0". d > start also guarantees d >= 1, so str[d - 1] is in range.
                if (d > start)
                {
                    // A digit inside "H2O" is not an exponent. The length test runs first, so
                    // Substring(d - 1, 3) is reached only when a character follows the digit; a
                    // digit at the end of the string skips the H2O test.
                    if (str.Length <= d + 1 || str.Substring(d - 1, 3).ToLower() != "h2o")  //handles H2O rule
                    {
                        if (str[d - 1] != '^')        // no '^' before 
                        {
                            // Inserting at d shifts the digit right by one, so d is advanced to
                            // keep pointing at it.
                            str = str.Insert(d, "^");   // inserts string that reads, "lbm/hr^2"
                            d++;
                        }
                    }
                }
                start = d+1;
            }

            // Splitting on these separators leaves unit names and exponent numbers. Spaces are not
            // separators, so "in Hg" stays one token.
            char[] delim = {'/', '-', '(', ')', '^'};
            List<string> individuals = new List<string>(str.Split(delim, StringSplitOptions.RemoveEmptyEntries));
            // Removes pure-digit tokens but keeps "1", which the final loop later skips. Each
            // RemoveAt is followed by i-- so the element that slides into position i is checked
            // too.
            for (int i = 0; i < individuals.Count; i++)
                if (individuals[i] != "1" && allDigits.IsMatch(individuals[i]))
			    {
                    individuals.RemoveAt(i);
                    i--;
			    }

            // An empty string, or one made only of exponents such as "2", leaves no tokens and
            // fails.
            if (individuals.Count < 1)
                return false;

            // Rewrites special tokens: a watt token becomes J and s appended at the end, so
            // "W/m2-K" sets model length MET, temperature K, energy J and time SEC. A Revolution
            // token becomes the "1" placeholder.
            for(int i=0 ; i < individuals.Count; i++)
			{
                if (individuals[i].Equals("W", StringComparison.OrdinalIgnoreCase))
				{
                    individuals.RemoveAt(i);
                    i--;
                    individuals.Add("J");  
                    individuals.Add("s"); 
				} 
				else if (individuals[i].Equals("Revolution", StringComparison.OrdinalIgnoreCase)) 
				{
                    individuals[i] = "1";  
				}			 
			}

            // With a single token, the result is simply whether that token is recognised.
            if (individuals.Count == 1)
                return SetFromBasicUnit(individuals[0]);

            bool ret = true;

            // Every token other than "1" is applied even after a failure, so a false result can
            // still leave some quantities changed. A later token for the same quantity overrides
            // an earlier one, so "ft/in" ends with INCH.
            foreach(string ss in individuals)
                if (ss != "1")
                {
                    if (!SetFromBasicUnit(ss))
                        ret = false;
                }

            return ret;
        }


        /// <summary>
        /// Converts <c>UnitsData</c> to a human readable string.
        /// </summary>
        public override string ToString()
        { 
            // Compares against Units.SI and Units.Eng with the overloaded ==, which checks field
            // by field including def, so a value equal to either prints just that name. Otherwise
            // the labels follow the order model length, temperature, energy, time, mass, orbit
            // length, pressure, force, angle, current, voltage, then the FloCAD enum name. For
            // example, the SetToSI values with temp set to C read "m, C, J, s, kg, km, Pa, N, deg,
            // A, V, FloCAD = SI".
            if (this == Units.SI)
                return "SI";
            if (this == Units.Eng)
                return "Eng";
            return string.Format("{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, FloCAD = {11}",
                Text(modelLength),
                Text(temp),
                Text(energy),
                Text(time),
                Text(mass),
                Text(orbitLength),
                Text(pressure),
                Text(force), 
                Text(angle),
                Text(current),
                Text(voltage),
                FlocadOutputUnits);
        }

        /// <summary>
        /// Compares each of the twelve enum fields, then def through UnitsDefData's ==, which
        /// compares its three lists via SequencesEqual. The x == null test goes through the
        /// overloaded operator, which is true only for a null x and does not call back into this
        /// method.
        /// </summary>
        public bool  Equals(UnitsData x){
			if(x==(UnitsData)null)
				return false;
			if(!(this.FlocadOutputUnits==x.FlocadOutputUnits))
				return false;
			if(!(this.orbitLength==x.orbitLength))
				return false;
			if(!(this.modelLength==x.modelLength))
				return false;
			if(!(this.time==x.time))
				return false;
			if(!(this.energy==x.energy))
				return false;
			if(!(this.temp==x.temp))
				return false;
			if(!(this.mass==x.mass))
				return false;
			if(!(this.pressure==x.pressure))
				return false;
			if(!(this.angle==x.angle))
				return false;
			if(!(this.force==x.force))
				return false;
			if(!(this.current==x.current))
				return false;
			if(!(this.voltage==x.voltage))
				return false;
			if(!(this.def==x.def))
				return false;
			return true;
			}		
		public override bool Equals(object obj){
			if( obj == null )return false;
			if(!(obj is UnitsData))return false;
			UnitsData x = (UnitsData)obj;
			return this.Equals(x);
			}
		
		/// <summary>
		/// Two nulls are equal and a single null is unequal. Otherwise object.Equals reaches the
		/// virtual Equals(object) and so the field comparison; != is its exact negation.
		/// </summary>
		public static bool operator == (UnitsData x1, UnitsData x2){
		   if( ((object)x1)==null)return ((object)x2)==null;
		   return object.Equals(x1,x2);
		   }
		public static bool operator != (UnitsData x1 , UnitsData x2){
			return !object.Equals(x1,x2);
			}
		
		/// <summary>
		/// Combines the same fields Equals compares, so equal instances hash alike. Each factor
		/// XORs a field with 29, and in the default unchecked context the product wraps on
		/// overflow. def must be non-null.
		/// </summary>
		public override int GetHashCode(){
				int p=17;
				int seed = 29;
				return p*seed*(seed^(int)this.FlocadOutputUnits)*(seed^(int)this.orbitLength)*(seed^(int)this.modelLength)*(seed^(int)this.time)*(seed^(int)this.energy)*(seed^(int)this.temp)*(seed^(int)this.mass)*(seed^(int)this.pressure)*(seed^(int)this.angle)*(seed^(int)this.force)*(seed^(int)this.current)*(seed^(int)this.voltage)*(seed^this.def.GetHashCode());
				}


    }
}
