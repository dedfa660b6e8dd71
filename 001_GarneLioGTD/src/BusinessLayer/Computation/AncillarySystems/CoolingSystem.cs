/*
 * Sizes an engine's cooling-water circuits at the layout point. The constructor reads the
 * jacket-water and scavenge-air-cooler heat loads from the engine system and takes the given lube
 * oil cooler. It wraps these loads in heater and heat exchanger components and derives the
 * high-temperature, low-temperature and sea-water volume flows as load / (heat capacity ×
 * temperature rise) / density. It then builds one pump per circuit, with the delivery head
 * converted from the engine type's pump pressure. The order matters: the three loads must exist
 * before the central cooler sums them, and each flow must exist before its pump is built.
 */
namespace GarneLio.GTD.BusinessLayer.Computation.AncillarySystems
{
    using GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents;
    using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents;
    using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;
    using GarneLio.GTD.Common.Enums;
    using GarneLio.GTD.Common.Interfaces;

    public class CoolingSystem
    {
        public Pump SeaWaterPump { get; set; }
        public Pump LowTempSysPump { get; set; }
        public Pump HighTempSysPump { get; set; }
        public Heater Sacs { get; set; }
        public Heater Ancillaries { get; set; }
        public InletManifold EngineInlet { get; set; }
        public Heater Engine { get; set; }
        public HeatExchanger Loc { get; set; }
        public HeatExchanger Cc { get; set; }
        public HeatExchanger Cwc { get; set; }
        public Bypass CcBypass { get; set; }
        public Bypass CwcBypass { get; set; }
        public Bypass LtBypass { get; set; }
        public Bypass HtBypass { get; set; }
        public OutletManifold IlcBypass { get; set; }

        public Tank FreshWaterExpansionTank { get; set; }

        public bool SeparateLinerCooling { get => true; }
        public bool SeparateHt { get => true; }

        private readonly bool isInlnerCooling;
        private readonly bool separateHt;
        private readonly double seaWaterFlow;
        private readonly double lowTempFlow;
        private readonly double hightTempFlow;
        private readonly double boilerLoadType;

        public CoolingSystem(IInputSelection inputSelection, EngineSystem layoutEngineSystem, HeatExchanger lubOilCooler)
        {
            // Heat loads of the layout point [kW]: jacket water (HT), scavenge air cooler and
            // lubricating oil cooler (LT); the central cooler gives all of it to the sea water.
            var engine = layoutEngineSystem.Eng;
            var typeSpecification = inputSelection.EngineType.TypeSpecification;
            Engine = new Heater(engine.CoolWaterJackHeatWithMargin, LiquidType.Water);
            Sacs = new Heater(layoutEngineSystem.Sac.HeatFlow, LiquidType.Water);
            Loc = lubOilCooler;
            // The jacket-water cooler carries only the jacket load, while the central cooler below
            // takes the sum of the jacket, scavenge-air-cooler and lube oil cooler loads.
            Cwc = new HeatExchanger(Engine.HeatFlow, LiquidType.Water, LiquidType.Water);
            Cc = new HeatExchanger(Engine.HeatFlow + Sacs.HeatFlow + Loc.HeatFlow, LiquidType.Water, LiquidType.Water);
            // Dividing the heat flow by heat capacity times temperature rise gives a mass flow,
            // and dividing that by density gives a volume flow; only the jacket load feeds the
            // high-temperature circuit.
            hightTempFlow = Engine.HeatFlow / (Default.WaterHeatCapacity * Default.HtWaterTemperatureRise) / Default.WaterDensity;
            // The low-temperature circuit carries the whole central cooler load, so its flow
            // scales with all three heat sources.
            lowTempFlow = Cc.HeatFlow / (Default.WaterHeatCapacity * Default.LtWaterTemperatureRise) / Default.WaterDensity;
            // Sea water picks up the whole central cooler load, heating from the water temperature
            // before the scavenge air cooler up to the layout outlet temperature. If those two
            // temperatures are equal, the denominator is zero and the flow becomes infinite.
            seaWaterFlow = Cc.HeatFlow / (Default.WaterHeatCapacity * (Default.LayoutSeaWaterOutletTemperature - layoutEngineSystem.CurrentCondition.WaterTempBeforeSac)) / Default.WaterDensity;
            HighTempSysPump = new Pump(hightTempFlow, LiquidType.Water, Head(typeSpecification.HtWaterCircuitPumpPressure),
                                       Default.EtaElectricHighTempWaterCircuitPump, Default.EtaHydraulicHighTempWaterCircuitPump);
            LowTempSysPump = new Pump(lowTempFlow, LiquidType.Water, Head(typeSpecification.LtWaterCircuitPumpPressure),
                                      Default.EtaElectricLowTempWaterCircuitPump, Default.EtaHydraulicLowTempWaterCircuitPump);
            SeaWaterPump = new Pump(seaWaterFlow, LiquidType.Water, Head(typeSpecification.SeaWaterPumpPressure),
                                    Default.EtaElectricSeaWaterPump, Default.EtaHydraulicSeaWaterPump);
            // The expansion tank volume comes straight from the cylinder's tank capacity input.
            FreshWaterExpansionTank = new Tank(inputSelection.Cylinder.TankCapacity.FwExpansionTankVolume, LiquidType.Water);
        }

        /// <summary>
        /// Delivery head [m] of a water pump for a pump pressure [bar].
        /// </summary>
        private static double Head(double pressure)
        {
            // Bar becomes pascal through the factor 1e5, and H = p / (ρ g). For instance, with a
            // density of 1000 and g of 9.81, 3 bar gives 300000 / 9810 ≈ 30.6 m.
            return pressure * 1e5 / (Default.WaterDensity * Default.Gravity);
        }
    }
}
