/*
 * Drives the business layer the way the WPF views do. An ApplicationManager loads the engine data
 * from XMLFiles beside the test binaries and adds a project, and NewProjectWithEngine chooses the
 * GL-48X through the power filter on that project's EngineManager (project.Template). Each test
 * then changes conditions, the rating point, the tuning, auxiliaries or preferences, and checks
 * both the input selection and the results. Results come either synchronously from ComputeAll or
 * from the ResultsController's background computation, which ShowResultsStep waits for through the
 * ComputationFinished event.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Tools.PathHandling;
using Xunit;

namespace GarneLio.GTD.Tests
{
    /// <summary>
    /// xUnit runs the classes of the "EngineData" collection one after another, never in parallel
    /// with each other.
    /// </summary>
    [Collection("EngineData")]
    public class InteractionTests
    {
        /// <summary>A new project, its controllers built as its tab builds them, with the GL-48X chosen from the engines of at most 1700 kW/cyl.</summary>
        private static ProjectManager NewProjectWithEngine(ApplicationManager applicationManager)
        {
            // The engine data must be loaded before AddNewProject, or there is nothing to select
            // from.
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var project = applicationManager.AddNewProject();
            BuildTabControllers(project.Template);
            var selection = project.Template.SelectionController;
            // Only engines whose power per cylinder is at most 1700 kW pass the filter. The next
            // assert pins the test data to exactly one such engine.
            var engines = selection.ChangePowerFilter(1700);
            Assert.Equal(new[] { "GL-48X" }, engines.Select(item => item.Name));
            // ChangeSelectedItem returns true when the engine is taken into the project's input.
            Assert.True(selection.ChangeSelectedItem(engines[0]));
            return project;
        }

        /// <summary>The controllers in the order ProjectView builds them for a project's tab.</summary>
        private static void BuildTabControllers(EngineManager engineManager)
        {
            // Each controller is read in tab order, and a null one fails the test here instead of
            // at its first use.
            Assert.NotNull(engineManager.SelectionController);
            Assert.NotNull(engineManager.ConditionsController);
            Assert.NotNull(engineManager.ConfigurationController);
            Assert.NotNull(engineManager.AuxiliaryController);
            Assert.NotNull(engineManager.ResultsController);
        }

        /// <summary>The Results step as ProjectView shows it: it computes when the controller needs it, here waited for.</summary>
        private static void ShowResultsStep(ResultsController results)
        {
            // With nothing to compute, it returns at once. Nothing would raise
            // ComputationFinished, and the wait below would otherwise run until its timeout.
            if (!results.ComputationNeeded)
                return;
            using (var finished = new ManualResetEventSlim())
            {
                EventHandler<RunWorkerCompletedEventArgs> onFinished = (sender, args) => finished.Set();
                // The handler is attached before the computation starts, so a completion that
                // comes quickly is not missed.
                results.ComputationFinished += onFinished;
                results.StartComputationAsync();
                // Wait returns false after two minutes, so a computation that never finishes fails
                // the test instead of hanging it.
                Assert.True(finished.Wait(TimeSpan.FromMinutes(2)));
                // The handler is detached before the event is disposed. A later computation would
                // otherwise call Set on a disposed event.
                results.ComputationFinished -= onFinished;
            }
        }

        /// <summary>The engine power [kW] at 100 % load in ISO conditions of the results.</summary>
        private static double FullLoadPower(ResultsController results)
        {
            // The power is read at 100 % load in ISO conditions for the diesel/diesel mode pair,
            // in its display unit kW.
            return results.Results.GetLoadResult(100, ConditionType.Iso, EngineMode.Diesel, EngineMode.Diesel).Power.ValueInUnit;
        }

        [Fact]
        public void NewProjectTakesEngineConditionsRatingAndAncillariesAndComputes()
        {
            var project = NewProjectWithEngine(new ApplicationManager());
            var input = project.Template.InputSelection;
            Assert.Equal("GL-48X", input.EngineType.Name);

            var conditions = project.Template.ConditionsController;
            var tropical = conditions.AddConditionType(ConditionType.Tropical);
            // Conditions are edited on a clone and handed to ChangeCondition, so the stored
            // condition changes only when the controller accepts the edit. 313.15 K is 40 °C.
            var warmer = (AmbientCondition)tropical.Clone();
            warmer.AirTemperatureBeforeBlower = 313.15;
            Assert.True(conditions.ChangeCondition(warmer));
            var wet = (AmbientCondition)tropical.Clone();
            // A relative humidity of 1.5 (150 %) is out of range and must be refused.
            wet.AirRelativeHumidity = 1.5;
            Assert.False(conditions.ChangeCondition(wet));
            // The refused edit has not overwritten the 313.15 K that was accepted before.
            Assert.Equal(313.15, conditions.GetConditionType(ConditionType.Tropical).AirTemperatureBeforeBlower);
            Assert.True(conditions.AddNewPartload(60));
            // 150 % is above full load and is refused.
            Assert.False(conditions.AddNewPartload(150));
            // The 60 % point is sorted into the default curve, giving 25, 50, 60, 75, 85, 100.
            Assert.Equal(new[] { 25.0, 50, 60, 75, 85, 100 }, input.PartLoadCurve);

            // Inside the rating field (95..127 rpm, 925..1650 kW/cyl) the point is kept with its CSR.
            var configuration = project.Template.ConfigurationController;
            configuration.ChangeRatingPoint(110, 1200, true);
            Assert.Equal(110, configuration.CurrentConfiguration.RatingPoint.Speed);
            Assert.Equal(1200, configuration.CurrentConfiguration.RatingPoint.Power);
            // Inside the field the CSR stays below 1, between 0.8 and 0.9.
            Assert.InRange(configuration.GetCsr(), 0.8, 0.9);
            // Total power is 5 cylinders × 1200 kW/cyl = 6000 kW.
            Assert.Equal(5 * 1200, input.Power.ValueInUnit, 6);
            // Below the least power of the field it is moved back onto the field's corner.
            configuration.ChangeRatingPoint(100, 500, true);
            Assert.Equal(95, configuration.CurrentConfiguration.RatingPoint.Speed);
            Assert.Equal(1235, configuration.CurrentConfiguration.RatingPoint.Power);
            Assert.Equal(1, configuration.GetCsr(), 6);
            // Once a valid rating point is set, the input carries a turbocharger.
            Assert.NotNull(input.TurboCharger);

            var auxiliary = project.Template.AuxiliaryController;
            var raised = false;
            auxiliary.StartingAirChanged += (sender, args) => raised = true;
            auxiliary.StartingAirMaximumAirPressureChanged(25);
            // The event is raised synchronously during the pressure change, so the flag is already
            // set.
            Assert.True(raised);
            Assert.Equal(25, auxiliary.GetStartingAirInfo().MaxAirPressure);

            var results = project.Template.ComputeAll();
            Assert.NotNull(results);
            // The results include the 60 % part load and the tropical condition added above.
            Assert.NotNull(results.GetLoadResult(60, ConditionType.Tropical, EngineMode.Diesel, EngineMode.Diesel));
            // ComputeAll leaves the project with nothing left to compute.
            Assert.False(project.ComputationsNeeded);
        }

        [Fact]
        public void SavedProjectOpensWithSameInputAndClosingRemovesIt()
        {
            var applicationManager = new ApplicationManager();
            var project = NewProjectWithEngine(applicationManager);
            // 124 rpm does not come back exactly from its SI value (1/60 rps).
            project.Template.ConfigurationController.ChangeRatingPoint(124, 1400, true);
            // A new GUID file name in the temp folder keeps test runs from sharing a file.
            project.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gtd");
            // A project that has never been saved counts as changed.
            Assert.True(applicationManager.HasUnsavedChanges(project.ProjectId));
            applicationManager.SaveProject(project, true);
            Assert.False(applicationManager.HasUnsavedChanges(project.ProjectId));

            // While the project is still open, opening its file yields null.
            Assert.Null(applicationManager.AddOpenedProject(project.FilePath));
            // The project is removed by its index, 0, the only one open.
            Assert.True(applicationManager.RemoveProject(0));
            Assert.Empty(applicationManager.Projects);

            // Opened as the menu Open does: the chosen file's certificate, then the project.
            var opened = applicationManager.AddOpenedProject(PathTools.GetXmlCertificate(project.FilePath));
            Assert.False(applicationManager.HasProjectLoadingError);
            Assert.Same(opened, applicationManager.Projects.Single());
            // Its tab's controllers keep the saved configuration.
            BuildTabControllers(opened.Template);
            var configuration = opened.Template.ConfigurationController;
            // Compared with no precision: the configuration must give back exactly 124 rpm, though
            // its SI value is inexact.
            Assert.Equal(124, configuration.CurrentConfiguration.RatingPoint.Speed);
            Assert.Equal(1400, configuration.CurrentConfiguration.RatingPoint.Power);
            Assert.Equal(project.Template.ConfigurationController.GetCsr(), configuration.GetCsr(), 6);
            var input = opened.Template.InputSelection;
            Assert.Equal("GL-48X", input.EngineType.Name);
            Assert.Equal(project.Template.InputSelection.CsrValue, input.CsrValue, 6);
            Assert.Equal(project.Template.InputSelection.TurboCharger.Id, input.TurboCharger.Id);
            Assert.Equal(project.Template.InputSelection.Power.Value, input.Power.Value);
            Assert.Equal(project.Template.InputSelection.PartLoadCurve, input.PartLoadCurve);
            Assert.Equal(project.Template.InputSelection.Conditions.Count, input.Conditions.Count);
            // A freshly opened project starts with no unsaved changes.
            Assert.False(applicationManager.HasUnsavedChanges(opened.ProjectId));
            // The temp file is deleted once the reopened project has been checked.
            File.Delete(project.FilePath);

            // A path that does not exist yields null and sets HasProjectLoadingError, which the
            // assert below checks.
            Assert.Null(applicationManager.AddOpenedProject(project.FilePath + ".missing"));
            Assert.True(applicationManager.HasProjectLoadingError);
        }

        [Fact]
        public void RatingPointChangeMakesTheNextResultsStepComputeTheNewPower()
        {
            var project = NewProjectWithEngine(new ApplicationManager());
            var results = project.Template.ResultsController;
            ShowResultsStep(results);
            // With the rating point left as chosen, full load is 5 × 1235 = 6175 kW.
            Assert.Equal(5 * 1235, FullLoadPower(results), 6);

            // The change must mark the results as needing computation. Otherwise the next
            // ShowResultsStep would return early and still read 6175 kW instead of 6250 kW.
            project.Template.ConfigurationController.ChangeRatingPoint(110, 1250, true);
            ShowResultsStep(results);
            Assert.Equal(5 * 1250, FullLoadPower(results), 6);
        }

        [Fact]
        public void CalculateAllLeavesTheResultsWhereTheResultsStepReadsThem()
        {
            var applicationManager = new ApplicationManager();
            var project = NewProjectWithEngine(applicationManager);
            var results = project.Template.ResultsController;
            var finished = false;
            // No wait follows, so ComputeAll must raise ComputationFinished before it returns for
            // the flag to be set below.
            results.ComputationFinished += (sender, args) => finished = true;

            // Calculate all (MainWindow) computes every project's engine.
            foreach (var each in applicationManager.Projects)
                each.Template.ComputeAll();
            Assert.True(finished);
            Assert.Equal(5 * 1235, FullLoadPower(results), 6);
            Assert.False(results.ComputationNeeded);
            // The Results step reads the same results object that ComputeAll left on the template.
            Assert.Same(results.Results, project.Template.Results);
        }

        [Fact]
        public void TuningChangeSwitchesToTheEngineOfThatTuning()
        {
            var project = NewProjectWithEngine(new ApplicationManager());
            var input = project.Template.InputSelection;
            var configuration = project.Template.ConfigurationController;
            configuration.ChangeRatingPoint(110, 1200, true);
            // The Delta tuning is the GL-48X2's; the cylinder number and rating point stay.
            configuration.ChangeTuning(EngineSpecification.Delta);
            Assert.Equal("GL-48X2", input.Engine.Name);
            Assert.Equal(5, input.Cylinder.Number);
            Assert.Equal(5 * 1200, input.Power.ValueInUnit, 6);
            configuration.ChangeTuning(EngineSpecification.Standard);
            Assert.Equal("GL-48X1", input.Engine.Name);
            Assert.Equal(5, input.Cylinder.Number);
        }

        [Fact]
        public void ProjectPreferencesReachTheComputedResultsWithoutComputingAgain()
        {
            var project = NewProjectWithEngine(new ApplicationManager());
            var results = project.Template.ResultsController;
            ShowResultsStep(results);
            // A reference is kept, so the checks below can show that the results object is not
            // replaced.
            var computed = results.Results;

            // As ProjectPreferencesCommand_Executed sets them from the Project preferences view.
            var input = project.Template.InputSelection;
            input.ProjectName = "Harness A renamed";
            input.Owner = "Owner B";
            input.Yard = "Yard B";
            // Renaming the project does not start a computation or replace the results.
            Assert.Same(computed, results.Results);
            Assert.False(results.ComputationNeeded);
            // The names set on the input appear in the computed results, with Yard read as Plant.
            Assert.Equal(new[] { "Harness A renamed", "Owner B", "Yard B" }, new[] { computed.InputSelection.Project, computed.InputSelection.Owner, computed.InputSelection.Plant });
        }

        [Fact]
        public void AnAuxiliaryChangeAfterTheResultsWereShownIsComputedAtTheNextResultsStep()
        {
            var project = NewProjectWithEngine(new ApplicationManager());
            var results = project.Template.ResultsController;
            ShowResultsStep(results);
            // The number of starts must not already be 10; otherwise the check after the change
            // would prove nothing.
            Assert.NotEqual(10, results.Results.StartingAirSystem.Nos.ValueInUnit);

            // As the starting air panel reports its number of starts.
            project.Template.AuxiliaryController.StartingAirNumberOfStartsChanged(10);
            // An auxiliary change marks the shown results stale, so the next Results step computes
            // again.
            Assert.True(results.ComputationNeeded);
            ShowResultsStep(results);
            Assert.Equal(10, results.Results.StartingAirSystem.Nos.ValueInUnit);
        }
    }
}
