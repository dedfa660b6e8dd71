using System.Globalization;
using GarneLio.GTD.BusinessLayer.Calculations;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.PresentationLayer;
using Xunit;

namespace GarneLio.GTD.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void PanelEntriesReachTheAuxiliaryControllerAsTheHandlersReadThem()
        {
            var auxiliary = new AuxiliaryController(new InputSelection(), RepositoryPool.Instance);
            var icerChanged = false;
            auxiliary.IcerChanged += (sender, e) => icerChanged = true;

            // IcerPanel reads the number before the shown unit as mbar, stores it and reports the change.
            Assert.True(double.TryParse("8.5 mbar".Split(' ')[0], NumberStyles.Float, PresenterConstants.AppCulture, out var backpressure));
            auxiliary.GetEgrInfo().IcerAddExhaustGasBackpressureGas = backpressure;
            auxiliary.InformIcerChanged();
            Assert.True(icerChanged);
            Assert.Equal(8.5, auxiliary.GetEgrInfo().IcerAddExhaustGasBackpressureGas);

            // StartingAirPanel hands the total inertia box's number to the controller.
            double.TryParse("1500", NumberStyles.Any, CultureInfo.CurrentCulture, out var inertia);
            auxiliary.StartingAirTotalInertiaChanged(inertia);
            Assert.Equal(1500, auxiliary.GetStartingAirInfo().TotalInertia);
        }

        [Fact]
        public void ExhaustGasPanelShowsValuesWithTheirUnits()
        {
            var culture = CultureInfo.CurrentCulture;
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
