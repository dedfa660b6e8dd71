namespace GarneLio.GTD.BusinessLayer.Computation.AncillarySystems
{
    using GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents;
    using GarneLio.GTD.Common.Enums;
    using GarneLio.GTD.Common.Interfaces;

    /// <summary>
    /// Fuel oil supply: supply pump and MDO day tank, laid out for the fuel flow of the layout
    /// engine system.
    /// </summary>
    public class FuelOilSystem
    {
        public Pump SupplyPump { get; private set; }
        public Tank MdoDayTank { get; private set; }
        /// <summary>Fuel mass flow [kg/s] at the current load.</summary>
        public double FuelMassFlow { get; private set; }
        /// <summary>Service tank temperature [K].</summary>
        public double ServiceTankTemperature { get; private set; }

        public FuelOilSystem(IInputSelection inputSelection, EngineSystem layoutEngineSystem)
        {
            double volumeFlow = layoutEngineSystem.Eng.FuelMassFlow / Default.FuelOilDensity;
            SupplyPump = new Pump(volumeFlow * Default.FuelOilPumpMargin, LiquidType.FuelOil,
                                  inputSelection.EngineType.TypeSpecification.FuelOilFeedPumpPressure * 1e5 / (Default.FuelOilDensity * Default.Gravity),
                                  Default.EtaElectricfuelOilPump, Default.EtaHydraulicFuelOilPump);
            MdoDayTank = new Tank(volumeFlow * Default.MdoDayHours, LiquidType.FuelOil);
            ServiceTankTemperature = Default.ServiceTankTemp;
        }

        public void Compute(EngineSystem engineSystem)
        {
            FuelMassFlow = engineSystem.Eng.FuelMassFlow;
        }
    }
}
