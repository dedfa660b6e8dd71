/*
 * Gathers computed engine, load-point and ancillary-system figures into one Results object that
 * the reports and result diagrams read. The object is either built afresh, with one InitMode call
 * per mode of the reference performance data, or taken as given, and every Set method then writes
 * into it. Load-point methods look up the LoadResult for a load, condition and mode and overwrite
 * its fields. Order matters: SetOperatingLines before SetDisplayData, SetTolerances before
 * SetEediCalculation, and SetLoadResultEngineSystem before SetLoadResultVisibility, which must
 * itself come before SetDisplayData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.Display;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.Constants;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Extensions;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.Units;
using GarneLio.GTD.BusinessLayer.Computation.AncillarySystems;
using GarneLio.GTD.BusinessLayer.Computation.Corrections.Whr;
using CoolingSystem = GarneLio.GTD.BusinessLayer.Common.ResultModels.CoolingSystem;
using FuelOilSystem = GarneLio.GTD.BusinessLayer.Common.ResultModels.FuelOilSystem;
using ExhaustGasSystem = GarneLio.GTD.BusinessLayer.Common.ResultModels.ExhaustGasSystem;
using StartingAirSystem = GarneLio.GTD.BusinessLayer.Common.ResultModels.StartingAirSystem;
using VentilationSystem = GarneLio.GTD.BusinessLayer.Common.ResultModels.VentilationSystem;

namespace GarneLio.GTD.BusinessLayer.Computation.ResultManagement
{
    /// <summary>
    /// Keeps no state besides Results, so several managers over the same Results instance write
    /// into the same object.
    /// </summary>
    public class ResultsManager
    {
        /// <summary>
        /// The one object every method fills; the private setter means only the constructors can
        /// replace it.
        /// </summary>
        public Results Results { get; private set; }

        /// <summary>
        /// Each dictionary entry goes to InitMode with the same input selection. If Results then
        /// has no mode results, the ModeResults.First() calls in SetDisplayData and
        /// SetEediCalculation throw.
        /// </summary>
        public ResultsManager(IInputSelection inputSelection, Dictionary<EngineModeItem, List<PerformanceData>> referencePerformanceData)
        {
            Results = new Results();
            foreach (KeyValuePair<EngineModeItem, List<PerformanceData>> modeData in referencePerformanceData)
                Results.InitMode(inputSelection, modeData.Value, modeData.Key);
        }

        /// <summary>
        /// The given object is held as it is, so every later Set call changes the caller's
        /// instance.
        /// </summary>
        public ResultsManager(Results testResults)
        {
            Results = testResults;
        }

        /// <summary>
        /// Replaces any earlier report input selection, then derives the service point from the
        /// CSR. The seawater bounds are the minimum and maximum over all conditions. OptionsString
        /// joins the same specification entries that Options lists.
        /// </summary>
        public void SetInputSelection(IInputSelection inputSelection)
        {
            Results.InputSelection = new InputSelection
            {
                Project = inputSelection.ProjectName,
                Plant = inputSelection.Yard,
                Owner = inputSelection.Owner,
                GtdVersion = inputSelection.ApplicationRelease,
                EngineType = inputSelection.EngineType.Name,
                EngineName = inputSelection.EngineType.NameShow,
                Cylinder = inputSelection.Cylinder.Number,
                FuelType = inputSelection.FuelType,
                TurbochargerNumber = inputSelection.TurbochargerNumber,
                DimensioningMode = inputSelection.Engine.DimensioningMode,
                Options = inputSelection.Engine.Specification.ToList(),
                OptionsString = string.Join(", ", inputSelection.Engine.Specification),
                LhvMdo = Value(Constants.LhvMdo / 1000, UnitsOfMeasure.KjPerKg),
                // The lubricating oil cooler is laid out for the coldest and the hottest cooling
                // water of the conditions and the oil temperature before the engine.
                SWTemperatureLow = new ValueWithUnit(inputSelection.Conditions.Min(condition => condition.WaterTempBeforeSac), UnitsOfMeasure.DegCelsius, 1),
                SWTemperatureUpper = new ValueWithUnit(inputSelection.Conditions.Max(condition => condition.WaterTempBeforeSac), UnitsOfMeasure.DegCelsius, 1),
                LubOilInletTempLow = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, inputSelection.LubricatingOilSystem.OilTemperatureBeforeEngine), UnitsOfMeasure.DegCelsius, 1),
                LubOilInletTempUpper = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.DegCelsius, inputSelection.LubricatingOilSystem.OilTemperatureBeforeEngine), UnitsOfMeasure.DegCelsius, 1)
            };
            // The service point: the CSR [% of the selected rating] on the propeller curve
            // (speed by the cube root of the load).
            double csr = inputSelection.CsrValue / 100;
            // Example: CsrValue 85 gives csr 0.85; 10000 kW becomes 8500 kW and 100 rpm becomes
            // 100 × 0.85^(1/3) ≈ 94.7 rpm. These two values are built without
            // Converter.ConvertToSi, unlike those built by the Value helper.
            Results.ServiceConstraint.ServicePower = new ValueWithUnit(inputSelection.Power.Value * csr, UnitsOfMeasure.Kilowatt);
            Results.ServiceConstraint.ServiceSpeed = new ValueWithUnit(inputSelection.Speed.Value * Math.Pow(csr, 1.0 / 3.0), UnitsOfMeasure.Rpm);
            // The report's CSR figures are one-element lists holding the service point just set.
            Results.InputSelection.CsrPower = new List<ValueWithUnit> { Results.ServiceConstraint.ServicePower };
            Results.InputSelection.CsrSpeed = new List<ValueWithUnit> { Results.ServiceConstraint.ServiceSpeed };
        }

        /// <summary>
        /// The operating line of every mode for the result diagrams: the load points' fuel
        /// consumption and exhaust gas temperature after the turbine over the engine power, in the
        /// first condition. SetDisplayData fills in its curves and axes.
        /// </summary>
        public void SetOperatingLines(IInputSelection inputSelection)
        {
            // One Graphs4EngineMode per mode result, in ModeResults order. Every diagram gets the
            // whole ModeResults list and picks out its own mode through EngineMode. DateTime.Now
            // is read twice, so CreateDate and CreateDateStr can differ by a tick. The "s" format
            // gives the sortable ISO-style text. Conditions.First() throws when the input
            // selection has no conditions.
            Results.DisplayData = new DisplayData
            {
                CreateDate = DateTime.Now,
                CreateDateStr = DateTime.Now.ToString("s"),
                UserName = Environment.UserName,
                Graphs = new Graphs
                {
                    Graphs4EngineMode = Results.ModeResults.Select(modeResult => new Graphs4EngineMode
                    {
                        ModeName = modeResult.ModeName,
                        ModeBase = modeResult.ModeBase,
                        ModeText = modeResult.ModeText,
                        MultiXyDiagram = new MultiXyDiagram
                        {
                            EngineMode = modeResult.ModeName,
                            ModeResults = Results.ModeResults,
                            CurrentCondition = inputSelection.Conditions.First().ConditionType.GetDescription(),
                            FirstXAxisPerformanceDataName = "Power",
                            SecondXAxisPerformanceDataName = "Power",
                            FirstYAxisPerformanceDataName = "BsfcTot",
                            SecondYAxisPerformanceDataName = "Teat",
                            TotalElements = inputSelection.PartLoadCurve.Count,
                            DiagramParts = new List<DiagramPart>
                            {
                                new DiagramPart { AxisPerformanceName = "BsfcTot", Curve = new List<string> { "BsfcTot" }, AbsolutElements = inputSelection.PartLoadCurve.Count },
                                new DiagramPart { AxisPerformanceName = "Teat", Curve = new List<string> { "Teat" }, AbsolutElements = inputSelection.PartLoadCurve.Count }
                            }
                        }
                    }).ToList()
                }
            };
        }

        /// <summary>
        /// Copies four dimensions of the main engine, each passed through WithText with its unit
        /// and label. Any earlier general information is replaced.
        /// </summary>
        public void SetGeneralInformation(IInputSelection inputSelection, EngineSystem engineSystem)
        {
            Results.GeneralInformation = new GeneralInformation
            {
                Bore = WithText(engineSystem.Eng.Bore, UnitsOfMeasure.Meter, "Bore"),
                Stroke = WithText(engineSystem.Eng.Stroke, UnitsOfMeasure.Meter, "Stroke"),
                MepAtHundred = WithText(engineSystem.Eng.MeanEffectivePressure100, UnitsOfMeasure.Bar, "Mean effective pressure at 100 % load"),
                PistonSpeed = WithText(engineSystem.Eng.MeanPistonSpeed, UnitsOfMeasure.MeterPerSecond, "Mean piston speed")
            };
        }

        /// <summary>
        /// Replaces the cooling, starting air, exhaust gas, ventilation and fuel oil summaries with
        /// fresh objects built from the ancillary layout. The main-engine power comes from
        /// engineSystem.Eng, so it is whatever that engine model holds when this is called.
        /// </summary>
        public void SetAncillarySystemLayout(IInputSelection inputSelection, EngineSystem engineSystem, AncillarySystem ancillarySystem)
        {
            // Each pump becomes a three-element list through PumpValues. The cooler heat flows are
            // one-element lists, except the central cooler, which is a single value.
            var cooling = ancillarySystem.CoolingSystem;
            Results.CoolingSystem = new CoolingSystem
            {
                SeaWaterPump = PumpValues(cooling.SeaWaterPump),
                EnginePump = PumpValues(cooling.HighTempSysPump),
                LocPump = PumpValues(cooling.LowTempSysPump),
                Engine = new List<ValueWithUnit> { Value(cooling.Engine.HeatFlow, UnitsOfMeasure.Kilowatt) },
                Sac = new List<ValueWithUnitWithText> { WithText(cooling.Sacs.HeatFlow, UnitsOfMeasure.Kilowatt, "Scavenge air cooler") },
                Loc = new List<ValueWithUnitWithText> { WithText(cooling.Loc.HeatFlow, UnitsOfMeasure.Kilowatt, "Lubricating oil cooler") },
                Cwc = new List<ValueWithUnitWithText> { WithText(cooling.Cwc.HeatFlow, UnitsOfMeasure.Kilowatt, "Jacket water cooler") },
                Cc = WithText(cooling.Cc.HeatFlow, UnitsOfMeasure.Kilowatt, "Central cooler")
            };
            // The receiver and compressor counts are copied as they stand; only the capacities go
            // through unit conversion.
            var startingAir = ancillarySystem.StartingAirSystem;
            Results.StartingAirSystem = new StartingAirSystem
            {
                Nos = WithText(startingAir.NumberOfStarts, UnitsOfMeasure.Ratio, "Number of starts"),
                Ar = WithText(startingAir.Receiver.Capacity, UnitsOfMeasure.CubicMeter, "Receiver volume"),
                Arn = startingAir.Receiver.Number,
                Ac = WithText(startingAir.Compressor.Capacity, UnitsOfMeasure.CubicMeterPerHour, "Compressor capacity"),
                Acn = startingAir.Compressor.Number
            };
            // The pipe figures use Value and so carry no label, unlike the gas-state figures above
            // them.
            var exhaustGas = ancillarySystem.ExhaustGasSystem;
            Results.ExhaustGasSystem = new ExhaustGasSystem
            {
                MassFlow = WithText(exhaustGas.MassFlow, UnitsOfMeasure.KgPerS, "Exhaust gas mass flow"),
                TempAfterTc = WithText(exhaustGas.Temperature, UnitsOfMeasure.Kelvin, "Temperature after turbocharger"),
                Density = WithText(exhaustGas.Density, UnitsOfMeasure.KgPerCubicMeter, "Density"),
                BackPressure = WithText(exhaustGas.BackPressure, UnitsOfMeasure.Pascal, "Back pressure"),
                GasVelA = Value(exhaustGas.Pipe.Velocity, UnitsOfMeasure.MeterPerSecond),
                VolFlowA = Value(exhaustGas.Pipe.VolumeFlow, UnitsOfMeasure.CubicMeterPerS),
                PipeDiamA = Value(exhaustGas.Pipe.Diameter, UnitsOfMeasure.Meter)
            };
            // Combustion air, heat-evacuation air and total air flow are copied separately; no sum
            // is formed here.
            var ventilation = ancillarySystem.VentilationSystem;
            Results.VentilationSystem = new VentilationSystem
            {
                MainEnginePower = Value(engineSystem.Eng.Power, UnitsOfMeasure.Kilowatt),
                AirFlowCombustion = Value(ventilation.AirFlowCombustion, UnitsOfMeasure.CubicMeterPerS),
                AirFlowHeatEvac = Value(ventilation.AirFlowHeatEvac, UnitsOfMeasure.CubicMeterPerS),
                TotalAirFlow = Value(ventilation.TotalAirFlow, UnitsOfMeasure.CubicMeterPerS),
                HeatEmissionMainEngine = Value(ventilation.HeatEmission, UnitsOfMeasure.Kilowatt)
            };
            // The list is positional: supply pump volume flow, then MDO day tank volume, then
            // service tank temperature. Anything that reads it by index depends on this order.
            Results.FuelOilSystem = new FuelOilSystem
            {
                FromServiceTank = new List<ValueWithUnit>
                {
                    Value(ancillarySystem.FuelOilSystem.SupplyPump.VolumeFlow0, UnitsOfMeasure.CubicMeterPerS),
                    Value(ancillarySystem.FuelOilSystem.MdoDayTank.Volume, UnitsOfMeasure.CubicMeter),
                    Value(ancillarySystem.FuelOilSystem.ServiceTankTemperature, UnitsOfMeasure.Kelvin)
                }
            };
        }

        /// <summary>
        /// Writes the exhaust figures after the boiler for one load point. WHR power is written
        /// only when a WHR system exists. The aged WHR results are written only when the condition
        /// also holds age-condition results.
        /// </summary>
        public void SetLoadResultAncillarySystem(EngineSystem engineSystem, AncillarySystem ancillarySystem, EngineModeItem engineModeItem, ConditionType conditionType, double load)
        {
            // GetLoadResult picks the load point by load, condition and mode. That row's fields
            // are overwritten, so a repeated call replaces the figures instead of adding new ones.
            LoadResult loadResult = Results.GetLoadResult(load, conditionType, engineModeItem);
            loadResult.TempExgasAfterBoiler = Result(ancillarySystem.ExhaustGasSystem.TemperatureAfterBoiler, UnitsOfMeasure.Kelvin);
            loadResult.Steam = Result(ancillarySystem.ExhaustGasSystem.SteamProduction, UnitsOfMeasure.KgPerS);
            WhrSystem whr = ancillarySystem.WhrSystem;
            if (whr == null)
                return;
            // The load row holds the sum of both turbines. Example: a 500 kW power turbine and a
            // 300 kW steam turbine give 800 kW.
            loadResult.PowerPowerturbine = Result(whr.PowerTurbinePower + whr.SteamTurbinePower, UnitsOfMeasure.Kilowatt);
            // The new condition carries the computed figures; the aged conditions follow from it.
            ConditionResult conditionResult = Results.GetConditionResult(conditionType, engineModeItem);
            if (!conditionResult.AgeConditionResults.Any())
                return;
            // The New age condition is the base, and it is filled before the loop because each age
            // correction reads it.
            LoadResultWhr baseResultWhr = conditionResult.GetLoadResultWhr(load, AgeCondition.New);
            baseResultWhr.PowerTurbinePower = new ShaftResult(whr.PowerTurbinePower, whr.PowerTurbineVolumeFlow, whr.PowerTurbineTemperature, whr.PowerTurbinePressure,
                                                              whr.PowerTurbineCv, whr.PowerTurbineStackLoss, whr.PowerTurbineEfficiency);
            // Only the steam turbine power is kept here; the power turbine also carries its volume
            // flow, temperature, pressure, Cv, stack loss and efficiency through ShaftResult.
            baseResultWhr.SteamTurbinePower = Result(whr.SteamTurbinePower, UnitsOfMeasure.Kilowatt);
            // Each of the three aged conditions is derived from the New base by its own correction
            // instance and written into that age's own LoadResultWhr at this load.
            foreach (AgeCondition age in new[] { AgeCondition.Seatrial, AgeCondition.AverageAged, AgeCondition.MaximumAged })
                new WhrEngineSystemCorrection().SetAgeCorrectedLoadResultWhr(engineSystem, ancillarySystem, age, baseResultWhr,
                                                                             conditionResult.GetLoadResultWhr(load, age));
        }

        /// <summary>
        /// Copies the engine model's state at one load point into its LoadResult. Each figure
        /// passes through Result, so it carries its unit. The row must be filled here before
        /// SetLoadResultVisibility, because visibility is decided by whether Power is set.
        /// </summary>
        public void SetLoadResultEngineSystem(EngineSystem engineSystem, EngineModeItem engineModeItem, ConditionType conditionType, double load)
        {
            LoadResult loadResult = Results.GetLoadResult(load, conditionType, engineModeItem);
            var engine = engineSystem.Eng;
            loadResult.Power = Result(engine.Power, UnitsOfMeasure.Kilowatt);
            // Power and PowerKw get the same value in the same unit.
            loadResult.PowerKw = Result(engine.Power, UnitsOfMeasure.Kilowatt);
            loadResult.Speed = Result(engine.Speed, UnitsOfMeasure.Rpm);
            loadResult.Bmep = Result(engine.MeanEffectivePressure, UnitsOfMeasure.Bar);
            loadResult.SpeedMeanPiston = Result(engine.MeanPistonSpeed, UnitsOfMeasure.MeterPerSecond);
            loadResult.BsfcTot = Result(engine.BrakeSpecFuelConsumptionTot, UnitsOfMeasure.GramPerKwH);
            loadResult.BsfcP = Result(engine.BrakeSpecFuelConsumptionPol, UnitsOfMeasure.GramPerKwH);
            loadResult.BsfcTotP = Result(engine.BrakeSpecFuelConsumptionTotPol, UnitsOfMeasure.GramPerKwH);
            loadResult.Bspc = Result(engine.BrakeSpecPilotFuelConsumption, UnitsOfMeasure.GramPerKwH);
            loadResult.Bsac = Result(engine.BrakeSpecAirConsumption, UnitsOfMeasure.KgPerKwH);
            loadResult.EngAirFlow = Result(engine.AirMassFlow, UnitsOfMeasure.KgPerS);
            loadResult.CompFlow = Result(engineSystem.Tc.CompressorOutlet.MassFlow, UnitsOfMeasure.KgPerS);
            loadResult.MassFlowExgasAfterEngine = Result(engine.ExhaustMassFlow, UnitsOfMeasure.KgPerS);
            loadResult.TurbFlow = Result(engineSystem.Tc.TurbineOutlet.MassFlow, UnitsOfMeasure.KgPerS);
            // A missing bypass counts as 0 %. Rates are fractions scaled to percent, so 0.12 gives
            // 12 %.
            loadResult.Byp = Result((engineSystem.Byp?.Rate ?? 0) * 100, UnitsOfMeasure.Percent);
            loadResult.Xegr = Result(engineSystem.EgrRate * 100, UnitsOfMeasure.Percent);
            loadResult.Urea = Result(engine.UreaConsumption, UnitsOfMeasure.GramPerH);
            // The turbocharger efficiency is also a fraction scaled to percent.
            loadResult.EtaTc = Result(engineSystem.Tc.Efficiency * 100, UnitsOfMeasure.Percent);
            loadResult.Radiation = Result(engine.RadiationHeat, UnitsOfMeasure.Kilowatt);
            loadResult.HeatFlowWaterSac = Result(engineSystem.Sac.HeatFlow, UnitsOfMeasure.Kilowatt);
            loadResult.HeatFlowWaterHtEngine = Result(engine.CoolWaterJackHeat, UnitsOfMeasure.Kilowatt);
            // Lubricating oil heat is the piston cooling heat plus the friction heat.
            loadResult.LubOil = Result(engine.LubOilPistHeat + engine.LubOilFricHeat, UnitsOfMeasure.Kilowatt);
            loadResult.Pscav = Result(engineSystem.Sac.After.Pressure, UnitsOfMeasure.Pascal);
            loadResult.Pexh = Result(engine.After.Gas.Pressure, UnitsOfMeasure.Pascal);
            loadResult.Tabc = Result(engineSystem.Tc.CompressorOutlet.Temperature, UnitsOfMeasure.Kelvin);
            // Taac and Tscav both take the temperature after the scavenge air cooler.
            loadResult.Taac = Result(engineSystem.Sac.After.Temperature, UnitsOfMeasure.Kelvin);
            loadResult.Tscav = Result(engineSystem.Sac.After.Temperature, UnitsOfMeasure.Kelvin);
            loadResult.Tebt = Result(engine.After.Gas.Temperature, UnitsOfMeasure.Kelvin);
            loadResult.Teat = Result(engineSystem.Tc.TurbineOutlet.Temperature, UnitsOfMeasure.Kelvin);
            loadResult.CondenseRatio = Result(engineSystem.CondenseRatio, UnitsOfMeasure.Ratio);
        }

        /// <summary>
        /// The diagrams' curves and axes (DisplayDataManager), the axes kept for the reports, and
        /// the load points' figures of every condition and mode as the reports show them.
        /// </summary>
        public void SetDisplayData()
        {
            // Without the DisplayData made by SetOperatingLines there is nothing to fill, so axes
            // and report figures are both skipped.
            if (Results.DisplayData == null)
                return;
            // DisplayDataManager fills the curves and assigned axes that the loop below reads.
            DisplayDataManager.SetDisplayData(Results);
            // Enumerating DisplayData gives its Graphs4EngineMode entries.
            foreach (Graphs4EngineMode graphs4EngineMode in Results.DisplayData)
            {
                MultiXyDiagram diagram = graphs4EngineMode.MultiXyDiagram;
                // Every axis takes the diagram's condition and its part-load point count, so the
                // reports label each axis with the same condition.
                diagram.AssignedAxes.ForEach(axis => { axis.Condition = diagram.CurrentCondition; axis.Elements = diagram.TotalElements; });
                // Any earlier age grouping is replaced by one None group holding the diagram's
                // axes.
                graphs4EngineMode.Graphs4AgeCondition = new List<Graphs4AgeCondition> { new Graphs4AgeCondition { Name = AgeCondition.None, Axis = diagram.AssignedAxes } };
            }
            // The first mode supplies the tolerances and the list of conditions. For each of those
            // conditions, every mode is asked for its own result under the same condition type.
            ModeResult firstMode = Results.ModeResults.First();
            Results.ThermoDynamicResults = new ThermoDynamicResults
            {
                Tolerances = firstMode.Tolerances,
                RealEpd = firstMode.ConditionResults.Select(conditionResult => new RealEpd
                {
                    Condition = conditionResult.ConditionType,
                    PerfData4EngineMode = Results.ModeResults.Select(modeResult => new PerfData4EngineMode
                    {
                        Name = modeResult.ModeName,
                        IsRelevant = true,
                        PerfData4AgeCondition = new List<PerfData4AgeCondition>
                        {
                            new PerfData4AgeCondition
                            {
                                // Only rows marked Visible by SetLoadResultVisibility become
                                // report figures; each one is mapped by PerformanceDataOf.
                                Name = AgeCondition.None,
                                Disclaimer = modeResult.Disclaimer,
                                PerformanceData = modeResult.GetConditionResult(conditionResult.ConditionType).LoadResults.Where(load => load.Visible).Select(PerformanceDataOf).ToList()
                            }
                        }
                    }).ToList()
                }).ToList()
            };
        }

        /// <summary>
        /// The figures of a load point under the names of the reports' performance data; these
        /// three figures are named otherwise in the load result.
        /// </summary>
        private static readonly Dictionary<string, string> LoadResultNames = new Dictionary<string, string>
        {
            { "Bsfc", "BsfcTot" }, { "Mps", "SpeedMeanPiston" }, { "PowerTurbinePower", "PowerPowerturbine" }
        };

        /// <summary>
        /// Uses reflection to fill every public ValueWithUnitWithDisclaimer property of the report
        /// row from the load result's value of the same name, renamed through LoadResultNames where
        /// listed. Example: property Bsfc reads BsfcTot, while Teat reads Teat. Properties of other
        /// types keep their defaults.
        /// </summary>
        private static PerformanceDataResult PerformanceDataOf(LoadResult loadResult)
        {
            var performanceData = new PerformanceDataResult();
            foreach (PropertyInfo property in typeof(PerformanceDataResult).GetProperties().Where(item => item.PropertyType == typeof(ValueWithUnitWithDisclaimer)))
                property.SetValue(performanceData, loadResult.GetValueWithUnitByName(LoadResultNames.TryGetValue(property.Name, out string name) ? name : property.Name));
            return performanceData;
        }

        public void SetDualFuelPowerLimitCharts(EngineSystem engineSystem)
        {
        }

        /// <summary>
        /// Replaces the mode's tolerances with a single group. ServiceConstraint.ToleranceSfoc
        /// takes Items[0], so the BsfcTot item has to stay first. SetEediCalculation looks the same
        /// item up by its Range "BsfcTot" and throws if it is missing.
        /// </summary>
        public void SetTolerances(FuelType fuelType, EngineModeItem engineModeItem)
        {
            // Tolerances of the guaranteed figures: fuel consumption, exhaust gas amount and
            // temperature.
            Results.GetModeResult(engineModeItem).Tolerances = new Tolerances
            {
                Text = fuelType.ToString(),
                ToleranceGroups = new List<Tolerance>
                {
                    new Tolerance
                    {
                        // The group is named after the mode's name enum value, and the same enum
                        // value is kept as its EngineMode.
                        Name = engineModeItem.Name.ToString(),
                        EngineMode = engineModeItem.Name,
                        Items = new List<ToleranceItem>
                        {
                            new ToleranceItem { Value = 0.05, Unit = UnitsOfMeasure.Percent, Sign = "+", Range = "BsfcTot" },
                            new ToleranceItem { Value = 0.05, Unit = UnitsOfMeasure.Percent, Sign = "+/-", Range = "MassFlowExgasAfterEngine" },
                            new ToleranceItem { Value = 15, Unit = UnitsOfMeasure.Kelvin, Sign = "+/-", Range = "Teat" }
                        }
                    }
                }
            };
            // The service point's fuel consumption tolerance; the data hold no power tolerance.
            Results.ServiceConstraint.ToleranceSfoc = Results.GetModeResult(engineModeItem).Tolerances.ToleranceGroups[0].Items[0];
        }

        /// <summary>
        /// Appends one criterion per call for the engine system's current condition and mode. Calls
        /// for other ratings or conditions add further entries, and identical calls are not merged.
        /// Without a cooler, the type is null and the surface margin and both pressure drops are 0.
        /// </summary>
        public void SetSacLayoutCriterias(IInputSelection inputSelection, EngineSystem engineSystem, string rating, bool show)
        {
            // The water volume flow is mass flow over water density; for example, 20 kg/s at 1000
            // kg/m³ would give 0.02 m³/s.
            var sac = engineSystem.Sac;
            var condition = engineSystem.CurrentCondition;
            var criteria = new SacLayoutCriteria
            {
                Type = sac.Cooler?.Name,
                Rating = rating,
                Condition = condition.ConditionType.ToString(),
                Mode = engineSystem.Eng.ModeName.ToString(),
                Show = show,
                TempAmb = Value(condition.AirTemperatureBeforeBlower, UnitsOfMeasure.Kelvin),
                PressAmb = Value(condition.BarometricPressure, UnitsOfMeasure.Pascal),
                RelHumAmb = Value(condition.AirRelativeHumidity, UnitsOfMeasure.Ratio),
                HeatTotal = Value(sac.HeatFlow, UnitsOfMeasure.Kilowatt),
                SurfaceMargin = Value(sac.Cooler?.SurfaceMargin ?? 0, UnitsOfMeasure.Percent),
                MassFlowAin = Value(sac.Before.MassFlow, UnitsOfMeasure.KgPerS),
                PressAout = Value(sac.After.Pressure, UnitsOfMeasure.Pascal),
                TempAin = Value(sac.Before.Temperature, UnitsOfMeasure.Kelvin),
                TempAout = Value(sac.After.Temperature, UnitsOfMeasure.Kelvin),
                PressDropMaxA = Value(sac.Cooler?.AirPressureDrop ?? 0, UnitsOfMeasure.Bar),
                VolFlowIn = Value(sac.WaterMassFlow / Default.WaterDensity, UnitsOfMeasure.CubicMeterPerS),
                TempWin = Value(sac.WaterTemperatureIn, UnitsOfMeasure.Kelvin),
                TempWout = Value(sac.WaterTemperatureOut, UnitsOfMeasure.Kelvin),
                PressDropMaxW = Value(sac.Cooler?.WaterPressureDrop ?? 0, UnitsOfMeasure.Bar)
            };
            // The collection is created on the first call only, so later calls add to the same
            // list.
            if (Results.SacLayout == null)
                Results.SacLayout = new SacLayout { SacLayoutCriteriaCollection = new SacLayoutCriteriaCollection { SacLayoutCriteria = new List<SacLayoutCriteria>() } };
            Results.SacLayout.SacLayoutCriteriaCollection.SacLayoutCriteria.Add(criteria);
        }

        /// <summary>
        /// Works like SetSacLayoutCriterias for the charge air components: one appended criterion
        /// per call, with the collection created on first use.
        /// </summary>
        public void SetCecLayoutCriterias(IInputSelection inputSelection, EngineSystem engineSystem, string rating, bool show)
        {
            var cec = engineSystem.Cec;
            var criteria = new CecLayoutCriteria
            {
                Rating = rating,
                Condition = engineSystem.CurrentCondition.ConditionType.ToString(),
                Mode = engineSystem.Eng.ModeName.ToString(),
                Show = show,
                TemperatureAir = Value(cec.Air.Temperature, UnitsOfMeasure.Kelvin),
                MassFlowAir = Value(cec.MassFlow, UnitsOfMeasure.KgPerS),
                PressureAir = Value(cec.Air.Pressure, UnitsOfMeasure.Pascal),
                RelHumidityAir = Value(engineSystem.CurrentCondition.AirRelativeHumidity, UnitsOfMeasure.Ratio)
            };
            // The collection is created on the first call only, so later calls add to the same
            // list.
            if (Results.CecLayout == null)
                Results.CecLayout = new CecLayout { CecLayoutCriteriaCollection = new CecLayoutCriteriaCollection { CecLayoutCriteria = new List<CecLayoutCriteria>() } };
            Results.CecLayout.CecLayoutCriteriaCollection.CecLayoutCriteria.Add(criteria);
        }

        /// <summary>
        /// Fuel figures for the EEDI from the first mode in the ISO condition: at CMCR (100 %) and,
        /// where computed, at 75 % load with the fuel consumption tolerance.
        /// </summary>
        public void SetEediCalculation()
        {
            // Takes the ISO condition of the first mode, or that mode's first condition when there
            // is no ISO result.
            ModeResult modeResult = Results.ModeResults.First();
            ConditionResult conditionResult = modeResult.GetConditionResult(ConditionType.Iso) ?? modeResult.ConditionResults.First();
            // A load point counts only if it was computed (Power set). Without a 100 % point the
            // method returns and any earlier EediCalculation stays as it was.
            LoadResult cmcr = conditionResult.LoadResults.FirstOrDefault(item => item.Load == 100 && item.Power != null);
            LoadResult load75 = conditionResult.LoadResults.FirstOrDefault(item => item.Load == 75 && item.Power != null);
            if (cmcr == null)
                return;
            // Needs SetTolerances to have run for the first mode, since the tolerance groups are
            // read without a null check.
            ToleranceItem sfocTolerance = modeResult.Tolerances.ToleranceGroups[0].Items.First(item => item.Range == "BsfcTot");
            // Without a computed 75 % point, both 75 % figures are null. With one, the tolerance
            // is applied as a factor: 170 g/kWh × (1 + 0.05) gives 178.5 g/kWh.
            Results.EediCalculation = new EediCalculation
            {
                Cmcrp = WithText(cmcr.Power.ValueInUnit, UnitsOfMeasure.Kilowatt, "CMCR power"),
                CmcrRpm = WithText(cmcr.Speed.ValueInUnit, UnitsOfMeasure.Rpm, "CMCR speed"),
                PrimFuLhvRef = WithText(Constants.LhvMdo / 1000, UnitsOfMeasure.KjPerKg, "Lower heating value"),
                BsfcCmcr = WithText(cmcr.BsfcTot.ValueInUnit, UnitsOfMeasure.GramPerKwH, "SFC at CMCR"),
                Bsfc75Load = load75 == null ? null : WithText(load75.BsfcTot.ValueInUnit, UnitsOfMeasure.GramPerKwH, "SFC at 75 % load"),
                Bsfc75LoadTol = load75 == null ? null : WithText(load75.BsfcTot.ValueInUnit * (1 + sfocTolerance.Value), UnitsOfMeasure.GramPerKwH, "SFC at 75 % load with tolerance")
            };
        }

        /// <summary>
        /// Creates the mode's disclaimer list on first use. Each call then adds a Preliminary entry
        /// when the engine or the engine type is flagged preliminary, so calling it twice adds two.
        /// </summary>
        public void AddDisclaimer(EngineModeItem engineModeItem, IInputSelection inputSelection)
        {
            ModeResult modeResult = Results.GetModeResult(engineModeItem);
            if (modeResult.Disclaimer == null)
                modeResult.Disclaimer = new List<Disclaimer>();
            if (inputSelection.Engine.Preliminary || inputSelection.EngineType.Preliminary)
                modeResult.Disclaimer.Add(new Disclaimer { Name = "Preliminary", Text = "Preliminary data, subject to change." });
        }

        /// <summary>
        /// A simplified table always wins. Otherwise zero or one condition gives the ISO-only table
        /// and two or more give the first part of the multi-condition table.
        /// </summary>
        public static GarneLio.GTD.BusinessLayer.Common.ResultModels.EnumTableTypes.EnginePerformanceDataTableType GetEnginePerformanceDataTableType(int conditionCount, InputSelection inp, bool simplified)
        {
            if (simplified)
                return GarneLio.GTD.BusinessLayer.Common.ResultModels.EnumTableTypes.EnginePerformanceDataTableType.TableEnginePerformanceDataNoSpec;
            return conditionCount <= 1
                ? GarneLio.GTD.BusinessLayer.Common.ResultModels.EnumTableTypes.EnginePerformanceDataTableType.TableEnginePerformanceDataOnlyIso
                : GarneLio.GTD.BusinessLayer.Common.ResultModels.EnumTableTypes.EnginePerformanceDataTableType.TableEnginePerformanceDataPart1;

        }

        /// <summary>
        /// Load rows that were not computed (no power) are hidden.
        /// </summary>
        public void SetLoadResultVisibility(EngineModeItem engineModeItem)
        {
            // Every row of every condition of the mode is hidden when its Power is null and shown
            // when it is set, so this must run after the load points are computed and before
            // SetDisplayData.
            foreach (ConditionResult conditionResult in Results.GetModeResult(engineModeItem).ConditionResults)
                foreach (LoadResult loadResult in conditionResult.LoadResults)
                    loadResult.Visible = loadResult.Power != null;
        }

        /// <summary>
        /// Value, WithText and Result all pass the value and unit to Converter.ConvertToSi and
        /// store the result with that unit; they differ only in the type built, with or without a
        /// label.
        /// </summary>
        private static ValueWithUnit Value(double value, UnitsOfMeasure unit)
        {
            return new ValueWithUnit(Converter.ConvertToSi(unit, value), unit);
        }

        private static ValueWithUnitWithText WithText(double value, UnitsOfMeasure unit, string text)
        {
            return new ValueWithUnitWithText { Value = Converter.ConvertToSi(unit, value), Unit = unit, TextDescription = text };
        }

        private static ValueWithUnitWithDisclaimer Result(double value, UnitsOfMeasure unit)
        {
            return new ValueWithUnitWithDisclaimer { Value = Converter.ConvertToSi(unit, value), Unit = unit };
        }

        /// <summary>
        /// Fixed order for every pump: volume flow, delivery head, power.
        /// </summary>
        private static List<ValueWithUnit> PumpValues(AnillarySystemComponents.Pump pump)
        {
            return new List<ValueWithUnit>
            {
                Value(pump.VolumeFlow0, UnitsOfMeasure.CubicMeterPerS),
                Value(pump.DeliveryHead0, UnitsOfMeasure.Meter),
                Value(pump.Power0, UnitsOfMeasure.Kilowatt)
            };
        }
    }
}
