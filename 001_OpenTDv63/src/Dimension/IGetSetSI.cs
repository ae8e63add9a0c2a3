/*
 * Contract for reading and writing one value in SI units.
 */
namespace OpenTDv63.Dimension
{
    public interface IGetSetSI
    {
        double GetValueSI();

        void SetValueSI(double value);
    }
}
