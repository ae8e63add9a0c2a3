/*
 * Holds an orbit description as a serializable data contract. It carries angles, altitudes, an
 * eccentricity and a period, each paired with an ExpressionData companion, plus two ShapeTypes
 * selectors. The constructor fills in defaults, and all state lives in auto-properties with no
 * behaviour of their own. DataContractSerializer does not run constructors, so these defaults
 * apply to objects built with new, not to ones read back from a message.
 */
using OpenTDv63.Dimension;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class OrbitParameters:ITdDerived
    {
        /// <summary>
        /// Every value gets its own fresh ExpressionData, so no companion is null on a newly built
        /// object. The numeric literals reach the Dimensional properties through an implicit
        /// conversion from a number.
        /// </summary>
        public OrbitParameters()
        {
            Inclination=0;InclinationExp=new ExpressionData();
            RaAscending=90;RaAscendingExp=new ExpressionData();
            PeriapArgument=270;PeriapArgumentExp=new ExpressionData();
            RaSun=0;RaSunExp=new ExpressionData();
            RaPrime=0;RaPrimeExp=new ExpressionData();
            AltMin=500;AltMinExp=new ExpressionData();
            AltMax=500;AltMaxExp=new ExpressionData();
            Eccen=0;EccenExp=new ExpressionData();
            Period=5309.64661;PeriodExp=new ExpressionData();
            // The two selectors default to MAXALT and ECCEN, out of the four ShapeTypes members.
            shape1=ShapeTypes.MAXALT;
            shape2=ShapeTypes.ECCEN;          
        }

        // ITdDerived
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Orbit\RcOrbit.h"; } }
        string ITdDerived.TdClassName { get { return null; } }

        // public types
        public enum ShapeTypes {MINALT,MAXALT,ECCEN,PERIOD}

        // public properties
        [DataMember]
        public Dimensional<Angle> Inclination{get;set;}
        [DataMember]
        public ExpressionData InclinationExp{get;set;}

        [DataMember]
        public Dimensional<Angle> RaAscending{get;set;}
        [DataMember]
        public ExpressionData RaAscendingExp{get;set;}

        [DataMember]
        public Dimensional<Angle> PeriapArgument{get;set;}
        [DataMember]
        public ExpressionData PeriapArgumentExp{get;set;}

        [DataMember]
        public Dimensional<Angle> RaSun{get;set;}
        [DataMember]
        public ExpressionData RaSunExp{get;set;}

        [DataMember]
        public Dimensional<Angle> RaPrime{get;set;}
        [DataMember]
        public ExpressionData RaPrimeExp{get;set;}

        [DataMember]
        public Dimensional<OrbitLength> AltMin{get;set;}
        [DataMember]
        public ExpressionData AltMinExp{get;set;}

        [DataMember]
        public Dimensional<OrbitLength> AltMax{get;set;}
        [DataMember]
        public ExpressionData AltMaxExp{get;set;}

        /// <summary>
        /// Eccen is the only orbit value held as a plain double rather than a Dimensional, so no
        /// unit conversion ever touches it.
        /// </summary>
        [DataMember]
        public double Eccen{get;set;}
        [DataMember]
        public ExpressionData EccenExp{get;set;}

        [DataMember]
        public Dimensional<Time> Period{get;set;}
        [DataMember]
        public ExpressionData PeriodExp{get;set;}

        [DataMember]
        public ShapeTypes shape1{get;set;}
        [DataMember]
        public ShapeTypes shape2{get;set;}
    }//end OrbitParameters
}//end
