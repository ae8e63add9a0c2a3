/*
 * Stores the physical constants of a central body: display color, solar flux, radius,
 * gravitational parameter, inclination, two temperatures, albedo and two periods. The SetTo
 * methods each overwrite all ten fields at once with a preset. All of them except SetToEarth go
 * through the private Set, whose ten positional arguments map one-to-one onto the ten properties.
 * The constructor calls SetToEarth, so a new object starts with the Earth preset. The units are
 * carried only in the field names, and nothing here checks or converts them.
 */
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class PlanetParameters:ITdDerived
    {
        public PlanetParameters()
        {
            SetToEarth();
        }

        // ITdDerived
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Orbit\RcOrbit.h"; } }
        string ITdDerived.TdClassName { get { return null; } }


        // public properties
        [DataMember]
        public int color{get;set;}
        [DataMember]
        public double solarFluxWm2{get;set;}
        [DataMember]
        public double radiusKm{get;set;}
        [DataMember]
        public double gravMassKm3s2{get;set;}      
        [DataMember]
        public double inclinationDeg{get;set;}
        [DataMember]
        public double subSolarTempK{get;set;}
        [DataMember]
        public double darkSideTempK{get;set;}
        [DataMember]
        public double albedo{get;set;}
        [DataMember]
        public double siderealPeriodSec{get;set;}
        [DataMember]
        public double diurnalPeriodSec{get;set;}    

        // public convenience functions
        public void SetToGeneric()
        {
            // These are the same values that SetToMoon passes, except for color (80 against 253)
            // and inclinationDeg (0 against 1.540).
            Set(80,
                1354,1738.2,4902.794,
                0,273,273,.1,
                2360584.6848,2551442.8032000004);
        }
        public void SetToMercury()
        {
            Set(40,
                9039.1,2439,22032.08,
                28,440,440,.06,
                5067014.399999999,15206400);
        }
        public void SetToVenus()
        {
            Set(210,
                2588.4,6052,324858.8,
                3,229,229,.72,
                21107520.000000004,10087200);
        }
        /// <summary>
        /// Assigns the fields directly instead of calling Set. The effect is the same as Set(140,
        /// 1354, 6378.14, 398600.5, 23.44, 250, 250, 0.35, 86164.092, 86400).
        /// </summary>
        public void SetToEarth()
        {
            color=140;
            solarFluxWm2=1354;
            radiusKm=6378.14;
            gravMassKm3s2=398600.5;
            inclinationDeg=23.44;
            subSolarTempK=250;
            darkSideTempK=250;
            albedo=0.35;
            siderealPeriodSec=86164.092;
            diurnalPeriodSec=86400;
        }
        public void SetToMars()
        {
            // Traced through Set: 20 goes to color, 583.4 to solarFluxWm2, 3397.2 to radiusKm and
            // 42828.3 to gravMassKm3s2. Then follow inclination, the sub-solar and dark-side
            // temperatures, albedo, and the sidereal and diurnal periods, in that order.
            Set(20,
                583.4,3397.2,42828.3,
                25.19,216,216,.5,
                88642.584,88775.24409);
        }
        public void SetToJupiter()
        {
            Set(30,
                50.1,71398,126710000,
                3.08,125.57,125.57,.343,
                35430.119999999995,35430.119999999995);
        }
        public void SetToSaturn()
        {
            Set(60,
                14.9,60000,37934000,
                26.73,63,63,.75,
                36828,36828);
        }
        public void SetToUranus()
        {
            Set(110,
                3.7,25400,5803200,
                97.92,33,33,.9,
                38952,38952);
        }
        public void SetToNeptune()
        {
            Set(120,
                1.5,24300,6871300,
                28.80,32,32,.82,
                56880,56880);
        }
        public void SetToPluto()
        {
            Set(220,
                .9,2500,44000,
                0,43,43,.15,
                552960.0000000001,552960.0000000001);
        }
        public void SetToSun()
        {
            // The Sun preset sets solarFluxWm2, inclinationDeg, albedo and both periods to zero.
            // Anyone adding calculations on these fields has to allow for zero periods.
            Set(50,
                0,695500,1.32712e+11,
                0,5770,5770,0,
                0,0);
        }
        public void SetToMoon()
        {
            Set(253,
                1354,1738.2,4902.794,
                1.540,273,273,.1,
                2360584.6848,2551442.8032000004);
        }

        /// <summary>
        /// Every preset passes its values by position, so reordering these parameters would
        /// silently move values into the wrong fields. For example, swapping ssT and drkT would not
        /// show, because every preset passes equal values for the two.
        /// </summary>
        void Set(int _color,
            double solar,double radius,double GM,
            double incl,double ssT,double drkT,double _albedo,
            double sidereal,double diurnal)
        {
            color=_color;
            solarFluxWm2=solar;
            radiusKm=radius;
            gravMassKm3s2=GM;
            inclinationDeg=incl;
            subSolarTempK=ssT;
            darkSideTempK=drkT;
            albedo=_albedo;
            siderealPeriodSec=sidereal;
            diurnalPeriodSec=diurnal;
        }
    }// end PlanetParameters
}//end
