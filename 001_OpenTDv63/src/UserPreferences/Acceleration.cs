/*
 * Holds the acceleration preference as a magnitude and an X/Y/Z direction, each paired with an
 * ExpressionData, and moves it to and from the connected ThermalDesktop. Update sends the whole
 * object through td.TdProxy.SetPreferencesAcceleration. UpdateFromTD fetches one with
 * GetPreferencesAcceleration and copies its eight properties onto this instance one by one.
 */
using System.Runtime.Serialization;

using OpenTDv63.Dimension;

namespace OpenTDv63.UserPreferences
{
    [DataContract]
    public class Acceleration : TdConnected, IUpdatable
    {
        /// <summary>
        /// The defaults are a zero magnitude along the unit +Z direction (0, 0, 1) with new
        /// expressions. td is not set here, so Update and UpdateFromTD need an instance built with
        /// the ThermalDesktop constructor.
        /// </summary>
        public Acceleration()
        {
            Magnitude = 0;
            MagnitudeExp = new ExpressionData();
            XDir = 0;
            YDir = 0;
            ZDir = 1;
            XDirExp = new ExpressionData();
            YDirExp = new ExpressionData();
            ZDirExp = new ExpressionData();
        }
        public Acceleration(ThermalDesktop _td) : this()
        {
            td = _td;
        }

        public void Update() { td.TdProxy.SetPreferencesAcceleration(this); }
        public void UpdateFromTD()
        {
            var a = td.TdProxy.GetPreferencesAcceleration();

            Magnitude = a.Magnitude;
            MagnitudeExp = a.MagnitudeExp;
            XDir = a.XDir;
            YDir = a.YDir;
            ZDir = a.ZDir;
            XDirExp = a.XDirExp;
            YDirExp = a.YDirExp;
            ZDirExp = a.ZDirExp;
        }

        [DataMember] public Dimensional<Gravity> Magnitude { get; set; }
        [DataMember] public ExpressionData MagnitudeExp { get; set; }
        
        [DataMember] public double XDir { get; set; }
        [DataMember] public double YDir { get; set; }
        [DataMember] public double ZDir { get; set; }
        [DataMember] public ExpressionData XDirExp { get; set; }
        [DataMember] public ExpressionData YDirExp { get; set; }
        [DataMember] public ExpressionData ZDirExp { get; set; }
    }
}
