using GarneLio.GTD.BusinessLayer.Common;
using Xunit;

namespace GarneLio.GTD.Tests
{
    public class StateChangeTests
    {
        [Fact]
        public void HumidAirFollowsItsGasState()
        {
            // 50 % relative humidity at 20 °C and 1 bar: ps is about 2.34 kPa, x about 7.3 g/kg.
            var vapor = new Vapor(0.5);
            vapor.UpdateGasProperties(293.15, 100000.0, 10.0);

            Assert.InRange(vapor.SaturationPressure, 2300.0, 2380.0);
            Assert.Equal(0.5 * vapor.SaturationPressure, vapor.PartialPressure, 6);
            Assert.InRange(vapor.RatioHumidity, 0.0071, 0.0075);

            // The ratio humidity gives back the relative humidity.
            vapor.ChangeRatioHumidity(vapor.RatioHumidity);
            Assert.Equal(0.5, vapor.RelativeHumidity, 6);
        }
    }
}
