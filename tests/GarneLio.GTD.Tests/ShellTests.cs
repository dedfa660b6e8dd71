using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.BusinessLayer.Reports.Pdf;
using GarneLio.GTD.PresentationLayer;
using GarneLio.GTD.Tools.Excel;
using GarneLio.GTD.Tools.PathHandling;
using Xunit;

namespace GarneLio.GTD.Tests
{
    /// <summary>
    /// What the program shell adds to its menu jobs; the WPF windows themselves do not run here.
    /// </summary>
    [Collection("Workbooks")]
    public class ShellTests
    {
        [Fact]
        public void ProjectFileOpensThroughTheCallsOfOpenAndTheCommandLine()
        {
            // The sample project shipped beside the program, read as App reads the one named on the command
            // line (its lines through MainViewModel), and opened as MainWindow.OpenProject does for the Open dialog.
            var sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "SampleProject.xml");
            var applicationManager = new ApplicationManager();
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var lines = File.ReadAllLines(sample).ToList();
            var mainViewModel = new MainViewModel(new InputHandler(applicationManager, PresentationLayer.Version.GetLatestVersion), null);
            Assert.Equal(PresentationLayer.Version.GetLatestVersion(), mainViewModel.LoadInputSelection(lines).ApplicationRelease);
            var imported = mainViewModel.LoadChosenDesigns(lines);
            Assert.Same(imported, applicationManager.Projects.Single());
            Assert.Equal(6 * 1400, imported.Template.InputSelection.Power.ValueInUnit, 6);
            Assert.True(applicationManager.RemoveProject(imported));

            var opened = applicationManager.AddOpenedProject(PathTools.GetXmlCertificate(sample));

            Assert.Same(opened, applicationManager.Projects.Single());
            Assert.Equal("SampleProject", opened.ShortendProjectName);
            Assert.False(applicationManager.HasProjectLoadingError);
            var configuration = opened.Template.ConfigurationController.CurrentConfiguration;
            Assert.Equal(new[] { 6, 120, 1400.0 }, new[] { configuration.Cylinders.First().Key, configuration.RatingPoint.Speed, configuration.RatingPoint.Power });

            // An XML file that holds no project is refused before it is opened; a stored project
            // that no longer exists is not reopened.
            var path = Path.Combine(Path.GetTempPath(), "ShellTestProject.xml");
            new XDocument(new XElement("Other")).Save(path);
            Assert.Null(PathTools.GetXmlCertificate(path));
            Assert.Equal(path, PathTools.GetPathToXmlCertificateByMsn(Path.GetDirectoryName(path), "ShellTestProject.xml"));
            File.Delete(path);
            Assert.Null(PathTools.GetPathToXmlCertificateByMsn(Path.GetDirectoryName(path), "ShellTestProject.xml"));
        }

        [Fact]
        public void ExportAllToExcelFillsTheVirtualSensorWorkbook()
        {
            var applicationManager = new ApplicationManager();
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var template = applicationManager.AddNewProject().Template;
            template.SelectionController.ChangeSelectedItem(template.SelectionController.ChangePowerFilter(1700)[0]);
            template.ConfigurationController.ChangeRatingPoint(120, 1400, true);

            // The steps of MainWindow.ExportAllToExcelCommand_Executed for one project.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            File.Copy(PathTools.BuildPath(AppDomain.CurrentDomain.BaseDirectory, AppConfig.General.ProjectTemplateFolderName,
                AppConfig.VirtualExport.TemplateFilename, AppConfig.General.ExcelExtensionName), path, true);
            new XlsxHandler().ReadXlsxData(path, true);
            var excelApp = new ExcelApp(path);
            excelApp.Init();
            excelApp.WriteVsDataToExportSheet(template.VirtualSensors);
            excelApp.PreparePrintSheet(template.VirtualSensors, template.GTDPhase, template.ProjectName);
            Assert.Empty(template.GasSensors);
            excelApp.Close();

            // The export sheet (the first) holds a row a reading: the engine speed at full load among them.
            var rows = new XlsxHandler().ReadXlsxData(path, true);
            Assert.Equal(template.VirtualSensors.Count, rows.Count);
            Assert.Contains(rows, row => row[0] == "Speed" && row[1] == "100" && double.Parse(row[2]) > 0);
        }

        [Fact]
        public void ShapOpsPageFlagsNameReportPages()
        {
            // A flag whose key names no page would leave that page in the PDF.
            foreach (var field in typeof(ConfirmationQuestion).GetFields())
            {
                Assert.NotNull(typeof(PdfCreator).GetEvent("OnBuild" + field.GetValue(null)));
            }
        }
    }
}
