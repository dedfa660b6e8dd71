using System;
using System.Collections.Generic;
using System.IO;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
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
    }
}
