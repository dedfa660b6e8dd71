using System.Windows;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// The program's main window, for views that follow its events.
    /// </summary>
    public static class GTDMainWindow
    {
        public static Window MainWindow => Application.Current.MainWindow;
    }
}
