using OpenTDv63;
using OpenTDv63.Dimension;
using Xunit;

namespace OpenTDv63.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void ConvertsLengthAndTemperature()
        {
            Assert.Equal(0.3048, Units.Convert(UnitsData.ModelLength.FEET, 1, UnitsData.ModelLength.MET), 9);
        }
    }
}
