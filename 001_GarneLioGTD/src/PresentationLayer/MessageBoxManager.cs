using System;
using GarneLio.GTD.PresentationLayer.Resources.Languages;
using System.Windows;
using System.Diagnostics;

using GarneLio.GTD.Tools.Messaging;

namespace GarneLio.GTD.PresentationLayer
{
	/// <summary>
	/// A class that manages the shown of messageboxes to avoid that a new messagebox appears behind a messagebox that is already visible
	/// </summary>
	public class MessageBoxManager
	{
		private readonly Window _messageBoxOwner;

		/// <summary>
		/// Contructor
		/// </summary>
		/// <param name="messageBoxOwner">The owner ot the messagebox</param>
		public MessageBoxManager(Window messageBoxOwner)
		{
			_messageBoxOwner = messageBoxOwner;
		}

		/// <summary>
		/// A manager whose boxes belong to the main window of the running application.
		/// </summary>
		public static MessageBoxManager GetMessageBoxManager()
		{
			return new MessageBoxManager(Application.Current?.MainWindow);
		}

		/// <summary>
		/// The text of the given resource key, or the given text itself when it is no key, filled with the arguments
		/// </summary>
		public String Compose(String textOrId, params String[] args)
		{
			String text = Resource.ResourceManager.GetString(textOrId) ?? textOrId;
			return args.Length == 0 ? text : String.Format(text, args);
		}

		/// <summary>
		/// Composes the text and, when show is set, displays it; returns the button pressed, or None when nothing was shown
		/// </summary>
		public MessageBoxResult Compose(String textOrId, String title, MessageBoxButton messageBoxButton, MessageBoxImage messageBoxImage, bool show)
		{
			if (!show)
			{
				return MessageBoxResult.None;
			}

			return ShowMessageBox(new ApplicationMessage
			{
				MessageText = Compose(textOrId),
				MessageBoxTitle = title,
				MessageBoxButton = messageBoxButton,
				MessageBoxImage = messageBoxImage
			}) ?? MessageBoxResult.None;
		}

		/// <summary>
		/// Displays a messagebox based on the supplied paramaters
		/// </summary>
		public MessageBoxResult? ShowMessageBox(ApplicationMessage applicationMessage)
		{
			String message = applicationMessage.MessageText;
			String messageBoxTitle = applicationMessage.MessageBoxTitle;
			MessageBoxButton messageBoxButton = applicationMessage.MessageBoxButton;
			MessageBoxImage messageBoxImage = applicationMessage.MessageBoxImage;

			MessageBoxResult? messageBoxResult = null;
			
			try
			{
				//Actually run in main thread to avoid the window being shown behind already opened messageboxes
				if (Application.Current!=null && _messageBoxOwner!=null)
				{
					// Dispatcher.Invoke is synchronous, so messageBoxResult is assigned before the
					// return; called from the UI thread it runs inline. The owner keeps the box in
					// front of that window.
					Application.Current.Dispatcher.Invoke(delegate
					{
						messageBoxResult = MessageBox.Show(_messageBoxOwner, message, messageBoxTitle, messageBoxButton, messageBoxImage);
					});
				}
				else
				{
					// Without a running Application or an owner, the box is shown unowned on the
					// calling thread.
					messageBoxResult = MessageBox.Show(message, messageBoxTitle, messageBoxButton, messageBoxImage);
				}
			}
			catch (Exception e)
			{
				// Any failure is only written to debug output; the caller then receives null, the
				// same value as when no box was shown.
				Debug.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
			}
			
			return messageBoxResult;
		}
	}
}
