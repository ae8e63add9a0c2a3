/*
 * Holds the settings a plot reads when it draws an axis: the dimension, the units, the primary or
 * secondary position, the autoscale flags, and an explicit range with its interval. The name goes
 * through an AutoNamer that this axis owns, and that namer is asked again on every read of Name.
 * So an axis with no name of its own follows later changes to Dimension or Units.
 */
using OpenTDv63.Results.Dataset;

namespace OpenTDv63.Results.Plot
{
    //--------------------------------------------------------------------------------------------------------
    //! 
    //! @brief One axis of a Plot2d: the dimension and units of the data on it, its name and its range.
    //! Until named, it is called after its dimension and units, e.g. "Temperature (K)".
    //! 
    //--------------------------------------------------------------------------------------------------------
    public class Axis : IAutoName
    {
        public enum Positions { PRIMARY, SECONDARY }

        public Axis(UnitsData.UnitsType dimension)
        {
            // The namer is made before Dimension and Units are set, which works because the
            // callback only runs when Name is read.
            AutoNamer = new AutoNamer(GetSelfSuggestedName);
            Dimension = dimension;
            Units = new UnitsData(OpenTDv63.Units.WorkingUnits);
            Position = Positions.PRIMARY;
            // Every bound starts autoscaled into five intervals, while MinimumValue, MaximumValue
            // and Interval stay 0 until they are set.
            AutoScaleMinimumValue = true;
            AutoScaleMaximumValue = true;
            AutoScaleInterval = true;
            AutoScaleNumIntervals = 5;
        }

        public UnitsData.UnitsType Dimension { get; set; }
        public bool IsInteger { get; set; }
        public UnitsData Units { get; set; }
        public Positions Position { get; set; }
        public bool AutoScaleMinimumValue { get; set; }
        public bool AutoScaleMaximumValue { get; set; }
        public bool AutoScaleInterval { get; set; }
        public int AutoScaleNumIntervals { get; set; }
        public double MinimumValue { get; set; }
        public double MaximumValue { get; set; }
        public double Interval { get; set; }

        private AutoNamer AutoNamer { get; set; }

        public string Name
        {
            get { return AutoNamer.Name; }
            set { AutoNamer.Name = value; }
        }

        public string InternalSuggestedName
        {
            get { return AutoNamer.InternalSuggestedName; }
            set { AutoNamer.InternalSuggestedName = value; }
        }

        private string GetSelfSuggestedName()
        {
            // Reached only when neither a user name nor an internal suggestion is set.
            return OpenTDv63.Units.GetDimension(Dimension).GetTitle(Units);
        }
    }
}
