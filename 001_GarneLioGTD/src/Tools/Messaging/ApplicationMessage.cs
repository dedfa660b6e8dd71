using System.Windows;

namespace GarneLio.GTD.Tools.Messaging
{
    /// <summary>
    /// A message for the user with the title, buttons and icon of the message box that shows it.
    /// </summary>
    public class ApplicationMessage
    {
        public string MessageText { get; set; }

        public string MessageBoxTitle { get; set; }

        public MessageBoxButton MessageBoxButton { get; set; }

        public MessageBoxImage MessageBoxImage { get; set; }
    }
}
