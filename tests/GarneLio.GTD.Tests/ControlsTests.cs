/*
 * Checks that UnitsToLocalString rounds a value to the given number of decimals and appends the
 * unit's name, under the invariant culture so the decimal separator is a dot.
 */
using System.Globalization;
using GarneLio.GTD.BusinessLayer.Calculations;
using Xunit;

namespace GarneLio.GTD.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void UnitsToLocalStringRoundsToItsDigitsAndNamesTheUnit()
        {
            var culture = CultureInfo.CurrentCulture;
            // The culture is restored in finally so that later tests, which run one after another
            // in this process, keep the culture they started with.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("7.50 bar", 7.5.UnitsToLocalString(Unit.eUnitType.Pressure, 2));
                Assert.Equal("12 K", 12.4.UnitsToLocalString(Unit.eUnitType.Delta_Temperature, 0, 25000, -1));
                Assert.Equal("2500 Kg/h", 2500.0.UnitsToLocalString(Unit.eUnitType.Mass_Flow, 0));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
