/*
 * Relays each message the business layer raises through GtdMessenger as a MessageAdded event for
 * the views. The private constructor hooks the relay when Instance is first built, so a view only
 * receives the messages raised after it subscribes to Instance. Within this code only MessageAdded
 * is raised; the other two events have their own argument types.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GarneLio.GTD.BusinessLayer.Logging;

namespace GarneLio.GTD.Tools.Messaging
{
    /// <summary>
    /// Passes the messages of the business logic (GtdMessenger) on to the views that show them,
    /// such as the process footer.
    /// </summary>
    public sealed class MessageServices
    {
        private MessageServices()
        {
            // Runs once per process, because only Instance is ever built; a second subscription
            // would deliver each message twice.
            GtdMessenger.MessageAdded += (sender, e) => AddMessage(e.MessageType, e.Message);
        }

        public static MessageServices Instance { get; } = new MessageServices();

        public event EventHandler<MessageAddedEventArgs> MessageAdded;

        public event EventHandler<MultiMessageAddedEventArgs> MultiMessageAdded;

        public event EventHandler<MessageRemovedEventArgs> MessageRemoved;

        /// <summary>
        /// Raises MessageAdded for the text, as a message of the given type.
        /// </summary>
        private void AddMessage(MessageType messageType, string text)
        {
            // The message type's name serves as the message box title, and OK is the only button
            // offered.
            var message = new ApplicationMessage { MessageText = text, MessageBoxTitle = messageType.ToString(), MessageBoxButton = MessageBoxButton.OK };
            MessageAdded?.Invoke(this, new MessageAddedEventArgs(messageType, message));
        }
    }

    public class MessageAddedEventArgs : EventArgs
    {
        public MessageAddedEventArgs(MessageType messageType, ApplicationMessage message)
        {
            TheMessageType = messageType;
            TheMessage = message;
        }

        public MessageType TheMessageType { get; private set; }

        public ApplicationMessage TheMessage { get; private set; }
    }

    /// <summary>
    /// Carries the same type and message as an added one, so a handler can match the entry it has
    /// to remove.
    /// </summary>
    public class MessageRemovedEventArgs : MessageAddedEventArgs
    {
        public MessageRemovedEventArgs(MessageType messageType, ApplicationMessage message) : base(messageType, message)
        {
        }
    }

    public class MultiMessageAddedEventArgs : EventArgs
    {
        public MultiMessageAddedEventArgs(IEnumerable<MessageAddedEventArgs> messageList)
        {
            MessageList = messageList;
        }

        public IEnumerable<MessageAddedEventArgs> MessageList { get; private set; }
    }
}
