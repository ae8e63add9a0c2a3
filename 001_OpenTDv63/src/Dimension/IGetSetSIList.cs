using System.Collections.Generic;

namespace OpenTDv63.Dimension
{
    /// <summary>
    /// Implements a list of values in SI described on another object. Implemented on subclasses
    /// of ThermalDesktopEntity only.
    /// 
    /// Motivating exmample: In OpenTD v6.2/v61 Mapper, the double[] InsulationConductivities
    /// describes conductivity of each inside layer or an MLI blanket.
    /// </summary>
    public interface IGetSetSIList
    {
        /// <summary>
        /// One SI value per entry, such as one per layer.
        /// </summary>
        List<double> GetValuesSI();

        void SetValuesSI(List<double> values);
    }
}
