/*
 * Displays version and build information in a window that raises PropertyChanged, and copies a
 * version summary to the clipboard. The caption constructor chains to the version/date
 * constructor, which chains to the parameterless one, so the XAML is loaded before any property or
 * the title is set. The clipboard text comes from the executing assembly's version, not from the
 * Version property.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace GarneLio.GTD.PresentationLayer
{
	/// <summary>
	/// Interaction logic for AboutWindow.xaml
	/// </summary>
	public partial class AboutWindow : Window, INotifyPropertyChanged
	{
		#region Event and eventhandling

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(String info)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(info));
			}
		}

		#endregion

		#region Public properties

		public String Version { get; set; }

		public String SimplifiedVersion { get; set;	}

		public DateTime ReleaseDate { get; set;	}

		#endregion

		#region Constructors and initialization

		public AboutWindow():base()
		{
			InitializeComponent();
			// Set after InitializeComponent so it overrides any sizing in the XAML and the window
			// fits its content.
			SizeToContent = SizeToContent.WidthAndHeight;
		}

		public AboutWindow(String version, DateTime releaseDate) : this()
		{
			this.Version = version;
			this.ReleaseDate = releaseDate;
			// The auto-properties raise nothing themselves, so one notification with a null name
			// tells WPF that every property changed and refreshes all bindings at once.
			OnPropertyChanged(null);
		}

		/// <summary>
		/// Shows the version of this program and the date of its build under the given caption.
		/// </summary>
		public AboutWindow(String caption) : this(PresentationLayer.Version.GetLatestVersion(),
			System.IO.File.GetLastWriteTime(System.Reflection.Assembly.GetExecutingAssembly().Location))
		{
			// Set after both chained constructors have run, so it replaces any title the XAML
			// gave.
			this.Title = caption;
		}

		#endregion

		#region Private methods

		private void CopyVersionInformationToClipboard()
		{
			var dataObject = new DataObject();
			var versionInfo = String.Format("version: {0} (r. {1})",
				System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(),
				System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision);
			var buildInfo = String.Format("build: {0}", ReleaseDate.ToString());
			dataObject.SetText(String.Format("{0}, {1}", versionInfo, buildInfo));
			Clipboard.SetDataObject(dataObject);
		}

		private void CopyToClipboard_Click(object sender, RoutedEventArgs e)
		{
			CopyVersionInformationToClipboard();
		}

		#endregion

	}
}
