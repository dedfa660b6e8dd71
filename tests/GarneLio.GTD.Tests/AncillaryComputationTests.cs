using System;
using System.IO;
using System.Linq;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.Repositories;
using Xunit;

namespace GarneLio.GTD.Tests
{
    [Collection("EngineData")]
    public class AncillaryComputationTests
    {
        /// <summary>A new project with the GL-48X, the engine type of at most 1700 kW/cyl, rated at 110 rpm and 1200 kW/cyl.</summary>
        private static ProjectManager NewProject()
        {
            var applicationManager = new ApplicationManager();
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var project = applicationManager.AddNewProject();
            var selection = project.Template.SelectionController;
            Assert.True(selection.ChangeSelectedItem(selection.ChangePowerFilter(1700).Single()));
            project.Template.ConfigurationController.ChangeRatingPoint(110, 1200, true);
            return project;
        }

        [Fact]
        public void StartsAirPressureAndInertiaEnteredInTheAuxiliaryViewSizeReceiversAndCompressors()
        {
            var project = NewProject();
            StartingAir data = project.Template.InputSelection.Cylinder.StartingAir;
            var auxiliary = project.Template.AuxiliaryController;
            auxiliary.StartingAirNumberOfStartsChanged(14);
            auxiliary.StartingAirMaximumAirPressureChanged(25);
            var startingAir = project.Template.ComputeAll().StartingAirSystem;
            // Two receivers and compressors share the data's 25 bar figures for 12 starts.
            Assert.Equal(14, startingAir.Nos.ValueInUnit, 9);
            Assert.Equal(data.Volume25Bar * 14 / 12 / 2, startingAir.Ar.ValueInUnit, 6);
            Assert.Equal(data.CompressurePower25Bar * 14 / 12 / 2, startingAir.Ac.ValueInUnit, 6);

            // Twice the data's reference inertia (engine and shafting) needs twice the air.
            auxiliary.StartingAirTotalInertiaChanged(2 * data.EngineInertia * (1 + data.RelativeShaftInertia));
            Assert.Equal(data.Volume25Bar * 14 / 12, project.Template.ComputeAll().StartingAirSystem.Ar.ValueInUnit, 6);
            // The starting valves take 30 bar at most; the receivers hold the air of 14 starts.
            StartingAirInfo info = auxiliary.GetStartingAirInfo();
            Assert.Equal(30, info.PisMaxAirPressure);
            Assert.InRange(info.Result / (14 * info.TotalInertia), 1.0, 1.3);
        }

        [Fact]
        public void SteamTurbinePowerOfAWhrEngineFollowsTheTurbineEfficiencies()
        {
            // The Delta tuning switches the project to the GL-48X2, which has waste heat recovery; the
            // configuration hands the project the turbines of the data's system.
            var project = NewProject();
            var input = project.Template.InputSelection;
            project.Template.ConfigurationController.ChangeTuning(EngineSpecification.Delta);
            Assert.Equal("GL-48X2", input.Engine.Name);
            double Power() => project.Template.ComputeAll().GetLoadResult(75, ConditionType.Iso, EngineMode.Diesel, EngineMode.Diesel).PowerPowerturbine.ValueInUnit;
            double power = Power();
            Assert.InRange(power, 10, 2000);

            // Isentropic efficiencies 10 % lower at 50 % and 100 % load give 10 % less steam turbine power at 75 %.
            SteamTurbine turbine = input.WasteHeatRecoveryInfo.SteamTurbine;
            input.WasteHeatRecoveryInfo.SteamTurbine = new SteamTurbine
            {
                IsentropicEfficiencyLoad50 = turbine.IsentropicEfficiencyLoad50 * 0.9, IsentropicEfficiencyLoad100 = turbine.IsentropicEfficiencyLoad100 * 0.9,
                MechanicalEfficiencyLoad50 = turbine.MechanicalEfficiencyLoad50, MechanicalEfficiencyLoad100 = turbine.MechanicalEfficiencyLoad100
            };
            double lowerEfficiency = Power();
            input.WasteHeatRecoveryInfo.SteamTurbineIncluded = false;
            double withoutSteamTurbine = Power();
            Assert.InRange(withoutSteamTurbine, 1, power - 1);
            Assert.Equal(0.9 * (power - withoutSteamTurbine), lowerEfficiency - withoutSteamTurbine, 6);
            // The power turbine runs on the exhaust gas bypass of the GL-48X2.
            input.WasteHeatRecoveryInfo.PowerTurbineIncluded = false;
            Assert.Equal(0, Power());
        }
    }
}
