/*
 * When started with a file path as its first argument, reads that file's lines and hands them to a
 * MainViewModel built on a new InputHandler. The view model loads the input selection first and
 * then the chosen designs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args.Length >= 1)
            {
                string[] s;
                try
                {
                    // The first argument is taken as a file path; a read failure is thrown out of
                    // the handler, so nothing after it runs.
                    s = File.ReadAllLines(e.Args[0]);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                InputHandler inputHandler = new InputHandler(null, Version.GetLatestVersion);
                MainViewModel m = new MainViewModel(inputHandler, null);

                InputSelection inputSelection = m.LoadInputSelection(s.ToList());

                // Runs after LoadInputSelection, on its own copy of the same lines.
                m.LoadChosenDesigns(s.ToList());
                // MainWindow gives the project its tab once the engine data is loaded.
            }

            Console.WriteLine(e.Args);
        }
    }
}
