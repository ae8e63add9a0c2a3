/*
 * Holds the control parameters for a solver run as serializable properties, many of them carrying
 * units through Dimensional<T>. The constructor first switches the working units to SI, assigns
 * the numeric defaults, and restores the previous units. Only then does it create the expression
 * holders and the output switches, which carry no units. Most parameters come in pairs: a value,
 * and an ExpressionData with the same name plus Exp, both marked for serialization. The ITdDerived
 * members report version 15 and a source path, and can only be reached through the interface.
 */
using System.Runtime.Serialization;
using CRlog4net;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    [DataContract]
    public class SindaControlData : ITdDerived
    {
        /// <summary>
        /// This runs only on construction. DataContractSerializer does not call constructors when
        /// it reads an instance, so a deserialized object gets none of these defaults, and any
        /// member missing from the data stays null, zero or false.
        /// </summary>
        public SindaControlData()
        {
            // The unit switch comes before any Dimensional assignment below and the restore comes
            // after the last one. Every literal in between is therefore assigned while SI is the
            // working system, whatever units the caller had active. An assignment moved outside
            // the pair would no longer be under SI.
            Units.SaveWorkingUnitsAndSetToSI();

            abszro = 0.0 ;
          // The Stefan–Boltzmann constant in SI, 5.6704e-08 W/(m²·K⁴); dividing by 1 leaves the
          // value unchanged.
          sigma = 5.6704e-08/1 ;
          nloops  = ( 1000 );
          nloopt  = ( 100 );
          timeo = 0.0 ;
          timend = 0.0 ;
          dtimes = 0.0 ;
          patmos = 0.0 ;
          accelx = 0.0 ;
          accely = 0.0 ;
          accelz = 0.0 ;
          accelFromPreferences = true ;
          arlxca = ( 0.001 ) ;
          extlim = ( 5.0 ) ;
          iterxt = ( 3 ) ;
          // AUTO_DETERMINE is the fifth member of the enum below, so its value is 4.
          solutionType= SolutionType.AUTO_DETERMINE ;
          ebalsa = ( 0.01 ) ;
          iterot = ( 0 ) ;
          ithold = ( 0 ) ;
          output = 0.0 ;
          atmpca = 1.0e30 ;
          dtmpca = ( 50.0 ) ;
          dtimei = 0.0 ;
          dtimel = 0.0 ;
          dtimeh = 1.0e30 ;
          csgfac = ( 1.0 ) ;
          opeitr = ( 0 ) ;
          nvarb1 = ( 0 ) ;
          fbebala = ( 0.1 ) ;
          sparseg = ( 0.001 ) ;
          dtsizf = ( 0.1 ) ;
          dttubf = ( 0.1 ) ;
          dtmaxf = 1.0e30 ;
          dtminf = 0.0 ;
          outptf = 0.0 ;
          opitrf = ( 0 ) ;
          rerrf = ( 0.01 ) ;
          rebalf = ( 0.01 ) ;
          ithldf = ( 0 ) ;
          rssizf = ( 0.5 ) ;
          rstubf = ( 0.5 ) ;
          rsmaxf = 3600.0 ;
          fraver = 0.0 ;
          rmsplt = ( 0.1 ) ;
          rmfrac = ( 0.5 ) ;
          // This is the last assignment inside the SI pair. ebalna and itrotf get no value here
          // and keep the type default 0.
          rmrate = 0.1 ;

            // Puts back the units saved above; everything after this line is unitless, so it does
            // not depend on the SI pair.
            Units.RestoreWorkingUnits();

         // Each holder is a separate new instance, so editing one parameter's expression cannot
         // touch another's. ebalnaExp and itrotfExp are created even though their values got no
         // default above.
         nloopsExp      = new ExpressionData();      // expression used for NLOOPS
         nlooptExp      = new ExpressionData();      // expression used for NLOOPT
         timeoExp       = new ExpressionData();      // expression used for TIMEO
         timendExp      = new ExpressionData();      // expression used for TIMEND
         dtimesExp      = new ExpressionData();      // expression used for DTIMES
         patmosExp      = new ExpressionData();      // expression used for PATMOS
         accelxExp      = new ExpressionData();      // expression used for ACCELX
         accelyExp      = new ExpressionData();      // expression used for ACCELY
         accelzExp      = new ExpressionData();      // expression used for ACCELZ
         outputExp      = new ExpressionData();      // expression used for OUTPUT
         outptfExp      = new ExpressionData();      // expression used for OUTPTF
          // This sits among the expression holders but is a plain string; it starts empty rather
          // than null.
          AdditionalUserInput = ( "" );
         arlxcaExp      = new ExpressionData();      // expression used for ARLXCA
         extlimExp      = new ExpressionData();      // expression used for EXTLIM
         ebalsaExp      = new ExpressionData();      // expression used for EBALSA
         ebalnaExp      = new ExpressionData();      // expression used for EBALNA
         iterotExp      = new ExpressionData();      // expression used for ITEROT
         dtmpcaExp      = new ExpressionData();      // expression used for DTMPCA
         atmpcaExp      = new ExpressionData();      // expression used for ATMPCA
         fbebalaExp     = new ExpressionData();      // expression used for FBEBALA
         sparsegExp     = new ExpressionData();      // expression used for SPARSEG
         iterxtExp      = new ExpressionData();      // expression used for ITERXT
         csgfacExp      = new ExpressionData();      // expression used for CSGFAC
         opeitrExp      = new ExpressionData();      // expression used for OPEITR
         itholdExp      = new ExpressionData();      // expression used for ITHOLD
         dtimeiExp      = new ExpressionData();      // expression used for DTIMEI
         dtimehExp      = new ExpressionData();      // expression used for DTIMEH
         dtimelExp      = new ExpressionData();      // expression used for DTIMEL
         dtsizfExp      = new ExpressionData();      // expression used for DTSIZF
         dttubfExp      = new ExpressionData();      // expression used for DTTUBF
         dtmaxfExp      = new ExpressionData();      // expression used for DTMAXF
         dtminfExp      = new ExpressionData();      // expression used for DTMINF
         opitrfExp      = new ExpressionData();      // expression used for OPITRF
         rerrfExp       = new ExpressionData();      // expression used for RERRF
         rebalfExp      = new ExpressionData();      // expression used for REBALF
         ithldfExp      = new ExpressionData();      // expression used for ITHLDF
         itrotfExp      = new ExpressionData();      // expression used for ITROTF
         rssizfExp      = new ExpressionData();      // expression used for RSSIZF
         rstubfExp      = new ExpressionData();      // expression used for RSTUBF
         rsmaxfExp      = new ExpressionData();      // expression used for RSMAXF
         fraverExp      = new ExpressionData();      // expression used for FRAVER
         rmspltExp      = new ExpressionData();      // expression used for RMSPLT
         rmfracExp      = new ExpressionData();      // expression used for RMFRAC
         rmrateExp      = new ExpressionData();      // expression used for RMRATE

			  // The three text fields start empty, and their three companion flags start true.
			  outputOff = ( "" );
          saveOff= ( "" );
          warnOff = ( "" );
            outputOffControl = ( true );
            saveOffControl = ( true );
          warnOffControl = ( true );
        }

        /// <summary>
        /// These are explicit interface members, visible only through an ITdDerived reference;
        /// TdClassName returns null.
        /// </summary>
        double ITdDerived.TdVersion { get { return 15; } }
        string ITdDerived.TdSourcePathname { get { return "src\\CaseSet\\CaseSetSindaControl.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }

        /// <summary>
        /// DataContractSerializer writes only members marked DataMember, so a property added
        /// without the attribute is left out of saved data.
        /// </summary>
        [DataMember]
		public Dimensional<Temp> abszro { get; set; }

        /// <summary>
        /// The type parameter of Dimensional&lt;T&gt; names the quantity kind of each field; in
        /// this class the kinds are Temp, StefanBoltzmann, Time, Pressure, Gravity and
        /// MassFlowRate.
        /// </summary>
        [DataMember]
        public Dimensional<StefanBoltzmann> sigma { get; set; }

        /// <summary>
        /// Iteration counts are plain ints with no units; nloops starts at 1000 and nloopt at 100,
        /// and each has an expression holder.
        /// </summary>
        [DataMember]
        public int nloops { get; set; }

        [DataMember]
        public ExpressionData nloopsExp { get; set; }

        [DataMember]
        public int nloopt { get; set; }

        [DataMember]
        public ExpressionData nlooptExp { get; set; }

        [DataMember]
        public Dimensional<Time> timeo { get; set; }

        [DataMember]
        public Dimensional<Time> timend { get; set; }

        [DataMember]
        public Dimensional<Time> dtimes { get; set; }

        [DataMember]
        public Dimensional<Pressure> patmos { get; set; }

        [DataMember]
        public Dimensional<Gravity> accelx { get; set; }

        [DataMember]
        public Dimensional<Gravity> accely { get; set; }

        [DataMember]
		public Dimensional<Gravity> accelz { get; set; }

        [DataMember]
		public bool accelFromPreferences { get; set; }

        [DataMember]
		public ExpressionData timeoExp { get; set; }

        [DataMember]
		public ExpressionData timendExp { get; set; }

        [DataMember]
		public ExpressionData dtimesExp { get; set; }

        [DataMember]
		public ExpressionData patmosExp { get; set; }

        [DataMember]
		public ExpressionData accelxExp { get; set; }

        [DataMember]
		public ExpressionData accelyExp { get; set; }

        [DataMember]
		public ExpressionData accelzExp { get; set; }

        [DataMember]
		public double arlxca { get; set; }

        [DataMember]
		public double extlim { get; set; }

        [DataMember]
		public int iterxt { get; set; }

        [DataMember]
		public SolutionType solutionType { get; set; }

        [DataMember]
		public double ebalsa { get; set; }

        /// <summary>
        /// This is never assigned in the constructor, so a new instance holds 0.0.
        /// </summary>
        [DataMember]
		public double ebalna { get; set; }

        [DataMember]
		public int iterot { get; set; }

        [DataMember]
		public int ithold { get; set; }

        [DataMember]
		public Dimensional<Time> output { get; set; }

        [DataMember]
		public ExpressionData outputExp { get; set; }

        /// <summary>
        /// A plain double with no unit type, unlike the Time fields around it; it defaults to
        /// 1.0e30, and dtmpca defaults to 50.0.
        /// </summary>
        [DataMember]
		public double atmpca { get; set; }

        [DataMember]
		public double dtmpca { get; set; }

        [DataMember]
		public Dimensional<Time> dtimei { get; set; }

        [DataMember]
        public Dimensional<Time> dtimel { get; set; }

        [DataMember]
        public Dimensional<Time> dtimeh { get; set; }

        [DataMember]
		public double csgfac { get; set; }

        [DataMember]
		public int opeitr { get; set; }

        /// <summary>
        /// Unlike most parameters, nvarb1 has no expression holder; abszro and sigma lack one too.
        /// </summary>
        [DataMember]
		public int nvarb1 { get; set; }

        [DataMember]
		public double fbebala { get; set; }

        [DataMember]
		public double sparseg { get; set; }

        [DataMember]
		public double dtsizf { get; set; }

        [DataMember]
		public double dttubf { get; set; }

        [DataMember]
		public Dimensional<Time> dtmaxf { get; set; }

        [DataMember]
		public Dimensional<Time> dtminf { get; set; }

        [DataMember]
		public Dimensional<Time> outptf { get; set; }

        [DataMember]
		public ExpressionData outptfExp { get; set; }

        [DataMember]
		public int opitrf { get; set; }

        [DataMember]
		public double rerrf { get; set; }

        [DataMember]
		public double rebalf { get; set; }

        [DataMember]
		public int ithldf { get; set; }

        /// <summary>
        /// Like ebalna, itrotf is not set in the constructor and starts at 0, although itrotfExp is
        /// created there.
        /// </summary>
        [DataMember]
		public int itrotf { get; set; }

        [DataMember]
		public double rssizf { get; set; }

        [DataMember]
		public double rstubf { get; set; }

        [DataMember]
		public Dimensional<Time> rsmaxf { get; set; }

        [DataMember]
		public string AdditionalUserInput { get; set; }

        [DataMember]
		public ExpressionData arlxcaExp { get; set; }

        [DataMember]
		public ExpressionData extlimExp { get; set; }

        [DataMember]
		public ExpressionData ebalsaExp { get; set; }

        [DataMember]
		public ExpressionData ebalnaExp { get; set; }

        [DataMember]
		public ExpressionData iterotExp { get; set; }

        [DataMember]
		public ExpressionData dtmpcaExp { get; set; }

        [DataMember]
		public ExpressionData atmpcaExp { get; set; }

        [DataMember]
		public ExpressionData fbebalaExp { get; set; }

        [DataMember]
		public ExpressionData sparsegExp { get; set; }

        [DataMember]
		public ExpressionData iterxtExp { get; set; }

        [DataMember]
		public ExpressionData csgfacExp { get; set; }

        [DataMember]
		public ExpressionData opeitrExp { get; set; }

        [DataMember]
		public ExpressionData itholdExp { get; set; }

        [DataMember]
		public ExpressionData dtimeiExp { get; set; }

        [DataMember]
		public ExpressionData dtimehExp { get; set; }

        [DataMember]
		public ExpressionData dtimelExp { get; set; }

        [DataMember]
		public ExpressionData dtsizfExp { get; set; }

        [DataMember]
		public ExpressionData dttubfExp { get; set; }

        [DataMember]
		public ExpressionData dtmaxfExp { get; set; }

        [DataMember]
		public ExpressionData dtminfExp { get; set; }

        [DataMember]
		public ExpressionData opitrfExp { get; set; }

        [DataMember]
		public ExpressionData rerrfExp { get; set; }

        [DataMember]
		public ExpressionData rebalfExp { get; set; }

        [DataMember]
		public ExpressionData ithldfExp { get; set; }

        [DataMember]
		public ExpressionData itrotfExp { get; set; }

        [DataMember]
		public ExpressionData rssizfExp { get; set; }

        [DataMember]
		public ExpressionData rstubfExp { get; set; }

        [DataMember]
		public ExpressionData rsmaxfExp { get; set; }

        /// <summary>
        /// fraver and rmrate are Dimensional and are set to 0.0 and 0.1 inside the SI pair, while
        /// their neighbours rmsplt and rmfrac are plain doubles.
        /// </summary>
        [DataMember]
		public Dimensional<MassFlowRate> fraver { get; set; }

        [DataMember]
		public ExpressionData fraverExp { get; set; }

        [DataMember]
		public double rmsplt { get; set; }

        [DataMember]
		public ExpressionData rmspltExp { get; set; }

        [DataMember]
		public double rmfrac { get; set; }

        [DataMember]
		public ExpressionData rmfracExp { get; set; }

        [DataMember]
		public Dimensional<Time> rmrate { get; set; }

        [DataMember]
		public ExpressionData rmrateExp { get; set; }

        [DataMember]
		public string outputOff { get; set; }			

        [DataMember]
		public string saveOff { get; set; }			

        [DataMember]
		public string warnOff { get; set; }			

        /// <summary>
        /// Each of these flags pairs by name with one of the three strings above.
        /// </summary>
        [DataMember]
		public bool outputOffControl { get; set; }			

        [DataMember]
		public bool saveOffControl { get; set; }			

        [DataMember]
		public bool warnOffControl { get; set; }			

        /// <summary>
        /// The enum is nested, so code outside the class refers to it as
        /// SindaControlData.SolutionType. Values follow declaration order, from ITERATIVE = 0 to
        /// AMG_MATRIX_SUBMODEL = 7. DataContractSerializer writes an enum member by its name, so
        /// renaming one breaks reading saved data, and reordering changes the number a cast to int
        /// gives.
        /// </summary>
        public enum SolutionType { ITERATIVE, AGRESSIVE_SOR, MATRIX, MATRIX_SUBMODEL,
         AUTO_DETERMINE, CLASSICAL_SOR, AMG_MATRIX_SINGLE, AMG_MATRIX_SUBMODEL}



    }
}        
