/*
 * Gives plot code a short name to pass to the Axis constructor for data without units; being
 * const, its value is compiled into callers.
 */
namespace OpenTDv63.Results.Plot
{
    //--------------------------------------------------------------------------------------------------------
    //! 
    //! @brief Names of axis dimensions: NONE is UnitsData.UnitsType.DIMENSIONLESS.
    //! 
    //--------------------------------------------------------------------------------------------------------
    public static class Dimensions
    {
        public const UnitsData.UnitsType NONE = UnitsData.UnitsType.DIMENSIONLESS;
    }
}
