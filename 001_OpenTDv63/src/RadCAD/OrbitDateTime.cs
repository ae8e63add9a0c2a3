/*
 * Holds a calendar date and time for an orbit as six integer fields, each paired with an
 * ExpressionData, in a data contract; Orbit builds one in its constructor and keeps it in its
 * OrbitDateTime property.
 */
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Orbit date and time.
    /// </summary>
    [DataContract]
    public class OrbitDateTime : ITdDerived
    {
        #region Constructor


        /// <summary>
        /// Every component starts at 0 and every expression as a new, non-null ExpressionData, so a
        /// fresh instance carries zeros in all six fields.
        /// </summary>
        public OrbitDateTime()
        {
            Year = 0; // Year based on string ie 1960
            YearExp = new ExpressionData();
            Month = 0;
            MonthExp = new ExpressionData();
            Day = 0;
            DayExp = new ExpressionData();
            Hour = 0;
            HourExp = new ExpressionData();
            Minute = 0;
            MinuteExp = new ExpressionData();
            Second = 0;
            SecondExp = new ExpressionData();
        }

        #endregion // Constructor


        #region TD Version and path


        /// <summary>
        /// Unlike Orbit, the version here is -1.0 and the path names a header file.
        /// </summary>
        double ITdDerived.TdVersion => -1.0;
        string ITdDerived.TdSourcePathname => "src\\Orbit\\RcOrbit.h";
        string ITdDerived.TdClassName => null;


        #endregion


        #region Serializable Members


        [DataMember]
        public int Year { get; set; } // Year based on string ie 1960
        [DataMember]
        public ExpressionData YearExp { get; set; }

        [DataMember]
        public int Month { get; set; }
        [DataMember]
        public ExpressionData MonthExp { get; set; }

        [DataMember]
        public int Day { get; set; }
        [DataMember]
        public ExpressionData DayExp { get; set; }

        [DataMember]
        public int Hour { get; set; }
        [DataMember]
        public ExpressionData HourExp { get; set; }

        [DataMember]
        public int Minute { get; set; }
        [DataMember]
        public ExpressionData MinuteExp { get; set; }

        [DataMember]
        public int Second { get; set; }
        [DataMember]
        public ExpressionData SecondExp { get; set; }

        #endregion // Serializable Members
    }
}
