/*
 * Hosts the application's main window: it takes the shared application manager, application view
 * and message box manager, puts the view into the window and binds the menu commands to project
 * actions. On load it starts the background engine-data load. When that completes, projects that
 * are already open get their tabs, and OnMainLoaded restores the window placement and reopens the
 * projects that MainWindow_OnClosing stored as a '|'-separated settings string. Single-project
 * commands pick their project by the selected tab index or the selected project view. The batch
 * commands walk the manager's whole project list, and the long ones run on a BackgroundWorker that
 * reports progress to a loading overlay. RecentProjects collects opened file paths and notifies
 * bindings through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.PresentationLayer.CustomEventArgs;
using GarneLio.GTD.PresentationLayer.DataControls;
using GarneLio.GTD.PresentationLayer.Properties;
using GarneLio.GTD.PresentationLayer.Views;
using GarneLio.GTD.Tools.Messaging;
using GarneLio.GTD.Tools.PathHandling;
using GarneLio.GTD.Tools.Excel;

namespace GarneLio.GTD.PresentationLayer
{
    #region Explicit references
    using ViewContainerType = TabViewContainer<IInterpreter>;
    using EngineType = GarneLio.GTD.BusinessLayer.InteractionLogic.ProjectEngineType;
    #endregion

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// File paths of projects opened in this session, in opening order and without duplicates.
        /// OpenProject replaces the list with a new one and raises PropertyChanged, and
        /// recent-project requests address it by one-based position.
        /// </summary>
        public List<string> RecentProjects { get; set; }

        /// <summary>
        /// The application manager which will be created by the main window. A main window can only have exactly one 
        /// <see cref="ApplicationManager"/>. That is why it can only by accessed from the outside by the 
        /// <see cref="ApplicationManager"/> singelton acces.
        /// </summary>
        private readonly ApplicationManager applicationManager;

        /// <summary>
        /// The global application view which will be created by the main window.
        /// </summary>
        private readonly ApplicationView applicationView;

        /// <summary>
        /// Shared singleton used both to compose localized message texts and to show the start,
        /// finish and question boxes of the commands below.
        /// </summary>
        private readonly MessageBoxManager messageBoxManager;

        /// <summary>
        /// Last About window opened; AboutCommand_Executed closes it before a new one is created.
        /// </summary>
        private AboutWindow aboutWindow;

        /// <summary>
        /// Last preferences dialog opened. Besides closing it on reopen,
        /// PreferencesCommand_Executed reads its CurrentProjectToggleSwitch and
        /// previousDisplayOption after it has closed.
        /// </summary>
        private PreferencesWindow preferencesWindow;

        /// <summary>
        /// Holds only the most recent hints window; earlier ones stay open but are no longer
        /// referenced from here.
        /// </summary>
        private EspmOutputWindow espmoutputWindow;

        #endregion

        #region Events

        /// <summary>
        /// The possible event raised on any property value change of type <see cref="MainWindow"/>.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Main window constructor
        /*******************************************************************
         *** Constructor functions                                       ***
         *******************************************************************/

        public MainWindow()
        {
            // All three collaborators come from their static accessors, so this window shares the
            // same manager and view instances as the rest of the program.
            applicationManager = ApplicationManager.GetApplicationManager();
            applicationView = ApplicationView.GetApplicationView();
            messageBoxManager = MessageBoxManager.GetMessageBoxManager();

            // InitializeComponent creates ApplicationViewHost, LoadingProjectBorder and the other
            // named elements this class uses, so it must run before any of them is touched.
            this.InitializeComponent();
            this.ApplicationViewHost.Content = applicationView;
            this.RecentProjects = new List<string>();
            // Recent-project requests from the application view go to the same handler as the
            // recent menu command, so both use the one-based position into RecentProjects.
            applicationView.OpenRecentProjectRequested += OpenProjectFromRecentlyUsedHandler;
            // The engine data loads once the window is loaded. Placement and project restore
            // wait for it, so they act on a window whose components already exist.
            Loaded += LoadEngineData;
            // Fires once the engine data pool has been filled after LoadDataAsync. It hides the
            // loading overlay, adds tabs for projects that have no ProjectView yet, and then runs
            // OnMainLoaded with a null RoutedEventArgs.
            applicationManager.LoadDataIntoDataPoolCompleted += (sender, args) =>
            {
                this.LoadingProjectBorder.Visibility = Visibility.Collapsed;
                // The project given on the command line (App) is open already: it gets its tab
                // first.
                applicationManager.Projects.Where(project => !applicationView.Items.OfType<ProjectView>().Any(view => view.ProjectManager == project)).ToList()
                    .ForEach(project => applicationView.AddTab(project, project.ShortendProjectName));
                OnMainLoaded(sender, null);
            };
        }

        #endregion

        #region RoutedEventHanlders
        #region CanExecute

        /// <summary>
        /// Every command in this region can always execute; none of these handlers checks for an
        /// open or selected project, so an Executed handler also runs when no project is loaded.
        /// </summary>
        private void NewCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        private void OpenCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CloseCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ExportAllToExcelCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ComputeAllCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CreateAllPardoCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ExportAllToPdfCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void PrintCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ExitCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void PreferencesCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ShowHintsCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AboutCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        #endregion

//---------------------------------------------------------------------------------------------------------------------------------

        #region Executed

        private void NewCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Initial values for new projects are set in the creation process of the project.
            ProjectManager createdProject = applicationManager.AddNewProject();

            applicationView.AddTab(createdProject, createdProject.ShortendProjectName);
        }

        private void OpenCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            OpenProject();
        }

        /// <summary>
        /// The parameter must be one of the stored paths. For the second entry, IndexOf gives 1,
        /// the event arguments carry 2, and the handler reads RecentProjects[1].
        /// </summary>
        private void OpenRecentProjectCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Each entry of the recent menu carries its path; the handler takes its one-based
            // position.
            OpenProjectFromRecentlyUsedHandler(sender, new OpenRecentProjectEventArgs(this.RecentProjects.IndexOf((string)e.Parameter) + 1));
        }

        private void CloseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // An info box is shown instead of closing when no project is loaded, or when the
            // selected tab's URI contains both the plus-tab label and the view-container label, as
            // it does for the plus tab.
            if (applicationManager.Projects.Count == 0 ||
                (applicationView.SelectedTabUri.Contains(AppConfig.Label.PlusTabLabel) &&
                applicationView.SelectedTabUri.Contains(AppConfig.UriLabels.ViewContainer)))
            {
                MessageBox.Show(AppConfig.General.NoProjectSelected, AppConfig.General.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                applicationManager.RemoveProject();

                // But view doesn't react correctly. Event is missing => therfore we remove from the 
                // application view manually.
                applicationView.RemoveTab();
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread. Projects whose engine type is not CE are skipped,
        /// and the closing message names the output root even when nothing was written.
        /// </summary>
        private void ExportAllToExcelCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // save generated document to folder, whereas ESPM_Test_Data.xlsx is saved
            string outputLocation = AppConfig.General.ReadWriteDirectory + @"\GTD_Application\TempData";
            if (!Directory.Exists(outputLocation))
                Directory.CreateDirectory(outputLocation);
            // loop through all combustible engine projects
            for (int i = 0; i < applicationManager.Projects.Count; i++)
            {
                // since file copy and read process takes only a short time, BackgroundWorker is not required 
                // --> no freeze -> currently no progress bar for EXCEL export!

                if (applicationManager.Projects[i].Template.EngineType == EngineType.CE)
                {
                    // Each project writes its workbooks to its own folder under the output location.
                    string targetDirectory = Directory.CreateDirectory(Path.Combine(outputLocation, applicationManager.Projects[i].ShortendProjectName + "_" + applicationManager.Projects[i].ProjectId)).FullName;
                    // ESPM Test Data
                    if (applicationManager.Projects[i].Template.IsScavengeAirCoolerInstalled && applicationManager.Projects[i].Template.GTDPhase == "Acceptance")
                    {
                        // The workbook templates ship with the program.
                        var sPath = PathTools.BuildPath(
                            AppDomain.CurrentDomain.BaseDirectory,
                            AppConfig.General.ProjectTemplateFolderName,
                            "ESPM_Test_Data", ".xlsx");
                        // The project folder is named from ShortendProjectName and ProjectId, so a
                        // project 'Ship' with id 12 writes into 'Ship_12'.
                        // Directory.CreateDirectory also returns the folder when it already
                        // exists.
                        string sOutputFilename = targetDirectory + @"\ESPM_Test_Data.xlsx";
                        Stream FileStream;
                        // File.Create truncates an existing copy, so a rerun overwrites the
                        // workbook with the template before XlsxHandler reads it from the copy's
                        // path.
                        FileStream = File.Create(sOutputFilename);
                        FileStream file = File.OpenRead(sPath);
                        file.CopyTo(FileStream);
                        file.Close();
                        FileStream.Close();
                        XlsxHandler xlsxHandler = new XlsxHandler();
                        xlsxHandler.ReadXlsxData(sOutputFilename);
                    }

                    // virtual sensor export
                    var vsExportPath = PathTools.BuildPath(
                            AppDomain.CurrentDomain.BaseDirectory,
                            AppConfig.General.ProjectTemplateFolderName,
                            AppConfig.VirtualExport.TemplateFilename, AppConfig.General.ExcelExtensionName);
                    // The virtual-sensor template is copied under its own template file name into
                    // the project folder; this step runs for every CE project, whatever its phase.
                    string vsOutputFilename = targetDirectory + @"\" + AppConfig.VirtualExport.TemplateFilename + AppConfig.General.ExcelExtensionName;
                    Stream vsOutputStream;
                    Stream vsFileStream;
                    vsOutputStream = File.Create(vsOutputFilename);
                    vsFileStream = File.OpenRead(vsExportPath);
                    vsFileStream.CopyTo(vsOutputStream);
                    vsFileStream.Close();
                    vsOutputStream.Close();
                    XlsxHandler referenceData = new XlsxHandler();
                    // This copy is read with the second argument true, unlike the ESPM copy above,
                    // before ExcelApp opens the same file.
                    referenceData.ReadXlsxData(vsOutputFilename, true);
                    // the next file has an additional sheet with the gas sensor data
                    // therefore the export has to be done using the Excel COM interface
                    ExcelApp excelApp = new ExcelApp(vsOutputFilename);
                    // Init comes before the write and prepare calls, and Close follows all other
                    // ExcelApp calls for this project before the loop moves on.
                    excelApp.Init();

                    // load virtual sensor data to export sheet and print sheet in corresponding pages
                    excelApp.WriteVsDataToExportSheet(applicationManager.Projects[i].Template.VirtualSensors);
                    excelApp.PreparePrintSheet(applicationManager.Projects[i].Template.VirtualSensors, applicationManager.Projects[i].Template.GTDPhase, applicationManager.Projects[i].Template.ProjectName);

                    // The gas sheet is prepared only in the Acceptance phase and only when the
                    // project has at least one gas sensor; other projects get the export and print
                    // sheets alone.
                    if (applicationManager.Projects[i].Template.GTDPhase == "Acceptance")
                    {
                        if(applicationManager.Projects[i].Template.GasSensors.Any())
                            excelApp.PrepareGasSheet(applicationManager.Projects[i].Template.GasSensors, applicationManager.Projects[i].Template.ProjectName);
                    }
                    excelApp.Close();
                }
            }

            // Shown once after the loop, also when no CE project exists. An exception in any step
            // above leaves the method before this point, so no message appears then.
            MessageBox.Show(
                MessageBoxManager.GetMessageBoxManager().Compose(AppConfig.General.ExportToFilesInDirectory,
                    new[]
                    {AppConfig.General.ReadWriteDirectory + @"\GTD_Application\TempData"}),
                AppConfig.General.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Recomputes every project on a BackgroundWorker. Meanwhile the content grid and the two
        /// batch menu items are disabled and the loading overlay shows the progress.
        /// </summary>
        private void ComputeAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true };
            backgroundWorker.DoWork += (backgroundSender, args) =>
            {
                // With no projects the loop does nothing, no progress is reported, and only the
                // finished message follows. ReportProgress passes the finished project's
                // zero-based index, not a percentage.
                for (int i = 0; i < applicationManager.Projects.Count; i++)
                {
                    // Everything w/out validation as computations might be executed regardless of the optional validity
                    applicationManager.Projects[i].Template.ComputeAll();
                    ((BackgroundWorker)backgroundSender).ReportProgress(i);
                }
            };
            // The start message, the UI lock and both handlers below are all set up before
            // RunWorkerAsync is called, so no progress report or completion can arrive before its
            // handler exists.
            this.messageBoxManager.Compose(AppConfig.Validation.AllProjectsCalculationStarted, AppConfig.General.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Information, true);
            this.PercentageTextBlock.Text = "0%";
            this.ContentGrid.IsEnabled = false;
            this.LoadingView.FillOut(0);
            this.LoadingProjectBorder.Visibility = Visibility.Visible;
            this.MenuItemCalculateAll.IsEnabled = false;
            this.MenuItemFileExportAllToExcel.IsEnabled = false;

            backgroundWorker.ProgressChanged += (backgroundSender, args) =>
            {
                // The index is turned into a percentage. With three projects, index 0 gives
                // 100*1/3 = 33% by integer division and FillOut(0.333). Index 2 gives 100% and
                // 1.0, the highest value FillOut accepts.
                this.PercentageTextBlock.Text = ((100 * (args.ProgressPercentage + 1) / applicationManager.Projects.Count).ToString()) + "%";
                this.LoadingView.FillOut(((double)(args.ProgressPercentage + 1) / (double)applicationManager.Projects.Count));
            };

            backgroundWorker.RunWorkerCompleted += (backgroundSender, args) =>
            {
                // RunWorkerCompleted runs on the UI thread that started the worker. An exception
                // from ComputeAll ends the loop and arrives as args.Error; its message replaces
                // the finished text and the icon becomes Error. The UI is unlocked in both cases.
                this.messageBoxManager.Compose(args.Error?.Message ?? AppConfig.Validation.AllProjectsCalculationFinished, AppConfig.General.ApplicationTitle, MessageBoxButton.OK, args.Error == null ? MessageBoxImage.Information : MessageBoxImage.Error, true);
                this.ContentGrid.IsEnabled = true;
                this.LoadingProjectBorder.Visibility = Visibility.Collapsed;
                this.MenuItemCalculateAll.IsEnabled = true;
                this.MenuItemFileExportAllToExcel.IsEnabled = true;
            };
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Computes every project and writes one PDF per project into the folder of the file picked
        /// in the dialog. Only that folder is used; the picked file name itself is ignored.
        /// </summary>
        private void CreateAllPARDOCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var showPagesFlags = new Dictionary<string, bool>();
            var saveFileDialog = new SaveFileDialog()
            {
                Filter = "PDF Files (*.pdf)|*.pdf"
            };

            if (saveFileDialog.ShowDialog() != true)
            {
                return;
            }

            // Only the ISO-condition pages are switched on; the other seven page flags are listed
            // as false.
            showPagesFlags.Add(ConfirmationQuestion.IsoCondition, true);
            showPagesFlags.Add(ConfirmationQuestion.DesignConditions, false);
            showPagesFlags.Add(ConfirmationQuestion.LubeConsumption, false);
            showPagesFlags.Add(ConfirmationQuestion.HeavyFuelConsumption, false);
            showPagesFlags.Add(ConfirmationQuestion.LightFuelConsumption, false);
            showPagesFlags.Add(ConfirmationQuestion.ExhaustGasCharacteristics, false);
            showPagesFlags.Add(ConfirmationQuestion.ScavengeAir, false);
            showPagesFlags.Add(ConfirmationQuestion.Powertrain, false);

            // Everything before the last backslash is kept. Picking C:\Out\a.pdf gives the folder
            // C:\Out, and a project named Name is written to C:\Out\Name_ShapOps .pdf, with the
            // space before the extension.
            var targetDirPath = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.LastIndexOf("\\"));
            var backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true};
            backgroundWorker.DoWork += (backgroundSender, args) =>
            {
                for (int i = 0; i < applicationManager.Projects.Count; i++)
                {
                    applicationManager.Projects[i].Template.ComputeAll();
                    // Each project is recomputed before its PDF is written. The file name comes
                    // only from the template's ProjectName, so projects with the same name write
                    // the same file in turn.
                    applicationManager.Projects[i].Template.CreatePdf(targetDirPath + "\\" + applicationManager.Projects[i].Template.ProjectName + "_ShapOps .pdf", showPagesFlags);
                    ((BackgroundWorker)backgroundSender).ReportProgress(i);
                }
            };
            this.messageBoxManager.Compose(AppConfig.Validation.AllShapOpsCreationStarted, AppConfig.General.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Information, true);
            this.PercentageTextBlock.Text = "0%";
            this.ContentGrid.IsEnabled = false;
            this.LoadingView.FillOut(0);
            this.LoadingProjectBorder.Visibility = Visibility.Visible;
            this.MenuItemCalculateAll.IsEnabled = false;
            this.MenuItemFileExportAllToExcel.IsEnabled = false;

            backgroundWorker.ProgressChanged += (backgroundSender, args) =>
            {
                this.PercentageTextBlock.Text = ((100 * (args.ProgressPercentage + 1) / applicationManager.Projects.Count).ToString()) + "%";
                this.LoadingView.FillOut(((double)(args.ProgressPercentage + 1) / (double)applicationManager.Projects.Count));
            };

            backgroundWorker.RunWorkerCompleted += (backgroundSender, args) =>
            {
                this.messageBoxManager.Compose(args.Error?.Message ?? AppConfig.Validation.AllShapOpsCreationFinished, AppConfig.General.ApplicationTitle, MessageBoxButton.OK, args.Error == null ? MessageBoxImage.Information : MessageBoxImage.Error, true);
                this.ContentGrid.IsEnabled = true;
                this.LoadingProjectBorder.Visibility = Visibility.Collapsed;
                this.MenuItemCalculateAll.IsEnabled = true;
                this.MenuItemFileExportAllToExcel.IsEnabled = true;

                // After the batch, only the first project's PDF is opened, with the program the
                // shell associates with it; with no projects nothing is opened.
                if (applicationManager.Projects.Count > 0 &&
                    this.TryOpenFile(targetDirPath + "\\" + applicationManager.Projects[0].Template.ProjectName + "_ShapOps .pdf", out var process))
                {
                    process.EnableRaisingEvents = true;
                }
            };
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Works like the ShapOps batch but uses each template's default export flags and plain
        /// ProjectName.pdf file names. Progress goes to the separate CreatePdfBorder overlay as a
        /// percentage text only, and the batch menu items stay enabled.
        /// </summary>
        private void ExportAllToPdfCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {

            var saveFileDialog = new SaveFileDialog()
            {
                Filter = "PDF Files (*.pdf)|*.pdf"
            };

            if (saveFileDialog.ShowDialog() != true)
            {
                return;
            }

            var targetDirPath = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.LastIndexOf("\\"));
            var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true};
            backgroundWorker.DoWork += (backgroundSender, args) =>
            {
                for (int i = 0; i < applicationManager.Projects.Count; i++)
                {
                    // Everything w/out validation as computations might be executed regardless of the optional validity
                    applicationManager.Projects[i].Template.ComputeAll();
                    // Path.Combine inserts the separator between folder and file name, whereas the
                    // ShapOps batch joins them with a literal backslash.
                    applicationManager.Projects[i].Template.CreatePdf(
                        Path.Combine(targetDirPath, applicationManager.Projects[i].Template.ProjectName + ".pdf"),
                        applicationManager.Projects[i].Template.GetPdfDefaultExportFlags());
                    ((BackgroundWorker)backgroundSender).ReportProgress(i);
                }
            };
            this.messageBoxManager.Compose(AppConfig.Validation.AllProjectsPdfExportStarted, AppConfig.General.ApplicationTitle, MessageBoxButton.OK, MessageBoxImage.Information, true);
            this.CreatePdfTextBlock.Text = "0%";
            this.ContentGrid.IsEnabled = false;
            this.CreatePdfBorder.Visibility = Visibility.Visible;

            backgroundWorker.ProgressChanged += (backgroundSender, args) =>
            {
                // Same integer percentage as in ComputeAllCommand_Executed: with four projects,
                // index 1 shows 100*2/4 = 50%.
                this.CreatePdfTextBlock.Text = ((100 * (args.ProgressPercentage + 1) / applicationManager.Projects.Count).ToString()) + "%";
            };

            backgroundWorker.RunWorkerCompleted += (backgroundSender, args) =>
            {
                this.messageBoxManager.Compose(args.Error?.Message ?? AppConfig.Validation.AllProjectsPdfExportFinished, AppConfig.General.ApplicationTitle, MessageBoxButton.OK, args.Error == null ? MessageBoxImage.Information : MessageBoxImage.Error, true);
                this.ContentGrid.IsEnabled = true;
                this.CreatePdfBorder.Visibility = Visibility.Collapsed;
            };
            backgroundWorker.RunWorkerAsync();
        }

        private void PrintCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The selected tab index is used directly as an index into Projects, so tab order must
            // match the project list order (both follow the order the projects were opened in).
            applicationManager.Projects[applicationView.SelectedTabIndex].Template.CreatePdf();
        }

        private void ExitCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Exists the application.
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Opens the preferences dialog for the selected project. When the dialog ends with a
        /// display option different from the toggle switch, it offers to reload the project from
        /// its file so the new option applies.
        /// </summary>
        private void PreferencesCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.preferencesWindow != null && this.preferencesWindow.IsEnabled)
            {
                // The old dialog is closed through its dispatcher asynchronously, so the close
                // runs after this handler has moved on.
                this.preferencesWindow.Dispatcher.InvokeAsync(() => this.preferencesWindow.Close());
            }

            var currentProjectToggleSwitch = ((ViewContainerType)applicationView.GetViewContainer()).ToggleSwitch;

            var currentProject = applicationManager.Projects[applicationView.SelectedTabIndex];
            // The toggle state is passed as text: 'True', 'False', or the empty string when
            // IsChecked is null.
            this.preferencesWindow = new PreferencesWindow(currentProject.Template.Preferences, currentProject.Template.ProjectId, currentProjectToggleSwitch.IsChecked.ToString());
            this.preferencesWindow.ShowDialog();

            // If user has changed display option, instead of overwriting the current project, open a new project with the selected design
            if (currentProjectToggleSwitch.IsChecked.ToString() != null && currentProjectToggleSwitch.IsChecked.ToString() != this.preferencesWindow.CurrentProjectToggleSwitch)
            {
                // The Yes/No answer decides whether the changed display option is applied by
                // reopening the project or the toggle is reset.
                MessageBoxResult messageBoxResult = this.messageBoxManager.Compose(
                        LanguageId.W_DSP_431,
                        AppConfig.General.ApplicationTitle,
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Question,
                        true);

                if (messageBoxResult == MessageBoxResult.Yes)
                {
                    // Path and index are read before removal. RemoveProject takes that index while
                    // RemoveTab removes the selected tab, so both must still refer to the same
                    // project at this point.
                    var projectTemplateDir = applicationManager.Projects[applicationView.SelectedTabIndex].Interpreter.FilePath;
                    var currentProjectTabIndex = applicationView.SelectedTabIndex;

                    applicationManager.RemoveProject(currentProjectTabIndex);
                    applicationView.RemoveTab();

                    // OpenProject adds the reloaded project as a new tab; the old tab index is
                    // then selected again.
                    OpenProject(projectTemplateDir);

                    // reset Toggle Switch to specified display option
                    ((ViewContainerType)applicationView.GetViewContainer()).ToggleSwitch.IsChecked = true;

                    // select opened tab
                    applicationView.GetTabControl().SelectedIndex = currentProjectTabIndex;
                }
                else
                {
                    // reset Toggle Switch to intial display option
                    if (this.preferencesWindow.previousDisplayOption == "True")
                        ((ViewContainerType)applicationView.GetViewContainer()).ToggleSwitch.IsChecked = true;
                    else ((ViewContainerType)applicationView.GetViewContainer()).ToggleSwitch.IsChecked = false;
                }
            }
        }

        private void ProjectPreferencesCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The project name, owner and yard of the selected project, which its reports show.
            var inputSelection = applicationView.SelectedProjectView.ProjectManager.Template.InputSelection;
            var projectPreferencesView = new ProjectPreferencesView(inputSelection.ProjectName, inputSelection.Owner, inputSelection.Yard);
            // Each edit event writes straight into the project's InputSelection, so changes take
            // effect as they are typed and the window has no cancel step.
            projectPreferencesView.ProjectNameChanged += (viewSender, args) => inputSelection.ProjectName = projectPreferencesView.ProjectText;
            projectPreferencesView.OwnerChanged += (viewSender, args) => inputSelection.Owner = projectPreferencesView.OwnerText;
            projectPreferencesView.YardChanged += (viewSender, args) => inputSelection.Yard = projectPreferencesView.YardText;
            new Window { Title = AppConfig.General.ApplicationTitle, Content = projectPreferencesView, SizeToContent = SizeToContent.WidthAndHeight, Owner = this }.ShowDialog();
            // ShowDialog blocks until the window closes, so the view is disposed only after the
            // user is done with it.
            projectPreferencesView.Dispose();
        }

        private void ShowHintsCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // A new non-modal output window is created on every call, for the selected project.
            this.espmoutputWindow = new EspmOutputWindow(applicationView.SelectedTabIndex);
            this.espmoutputWindow.Show();
        }

        private void ShowSpecialPrintoutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The special output of the selected project, chosen among all turbochargers and
            // scavenge air coolers of the engine data.
            var specialOutputWindow = new SpecialOutputWindow();
            specialOutputWindow.SetInputSelection(applicationView.SelectedProjectView.ProjectManager.Template.InputSelection);
            specialOutputWindow.SetAvailableTurbocharger(applicationManager.GetAllTurbochargers());
            specialOutputWindow.SetAvailableScavengeAirCooler(applicationManager.GetAllScavengeAirCoolers());
            specialOutputWindow.Show();
        }

        private void ShowTCOverviewCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The turbocharger fields of the selected project's configuration.
            new TurboChargerWindow(applicationView.SelectedProjectView.ProjectManager.Template.ConfigurationController).Show();
        }

        private void AboutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Any earlier About window is closed asynchronously before a new modal one is created
            // with the composed caption text.
            if (this.aboutWindow != null && this.aboutWindow.IsEnabled)
            {
                this.aboutWindow.Dispatcher.InvokeAsync(() => this.aboutWindow.Close());
            }

            this.aboutWindow = new AboutWindow(this.messageBoxManager.Compose(AppConfig.General.AboutCaption));
            this.aboutWindow.ShowDialog();
        }
        #endregion

        #region Methods (private)
        /// <summary>
        /// Loads the engine data in the background, with its progress on the loading view;
        /// OnMainLoaded follows once it is loaded.
        /// </summary>
        private void LoadEngineData(object sender, RoutedEventArgs e)
        {
            this.PercentageTextBlock.Text = "0%";
            this.LoadingView.FillOut(0);
            this.LoadingProjectBorder.Visibility = Visibility.Visible;
            // Progress arrives as 0 to 100 and is divided by 100.0 for FillOut, which throws
            // outside 0 to 1. The overlay is hidden by the completion handler set up in the
            // constructor.
            applicationManager.LoadDataIntoPoolProgressChanged += (progressSender, args) =>
            {
                this.PercentageTextBlock.Text = args.ProgressPercentage + "%";
                this.LoadingView.FillOut(args.ProgressPercentage / 100.0);
            };
            applicationManager.LoadDataAsync();
        }

        /// <summary>
        /// Pop's up a dialog in order to let the user select a chosen project which will be opened afterwards.
        /// Finally creates a new tab in the application view in order to display the opend project.
        /// </summary>
        private void OpenProject()
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML files | *.xml";

            if (openFileDialog.ShowDialog() == true)
            {
                // GetXmlCertificate yields the path that is passed on to OpenProject(string). On
                // null, a message box is shown and nothing is opened.
                var CertFormFileName = PathTools.GetXmlCertificate(openFileDialog.FileName);

                if (CertFormFileName == null)
                {
                    MessageBox.Show("Unable to validate the certificate and form filename", "Please, investigate the issue");
                    return;
                }

                OpenProject(CertFormFileName);
            }
        }

        /// <summary>
        /// Loads the desired project from the project template with the given path
        /// and displays it in a new tab.
        /// </summary>
        /// <param name="projectFilePath">The path of the project template to be loaded</param>
        private void OpenProject(string projectFilePath)
        {
            // A null result only resets the percentage text; no tab and no recent entry is added.
            ProjectManager openedProject = applicationManager.AddOpenedProject(projectFilePath);

            // some projects could not be loaded or no corresponding project was found
            if (openedProject == null)
            {
                this.PercentageTextBlock.Text = "0%";
                return;
            }

            // check if project was loaded and information is consistent
            if (applicationManager.HasProjectLoadingError)
            {
                // A project with invalid modules still opens: the warning reports how many modules
                // are invalid, and the tab is added below.
                MessageBox.Show(string.Format(AppConfig.General.ProjectOpenRelatedErrors,
                        openedProject.InvalidProjectModules.Count),
                        "Open Project",
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
            }

            // The list is replaced by a new one rather than appended in place, and PropertyChanged
            // is raised for it. A path already listed is neither added again nor moved.
            if (!this.RecentProjects.Contains(projectFilePath))
            {
                this.RecentProjects = this.RecentProjects.Concat(new[] { projectFilePath }).ToList();
                RaisePropertyChanged(nameof(RecentProjects));
            }

            applicationView.AddTab(openedProject, openedProject.ShortendProjectName);
        }

        private void InfoToggleExecuter()
        {
        }

        /// <summary>
        /// With two ids, the result is al, id+1, bl, id+1: ids [0, 2] with al 'A' and bl 'B' give
        /// 'A 1 B 3'. With one id it is 'B 1'. An empty list throws on entryIds[0].
        /// </summary>
        private string GenerateLogString(int line, List<int> entryIds, string al, string bl)
        {
            string result;
            if (entryIds.Count == 2)
                result = al + " " + (entryIds[0] + 1) + " " + bl + " " + (entryIds[1] + 1);
            else result = bl + " " + (entryIds[0] + 1);
            return result;
        }

        private bool ValidateExcelTemplates()
        {
            return true;
        }

        private static void MoveWindow(double new_left, double newTop, bool moveIfTooSmall=true)
        {
            // A left edge below 10 is raised to 10 unless moveIfTooSmall is false. Otherwise it is
            // capped so the window ends 100 units before the primary screen's right edge: screen
            // 1920 and width 1200 cap 800 at 620. Top is handled the same way, always raising
            // values below 10.
            if (new_left < 10 && moveIfTooSmall)
                Application.Current.MainWindow.Left = 10;
            else if (new_left < 10 && !moveIfTooSmall)
                Application.Current.MainWindow.Left = new_left;
            else
                Application.Current.MainWindow.Left = Math.Min(SystemParameters.PrimaryScreenWidth -  Application.Current.MainWindow.Width-100, new_left);

            if (newTop < 10)
                Application.Current.MainWindow.Top = 10;
            else
                Application.Current.MainWindow.Top = Math.Min(SystemParameters.PrimaryScreenHeight - Application.Current.MainWindow.Height-100, newTop);
        }

        private bool TryOpenFile(string path, out Process process)
        {
            // UseShellExecute lets the shell open the path with its associated program. Start
            // returns false when no new process was started, and its exceptions, such as for a
            // missing file, are not caught here.
            process = new Process
            {
                StartInfo = new ProcessStartInfo(path)
                {
                    UseShellExecute = true
                }
            };
            return process.Start();
        }
        #endregion
        #endregion

        #region Main window event handler
        /*********************************************************************
         ***                      Recieved events                          ***
         *********************************************************************/
        /// <summary>
        /// Raised whenever the main window is loaded inside the application.
        /// Restores the window placement and reopens the previously opened projects.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnMainLoaded(object sender, RoutedEventArgs e)
        {
            // MoveWindow clamps with the window's current width and height, because the stored
            // size is applied only on the next two lines.
            MoveWindow(Settings.Default.WindowLocationX, Settings.Default.WindowLocationY);
            Width = Settings.Default.WindowWidth;
            Height = Settings.Default.WindowHeight;

            // Open project
            string serializedProj = Settings.Default.ListProject;
            // Read before MainWindow_OnClosing below stores the tab selected now.
            int lastProject = Settings.Default.LastProject;
            // Saving here writes the current placement and the projects already in tabs back to
            // the settings, replacing the stored list that was read above.
            MainWindow_OnClosing(sender, null);
            if (serializedProj.Length > 0)
            {
                List<string> compAndType = serializedProj.Split('|').ToList();

                // Trailing fields are dropped until their count is a multiple of four; 13 fields
                // become 12.
                while (compAndType.Count % 4 != 0) //Workaround
                {
                    compAndType.RemoveAt(compAndType.Count - 1);
                }
                // Reads one record fewer than the list holds, matching the empty record
                // MainWindow_OnClosing appends. Two saved projects give 12 fields and (12-1)/4 = 2
                // iterations; the empty list '|||' gives 4 fields and 0 iterations.
                int divisions = (compAndType.Count - 1) / 4;
                for (int k = 0; k < divisions; k++)
                {
                    string comp;
                    string type;
                    try
                    {
                        // Fields 1 and 3 of each record are the folder and the file name; the id
                        // and short name in fields 0 and 2 are not used.
                        comp = compAndType.ElementAt(k * 4 + 1);
                        type = compAndType.ElementAt(k * 4 + 3);
                    }
                    catch (Exception)
                    {
                        break;
                    }

                    var projectTemplateDir = PathTools.GetPathToXmlCertificateByMsn(comp, type);
                    // A later record whose file is not found is reported and skipped.
                    if (projectTemplateDir == null && k != 0)
                    {
                        MessageBox.Show(this.messageBoxManager.Compose(LanguageId.W_DSP_433));
                        continue;
                    }
                    // A first record that is not found saves the current state again and ends the
                    // restore, so the tab selection and WindowState below are not applied.
                    if (projectTemplateDir == null && k == 0)
                    {
                        MainWindow_OnClosing(sender, null);
                        return;
                    }
                    OpenProject(projectTemplateDir);
                }

                ((ViewContainerType)applicationView.GetViewContainer()).LvProjects.SelectedIndex =
                   lastProject;
            }

            // Reached also when the stored list was empty; the window is set to Normal after
            // placement and size are applied.
            WindowState = WindowState.Normal;
        }


        #endregion

        #region General event handlers

        private void MainWindow_OnClosing(object sender, CancelEventArgs e)
        {
            // Saves once before the new values are assigned, then saves again at the end.
            // OnMainLoaded also calls this method, with null event arguments.
            Settings.Default.Save();
            Settings.Default.WindowHeight = ((MainWindow)this.Root).ActualHeight;
            Settings.Default.WindowWidth = ((MainWindow)this.Root).ActualWidth;

            Settings.Default.WindowLocationX = ((MainWindow)this.Root).Left;
            Settings.Default.WindowLocationY = ((MainWindow)this.Root).Top;

            // Each project with a file is stored as four fields: its id, folder, name and file
            // name (read back by OnMainLoaded through PathTools.GetPathToXmlCertificateByMsn).
            // An empty record of four fields closes the list, as OnMainLoaded reads one record
            // fewer than the list holds.
            Settings.Default.ListProject = string.Join("|", applicationManager.Projects.Where(project => project.FilePath != null)
                .Select(project => string.Join("|", project.ProjectId, Path.GetDirectoryName(project.FilePath), project.ShortendProjectName, Path.GetFileName(project.FilePath)))
                .Concat(new[] { "|||" }));
            // OnMainLoaded restores this index into the view container's LvProjects.SelectedIndex.
            Settings.Default.LastProject = applicationView.SelectedIndex;


            Settings.Default.Save();
        }

        private void PropertyChangedEventHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        private void CheckForTemplateProject(object sender, EspmTestDataEventArgs e)
        {
            // The test data belongs to the selected project.
            var project = applicationView.SelectedProjectView.ProjectManager;
            bool scavAirCoolerInput = project.Template.IsScavengeAirCoolerInstalled;
            string targetDirectory = project.Template.TargetDirectory;
            string projectName = project.Template.ProjectName;
            // Only a project with a scavenge air cooler in the Acceptance phase is offered the
            // save dialog; in every other case the handler does nothing.
            if (scavAirCoolerInput && project.Template.GTDPhase == "Acceptance")
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = "ESPM Test Data Files (*.xlsx)|*.xlsx"
                };

                // The dialog starts in the template's target directory when one is set, and
                // otherwise in the dialog's default folder.
                if (targetDirectory != null)
                    saveFileDialog.InitialDirectory = targetDirectory;


                if (saveFileDialog.ShowDialog() != true)
                {
                    return;
                }

                // The copy is written to the chosen file.
                // Cancelling the dialog above aborts before any file is copied.
                string ExcelDataPath = "./Templates/General/ESPM_Test_Data.xlsx";
                // The relative template path resolves against the process's current directory, not
                // against the program folder that ExportAllToExcelCommand_Executed builds from.
                string OutputFilename = saveFileDialog.FileName;
                Stream FileStream;
                FileStream = File.Create(OutputFilename);
                FileStream file = File.OpenRead(ExcelDataPath);
                file.CopyTo(FileStream);
                file.Close();
                FileStream.Close();
                XlsxHandler xlsxHandler = new XlsxHandler();
                xlsxHandler.ReadXlsxData(OutputFilename);
            }
        }

        private void OpenProjectFromRecentlyUsedHandler(object sender, OpenRecentProjectEventArgs e)
        {
            // e.Id is one-based, so Id 1 reads RecentProjects[0].
            string filePath = this.RecentProjects[e.Id - 1];

            if (!File.Exists(filePath))
            {
                MessageBox.Show(AppConfig.General.RecentFilesWarning, "",
                    MessageBoxButton.OK, MessageBoxImage.Information);
                // A path whose file no longer exists is reported and removed, which moves every
                // later entry down by one position.
                RecentProjects.RemoveAt(e.Id - 1);

                return;
            }

            this.OpenProject(filePath);
        }
        #endregion
        #region INotifyPropertyChanged implementation
        private void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional invoke does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
