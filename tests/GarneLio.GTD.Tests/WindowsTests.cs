using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using Xunit;

namespace GarneLio.GTD.Tests
{
    /// <summary>The business calls behind the handlers of the windows.</summary>
    [Collection("EngineData")]
    public class WindowsTests
    {
        [Fact]
        public void PreferencesStandardPartloadsAndCsrGoToTheNextNewProject()
        {
            var applicationManager = new ApplicationManager();
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var earlier = applicationManager.AddNewProject();

            // What the preferences window's part load and CSR handlers set.
            applicationManager.StandardPartloads = new List<double> { 40, 70, 100 };
            applicationManager.StandardCsr = 90;
            var project = applicationManager.AddNewProject();

            Assert.Equal(new[] { 40.0, 70, 100 }, project.Template.InputSelection.PartLoadCurve);
            Assert.Equal(90, project.ConstantSpeedRating);
            Assert.NotEqual(project.Template.InputSelection.PartLoadCurve, earlier.Template.InputSelection.PartLoadCurve);
        }

        [Fact]
        public void ConditionsViewAddsAConditionAndAPartLoadToTheProject()
        {
            var applicationManager = new ApplicationManager();
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var conditions = applicationManager.AddNewProject().Template.ConditionsController;

            // Two clicks on the add entry: the configurator keys its rows by Id, so each needs its own.
            var first = conditions.AddConditionType(ConditionType.Custom);
            var second = conditions.AddConditionType(ConditionType.Custom);
            Assert.Contains(first, conditions.GetConditions());
            Assert.Contains(second, conditions.GetConditions());
            Assert.Equal(conditions.GetConditions().Count, conditions.GetConditions().Select(item => item.Id).Distinct().Count());

            // 60 entered in the part load entry: the configurator reports its rows, highest first.
            conditions.ChangePartloads(new List<double> { 100, 85, 75, 60, 50, 25 });
            Assert.Equal(new[] { 25.0, 50, 60, 75, 85, 100 }, conditions.GetPartloads());
        }

        [Fact]
        public void EspmOutputWindowChoiceIsWrittenToTheTextFile()
        {
            var applicationManager = new ApplicationManager();
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var engine = applicationManager.AddNewProject().Template;
            var engines = engine.SelectionController.ChangePowerFilter(1700);
            engine.SelectionController.ChangeSelectedItem(engines[0]);
            engine.ConfigurationController.ChangeRatingPoint(110, 1200, true);
            var input = engine.InputSelection;
            var partloads = input.PartLoadCurve.ToList();

            // As the window's Generate handler: its CMCR point, all part loads, the chosen mode and condition.
            var points = new ObservableCollection<RatingFieldPoint> { new RatingFieldPoint { Name = "CMCR", Power = input.Power.ValueInUnit, Speed = input.Speed.ValueInUnit } };
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            engine.ResultsController.GenerateEspmTestOutput(points, engine.ResultsController.GetPartLoads(), EngineMode.Design, ConditionType.Tropical, file, input, false);

            var lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("# Calculation of Tropical", lines[1]);
            Assert.Contains(" Load 85 %", lines);
            Assert.Equal("Espm Factory Settings", lines.Last());
            // The flags and the condition are set on a copy: the project's input stays as it was.
            Assert.Equal(partloads, input.PartLoadCurve);
            Assert.Equal(ConditionType.None, input.AmbientCondition);
        }
    }
}
