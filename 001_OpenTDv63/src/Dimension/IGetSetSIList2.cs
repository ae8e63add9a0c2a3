using System.Collections.Generic;

namespace OpenTDv63.Dimension
{
    /// <summary>
    /// Implements a 2-valued (i.e. n x 2) list of values in SI described on another object. Implemented on subclasses
    /// of ThermalDesktopEntity only.
    /// 
    /// Motivating exmample: In OpenTD v6.2/v61 Mapper, the double[] OriginXZ 
    /// describes x and z coordinates for a given node.
    /// </summary>
    public interface IGetSetSIList2
    {
        /// <summary>
        /// Each inner list holds a pair, such as x and z.
        /// </summary>
        List<List<double>> GetValuesSI();

        void SetValuesSI(List<List<double>> values);
    }
}
