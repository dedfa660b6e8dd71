using System.Windows;

namespace GarneLio.GTD.PresentationLayer.Views.DialogViews
{
    /// <summary>
    /// The program's message box: the standard message box under the program's name, with the
    /// program's own names for buttons, icons and answers.
    /// </summary>
    public static class GTDMessageBox
    {
        public enum GTDMessageBoxResult
        {
            Yes = MessageBoxResult.Yes,
            No = MessageBoxResult.No,
            Cancel = MessageBoxResult.Cancel
        }

        public enum GTDMessageBoxButtons
        {
            YesNo = MessageBoxButton.YesNo
        }

        public enum GTDMessageBoxIcon
        {
            Warning = MessageBoxImage.Warning
        }

        /// <summary>
        /// Shows the message and returns the user's answer.
        /// </summary>
        public static GTDMessageBoxResult Show(string message, GTDMessageBoxButtons buttons, GTDMessageBoxIcon icon)
        {
            return (GTDMessageBoxResult)MessageBox.Show(message, AppConfig.General.ApplicationTitle, (MessageBoxButton)buttons, (MessageBoxImage)icon);
        }
    }
}
