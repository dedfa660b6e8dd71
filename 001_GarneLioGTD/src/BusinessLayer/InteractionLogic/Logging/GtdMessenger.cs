using System;
using GarneLio.GTD.Infra.Logger;
using GarneLio.GTD.Tools.Messaging;

namespace GarneLio.GTD.BusinessLayer.Logging
{
    /// <summary>
    /// Passes messages of the business logic on to the log and to whoever shows them (the footer).
    /// </summary>
    public static class GtdMessenger
    {
        /// <summary>
        /// Raised for every message, with its text and kind.
        /// </summary>
        public static event EventHandler<GtdMessageEventArgs> MessageAdded;

        public static void Main(string message, MessageType messageType)
        {
            LoggerHandler.SaveVirtualLog($"{messageType}: {message}");
            MessageAdded?.Invoke(null, new GtdMessageEventArgs(message, messageType));
        }
    }

    public class GtdMessageEventArgs : EventArgs
    {
        public GtdMessageEventArgs(string message, MessageType messageType)
        {
            Message = message;
            MessageType = messageType;
        }

        public string Message { get; private set; }

        public MessageType MessageType { get; private set; }
    }
}
