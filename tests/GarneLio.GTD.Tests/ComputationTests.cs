/*
 * Tests of the engine computation, run both against the shipped engine data and against small
 * inputs built by hand. The tests that need shipped data load the XMLFiles folder into the shared
 * RepositoryPool.Instance, build the input with Selection, and read results through GetLoadResult
 * or the layout systems. The other tests call single steps directly on PerformanceData made by
 * Load: the load limiter, the SCR data shift, reference interpolation, the exhaust boiler and the
 * WHR age correction. Expected numbers are derived from the reference figures quoted in the tests'
 * own comments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Computation;
using PowerTurbine = GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents.PowerTurbine;
using GarneLio.GTD.BusinessLayer.Computation.Corrections;
using GarneLio.GTD.BusinessLayer.Computation.Corrections.Whr;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;
using GarneLio.GTD.BusinessLayer.Computation.ReferenceCondition;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Units;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.Repositories;
using Xunit;

namespace GarneLio.GTD.Tests
{
    public class ComputationTests
    {
        /// <summary>
        /// The air value is used for both the blower inlet and the engine room. Pressure, humidity
        /// and back pressure are the same for every condition, so only the temperatures tell ISO
        /// and tropical apart.
        /// </summary>
        private static AmbientCondition Condition(ConditionType type, double air, double water) => new AmbientCondition
        {
            ConditionType = type, AirTemperatureBeforeBlower = air, EngineRoomAmbientTemp = air, WaterTempBeforeSac = water,
            BarometricPressure = 100000, AirRelativeHumidity = 0.6, ExhaustGasBackPressure = 3000
        };

        /// <summary>The 6 cylinder engine 10 of the shipped data at its R1 rating (1650 kW/cyl, 127 rpm).</summary>
        internal static InputSelection Selection(RepositoryPool pool)
        {
            // First throws if the loaded data has no engine with id 10, so the pool must be loaded
            // before this runs.
            Engine engine = pool.GetDataRepository<EngineRepository>().GetAll().First(item => item.Id == 10);
            EngineType engineType = pool.GetDataRepository<EngineTypeRepository>().GetEngineType(engine.TypeId);
            // Values are in base units with a display unit: 6 * 1650e3 = 9.9e6 shows as 9900 kW,
            // which the 0.6 * 9900 check rests on. The speed is 127 / 60 ≈ 2.117 per second.
            var selection = new InputSelection
            {
                EngineType = engineType, Engine = engine, Cylinder = engineType.Cylinders.First(item => item.Number == 6),
                Power = new ValueWithUnit(6 * 1650e3, UnitsOfMeasure.Kilowatt), Speed = new ValueWithUnit(127 / 60.0, UnitsOfMeasure.Rpm)
            };
            // Copies each writable property of a new ISO condition onto the existing
            // ReferenceCondition object instead of assigning a new object to it.
            foreach (var property in typeof(AmbientCondition).GetProperties().Where(item => item.CanWrite))
                property.SetValue(selection.ReferenceCondition, property.GetValue(Condition(ConditionType.Iso, 298.15, 298.15)));
            selection.Conditions.Add(Condition(ConditionType.Iso, 298.15, 298.15));
            selection.Conditions.Add(Condition(ConditionType.Tropical, 318.15, 305.15));
            // 60 % has no reference point of its own, so it exercises interpolation between the 50
            // % and 75 % data.
            selection.PartLoadCurve.AddRange(new[] { 50.0, 60.0, 100.0 });
            return selection;
        }

        [Fact]
        public void ComputesEngineAndAncillaryResultsFromShippedData()
        {
            // Loads into the process-wide pool before Selection reads engines and engine types
            // from it.
            var pool = RepositoryPool.Instance;
            pool.LoadEngineDesignData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var results = new ComputationManager().Compute(Selection(pool), pool);

            LoadResult iso60 = results.GetLoadResult(60, ConditionType.Iso, EngineMode.Diesel, EngineMode.Diesel);
            LoadResult tropical60 = results.GetLoadResult(60, ConditionType.Tropical, EngineMode.Diesel, EngineMode.Diesel);
            // Reference data: Bsfc 167.2 g/kWh at 50 %, 165.5 g/kWh at 75 %; in the reference
            // condition 60 % lies 10/25 of the way between them.
            Assert.Equal(167.2 + (165.5 - 167.2) * 10 / 25, iso60.BsfcTot.ValueInUnit, 6);
            Assert.Equal(0.6 * 9900, iso60.Power.ValueInUnit, 6);
            // The same 10/25 = 0.4 fraction applies: 246 − 3.6 = 242.4 °C. Teat is compared after
            // converting kelvin to °C.
            Assert.Equal(246 + (237 - 246) * 0.4, iso60.Teat.ValueInUnit - 273.15, 6);
            // Hot air and water raise the consumption and the exhaust temperature.
            Assert.True(tropical60.BsfcTot.Value > iso60.BsfcTot.Value);
            Assert.True(tropical60.Teat.Value > iso60.Teat.Value);
            // EtaTc is a percentage, so a value outside 40..90 points to a unit or model error,
            // not to rounding.
            Assert.True(iso60.HeatFlowWaterSac.Value > 0 && iso60.EtaTc.ValueInUnit > 40 && iso60.EtaTc.ValueInUnit < 90);
            // Layout: pumps, starting air (12.6 m3 for 12 starts in two receivers), exhaust pipe.
            Assert.True(results.CoolingSystem.SeaWaterPump[2].Value > 0);
            // 6.3 is half of the 12.6 m3, one receiver's share.
            Assert.Equal(6.3, results.StartingAirSystem.Ar.ValueInUnit, 6);
            Assert.InRange(results.ExhaustGasSystem.PipeDiamA.ValueInUnit, 0.5, 2.0);
        }

        [Fact]
        public void ReferencesR1AndR3MoveTheLoadDataToTheSelectedRating()
        {
            var pool = RepositoryPool.Instance;
            pool.LoadEngineDesignData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            InputSelection selection = Selection(pool);
            // Rated at R3 (925 kW/cyl, 95 rpm): the full-load SFOC is R3's, 1.68 g/kWh below R1's, at every load.
            selection.Power = new ValueWithUnit(6 * 925e3, UnitsOfMeasure.Kilowatt);
            selection.Speed = new ValueWithUnit(95 / 60.0, UnitsOfMeasure.Rpm);
            var results = new ComputationManager().Compute(selection, pool);

            // 166.32 is the R1 full-load figure of 168 less 1.68.
            Assert.Equal(166.32, results.GetLoadResult(100, ConditionType.Iso, EngineMode.Diesel, EngineMode.Diesel).BsfcTot.ValueInUnit, 6);
            // The 50 % point gets the same shift: 167.2 − 1.68 = 165.52.
            Assert.Equal(167.2 - 1.68, results.GetLoadResult(50, ConditionType.Iso, EngineMode.Diesel, EngineMode.Diesel).BsfcTot.ValueInUnit, 6);
        }

        /// <summary>
        /// Paac and Power scale with the load, e.g. Load(50, …) gives Paac 2 and Power 5000. The
        /// SCR shift test relies on this 2 bar gap to the 100 % entry's Paac of 4.
        /// </summary>
        private static PerformanceData Load(double load, double bsfc) =>
            new PerformanceData { Mode = EngineMode.Diesel, LoadPercentage = load, Bsfc = bsfc, Paac = load / 25, Power = load * 100 };

        [Fact]
        public void LoadLimiterKeepsLoadsWithinTheLimitAndRejectsOthers()
        {
            // A single diesel mode with a 50 % and a 100 % entry. With limit 1.1 the 50 % Bsfc
            // stays at 170.
            var data = new Dictionary<EngineModeItem, List<PerformanceData>> { { new EngineModeItem(EngineMode.Diesel, FuelType.MissingType), new List<PerformanceData> { Load(50, 170), Load(100, 166) } } };
            LoadLimiter.LimitLoads(data, 1.1);
            Assert.Equal(170, data.Values.Single()[0].FindValue(ResultValue.Bsfc).ConvertToUnit(UnitsOfMeasure.GramPerKwH), 9);
            // With 0.9 the same data makes LimitLoads throw this exception type.
            Assert.Throws<NoNullAllowedException>(() => LoadLimiter.LimitLoads(data, 0.9));
        }

        [Fact]
        public void ScrDataShiftTakesTheHfoLoadAsReferenceWhereSeveralFuelsShareThePower()
        {
            // Two 100 % entries with different fuels. The expected 166-based result shows that the
            // HFO entry, not the MGO one at 180, serves as the reference.
            var hfo = Load(100, 166);
            hfo.FuelType = FuelType.HFO;
            var mgo = Load(100, 180);
            mgo.FuelType = FuelType.MGO;
            var half = Load(50, 170);
            var data = new Dictionary<EngineModeItem, List<PerformanceData>> { { new EngineModeItem(EngineMode.Scr, FuelType.MissingType), new List<PerformanceData> { hfo, mgo, half } } };
            // 166 * 1.09 = 180.94 g/kWh is the expected shifted value.
            DataShifter.ShiftDataScr(data, 100 * 100e3, 0);
            // The half load, 2 bar below the reference's scavenge air pressure, ends at the reference's SFOC raised by 18 steps of 0.5 %.
            Assert.Equal(166 * 1.09, half.FindValue(ResultValue.Bsfc).ConvertToUnit(UnitsOfMeasure.GramPerKwH), 9);
        }

        [Fact]
        public void InterpolationAboveTheHighestLoadExtendsTheTwoHighestLoads()
        {
            var data = new List<PerformanceData> { Load(25, 175), Load(50, 170), Load(100, 166) };
            // Slope of the two highest loads: (166 − 170) / 50 = −0.08 per percent. At 110 %: 166
            // − 0.08 * 10 = 165.2. The 25 % point plays no part.
            Assert.Equal(165.2, ReferenceReader.InterpolatePerformanceData(data, 110).Bsfc, 9);
        }

        [Fact]
        public void ExhaustBoilerCoolsTheGasToTheSteamTemperatureAndRaisesSteam()
        {
            // The engine carries only one diesel mode item, which is enough for the boiler to pick
            // its type.
            var selection = new InputSelection { Engine = new Engine { ModeItems = new List<EngineModeItem> { new EngineModeItem(EngineMode.Diesel, FuelType.MissingType) } } };
            selection.ReferenceCondition.BarometricPressure = 100000;
            var boiler = new BoilerComponent(selection);
            boiler.InitLoad(new PerformanceData { Teat = 240 }, selection);
            Gas inlet = BoilerComponent.ExhaustBeforeBoiler(selection, new PerformanceData { Teat = 240 });
            // The inlet gas at 240 gets a mass flow of 20 before it is set as the LP inlet and
            // computed at factor 1.0.
            inlet.ChangeMassFlow(20);
            boiler.ExhaustBeforeLp = inlet;
            boiler.Compute(inlet, 1.0);

            Assert.Equal(BoilerType.ExhaustBoiler_1S, boiler.Type);
            // The gas leaves 10 K above the steam temperature after the LP evaporator.
            Assert.Equal(boiler.SteamAfterEvaporatorLp.Temperature + 10, boiler.After.exhaustOut.Temperature, 9);
            Assert.True(boiler.HeatExchangedLp < 0 && boiler.SteamProduction > 0);
        }

        [Fact]
        public void WhrCorrectionAgesThePowerTurbineResult()
        {
            // Aged values: power 940 is 6 % below 1000, efficiency 0.784 is 2 % below 0.8, and 5
            // stays 5.
            var baseResult = new LoadResultWhr { PowerTurbinePower = new ShaftResult(1000, 10, 400, 2, 5, 100, 0.8) };
            var aged = new LoadResultWhr();
            new WhrEngineSystemCorrection().SetAgeCorrectedLoadResultWhr(null, null, AgeCondition.AverageAged, baseResult, aged);
            Assert.Equal(940, aged.PowerTurbinePower.Power, 9);
            Assert.Equal(8.8, aged.PowerTurbinePower.VolumeFlow, 9);
            Assert.Equal(412.4, aged.PowerTurbinePower.Temperature, 9);
            Assert.Equal(5, aged.PowerTurbinePower.Cv, 9);
            Assert.Equal(0.784, aged.PowerTurbinePower.Efficiency, 9);
        }

        [Fact]
        public void ReferenceReaderGivesR1AndTheFullLoadValuesOfR2AndR3()
        {
            var pool = RepositoryPool.Instance;
            pool.LoadEngineDesignData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            InputSelection selection = Selection(pool);
            // Uses the first mode item of engine 10. The list holds R1, R2 and R3 at indices 0 to
            // 2.
            List<PerformanceData> references = ReferenceReader.GetReferencePerformanceData(selection, pool, selection.Engine.ModeItems[0], false);
            // R1 data at 100 %; R2 and R3 take the full-load Bsfc of rating field points 2 and 3 and keep R1's Teat.
            Assert.Equal(new[] { 168, 166.32, 166.32 }, references.Take(3).Select(data => data.Bsfc));
            Assert.Equal(228, references[2].Teat);
            // The fourth entry is null, not a missing element, so the list has more than three
            // slots.
            Assert.Null(references[3]);
        }
    }
}
