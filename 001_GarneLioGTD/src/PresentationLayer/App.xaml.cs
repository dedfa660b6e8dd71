using System;
using System.IO;
using System.Linq;
using System.Windows;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The project file named on the command line, or null. MainWindow opens it once the
        /// engine data is loaded, through the same calls as the Open menu.
        /// </summary>
        public static string ProjectFilePath { get; private set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Without a command-line argument nothing is loaded; only the first argument is read,
            // as the input file path.
            if (e.Args.Length >= 1)
            {
                ProjectFilePath = e.Args[0];
            }

            Console.WriteLine(e.Args);
        }
    }
}
