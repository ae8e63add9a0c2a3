using OpenTDv63.Internal;

namespace OpenTDv63.Dimension
{
    // Implemented in subclasses of Dimension, like Time
    public interface IDimension
    {
		/// <summary>
		/// Returns x converted from SI into the given units; note ConvertToSI takes its arguments
		/// in the other order.
		/// </summary>
		double ConvertFromSI( double x, UnitsData units);

		// Accepts x in units, returns SI
		double ConvertToSI(UnitsData units, double x);

		string GetName();

		string GetUnitsName(UnitsData units);

		string GetTitle(UnitsData units);
		
    }
}
