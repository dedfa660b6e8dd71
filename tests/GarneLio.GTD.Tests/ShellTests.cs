using System.IO;
using System.Linq;
using System.Xml.Linq;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.BusinessLayer.Reports.Pdf;
using GarneLio.GTD.PresentationLayer;
using GarneLio.GTD.PresentationLayer.Properties;
using GarneLio.GTD.Tools.PathHandling;
using Xunit;

namespace GarneLio.GTD.Tests
{
    /// <summary>
    /// What the program shell adds to its menu jobs; the WPF windows themselves do not run here.
    /// </summary>
    public class ShellTests
    {
        [Fact]
        public void ProjectFileOpensThroughTheCallsOfOpenAndTheCommandLine()
        {
            // A saved project file, opened as MainWindow.OpenProject does for the command-line
            // argument (App.ProjectFilePath) and the Open dialog.
            var path = Path.Combine(Path.GetTempPath(), "ShellTestProject.xml");
            var project = new ApplicationManager().AddNewProject();
            project.FilePath = path;
            project.Save();

            var applicationManager = new ApplicationManager();
            var opened = applicationManager.AddOpenedProject(PathTools.GetXmlCertificate(path));

            Assert.Same(opened, applicationManager.Projects.Single());
            Assert.Equal("ShellTestProject", opened.ShortendProjectName);
            Assert.False(applicationManager.HasProjectLoadingError);

            // An XML file that holds no project is refused before it is opened; a stored project
            // that no longer exists is not reopened.
            new XDocument(new XElement("Other")).Save(path);
            Assert.Null(PathTools.GetXmlCertificate(path));
            Assert.Equal(path, PathTools.GetPathToXmlCertificateByMsn(Path.GetDirectoryName(path), "ShellTestProject.xml"));
            File.Delete(path);
            Assert.Null(PathTools.GetPathToXmlCertificateByMsn(Path.GetDirectoryName(path), "ShellTestProject.xml"));
        }

        [Fact]
        public void WindowPlacementIsReadUnderTheNameItIsSavedUnder()
        {
            Settings.Default.WindowWidth = 1111;
            Settings.Default.WindowHeight = 777;
            Settings.Default.Save();
            Settings.Default.Reload();

            Assert.Equal(1111, Settings.Default.WindowWidth);
            Assert.Equal(777, Settings.Default.WindowHeight);
            Settings.Default.Reset();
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
