using System;
using System.IO;
using System.Linq;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using Xunit;

namespace GarneLio.GTD.Tests
{
    [Collection("EngineData")]
    public class InteractionTests
    {
        /// <summary>A new project with the GL-48X chosen from the engines of at most 1700 kW/cyl.</summary>
        private static ProjectManager NewProjectWithEngine(ApplicationManager applicationManager)
        {
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var project = applicationManager.AddNewProject();
            var selection = project.Template.SelectionController;
            var engines = selection.ChangePowerFilter(1700);
            Assert.Equal(new[] { "GL-48X" }, engines.Select(item => item.Name));
            Assert.True(selection.ChangeSelectedItem(engines[0]));
            return project;
        }

        [Fact]
        public void NewProjectTakesEngineConditionsRatingAndAncillariesAndComputes()
        {
            var project = NewProjectWithEngine(new ApplicationManager());
            var input = project.Template.InputSelection;
            Assert.Equal("GL-48X", input.EngineType.Name);

            var conditions = project.Template.ConditionsController;
            var tropical = conditions.AddConditionType(ConditionType.Tropical);
            var warmer = (AmbientCondition)tropical.Clone();
            warmer.AirTemperatureBeforeBlower = 313.15;
            Assert.True(conditions.ChangeCondition(warmer));
            var wet = (AmbientCondition)tropical.Clone();
            wet.AirRelativeHumidity = 1.5;
            Assert.False(conditions.ChangeCondition(wet));
            Assert.Equal(313.15, conditions.GetConditionType(ConditionType.Tropical).AirTemperatureBeforeBlower);
            Assert.True(conditions.AddNewPartload(60));
            Assert.False(conditions.AddNewPartload(150));
            Assert.Equal(new[] { 25.0, 50, 60, 75, 85, 100 }, input.PartLoadCurve);

            // Inside the rating field (95..127 rpm, 925..1650 kW/cyl) the point is kept with its CSR.
            var configuration = project.Template.ConfigurationController;
            configuration.ChangeRatingPoint(110, 1200, true);
            Assert.Equal(110, configuration.CurrentConfiguration.RatingPoint.Speed);
            Assert.Equal(1200, configuration.CurrentConfiguration.RatingPoint.Power);
            Assert.InRange(configuration.GetCsr(), 0.8, 0.9);
            Assert.Equal(5 * 1200, input.Power.ValueInUnit, 6);
            // Below the least power of the field it is moved back onto the field's corner.
            configuration.ChangeRatingPoint(100, 500, true);
            Assert.Equal(95, configuration.CurrentConfiguration.RatingPoint.Speed);
            Assert.Equal(1235, configuration.CurrentConfiguration.RatingPoint.Power);
            Assert.Equal(1, configuration.GetCsr(), 6);
            Assert.NotNull(input.TurboCharger);

            var auxiliary = project.Template.AuxiliaryController;
            var raised = false;
            auxiliary.StartingAirChanged += (sender, args) => raised = true;
            auxiliary.StartingAirMaximumAirPressureChanged(25);
            Assert.True(raised);
            Assert.Equal(25, auxiliary.GetStartingAirInfo().MaxAirPressure);

            var results = project.Template.ComputeAll();
            Assert.NotNull(results);
            Assert.NotNull(results.GetLoadResult(60, ConditionType.Tropical, EngineMode.Diesel, EngineMode.Diesel));
            Assert.False(project.ComputationsNeeded);
        }

        [Fact]
        public void SavedProjectOpensWithSameInputAndClosingRemovesIt()
        {
            var applicationManager = new ApplicationManager();
            var project = NewProjectWithEngine(applicationManager);
            project.Template.ConfigurationController.ChangeRatingPoint(120, 1400, true);
            project.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gtd");
            Assert.True(applicationManager.HasUnsavedChanges(project.ProjectId));
            applicationManager.SaveProject(project, true);
            Assert.False(applicationManager.HasUnsavedChanges(project.ProjectId));

            Assert.Null(applicationManager.AddOpenedProject(project.FilePath));
            Assert.True(applicationManager.RemoveProject(0));
            Assert.Empty(applicationManager.Projects);

            var opened = applicationManager.AddOpenedProject(project.FilePath);
            Assert.False(applicationManager.HasProjectLoadingError);
            Assert.Same(opened, applicationManager.Projects.Single());
            var input = opened.Template.InputSelection;
            Assert.Equal("GL-48X", input.EngineType.Name);
            Assert.Equal(project.Template.InputSelection.Power.Value, input.Power.Value);
            Assert.Equal(project.Template.InputSelection.PartLoadCurve, input.PartLoadCurve);
            Assert.Equal(project.Template.InputSelection.Conditions.Count, input.Conditions.Count);
            Assert.False(applicationManager.HasUnsavedChanges(opened.ProjectId));
            File.Delete(project.FilePath);

            Assert.Null(applicationManager.AddOpenedProject(project.FilePath + ".missing"));
            Assert.True(applicationManager.HasProjectLoadingError);
        }
    }
}
