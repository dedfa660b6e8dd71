using System.Runtime.CompilerServices;
using System.Windows;

namespace GarneLio.GTD.Tools.Messaging
{
    /// <summary>
    /// Shows messages that arise outside a window, such as a missing program file, to the user.
    /// </summary>
    public sealed class GlobalMessageHandler
    {
        public static GlobalMessageHandler Instance { get; } = new GlobalMessageHandler();

        /// <summary>
        /// Shows the text in a message box whose icon follows the message type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowMessage(string text, MessageType messageType, int messageId, DetailedMessageType detailedMessageType)
        {
            MessageBox.Show(text, messageType.ToString(), MessageBoxButton.OK,
                messageType == MessageType.Error ? MessageBoxImage.Error : messageType == MessageType.Warning ? MessageBoxImage.Warning : MessageBoxImage.Information);
        }
    }
}
