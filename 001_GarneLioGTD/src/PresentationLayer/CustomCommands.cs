/*
 * Shared RoutedCommand objects that serve only as identifiers: a RoutedCommand runs no logic
 * itself, and executing it routes from the target element up the tree to the first CommandBinding
 * for that instance. Each field is static and readonly, so there is one instance per process, and
 * bindings and invocations must use the same field.
 */
using System.Windows;
using System.Windows.Input;

namespace GarneLio.GTD.PresentationLayer
{
	public class CustomCommands
	{
		/// <summary>
		/// Created with the parameterless constructor, so each command has no name, owner type or
		/// input gestures; any keyboard shortcut has to be attached through an InputBinding.
		/// </summary>
		public static readonly RoutedCommand CloseTabCommand = new RoutedCommand();
		public static readonly RoutedCommand CloseAllTabsCommand = new RoutedCommand();
		public static readonly RoutedCommand CloseAllTabsButThisCommand = new RoutedCommand();
		public static readonly RoutedCommand DuplicateCommand = new RoutedCommand();
		public static readonly RoutedCommand ShowRecentProjectsCommand = new RoutedCommand();
		public static readonly RoutedCommand OpenRecentProjectCommand = new RoutedCommand();
		public static readonly RoutedCommand RemoveRecentProjectCommand = new RoutedCommand();
		public static readonly RoutedCommand OpenRecentProjectFolderCommand = new RoutedCommand();
		public static readonly RoutedCommand ExportResultsCommand = new RoutedCommand();
		public static readonly RoutedCommand CalculateAllCommand = new RoutedCommand();
		public static readonly RoutedCommand ExportAllToExcelCommand = new RoutedCommand();
		public static readonly RoutedCommand ShowStartPage = new RoutedCommand();
		public static readonly RoutedCommand SelectPredefinedRatingPoint = new RoutedCommand();
		public static readonly RoutedCommand ResetSingleRangeSlider = new RoutedCommand();
		public static readonly RoutedCommand CheckUpdates = new RoutedCommand();
		public static readonly RoutedCommand ShowProjectPreferencesCommand  = new RoutedCommand();
		public static readonly RoutedCommand ShowApplicationPreferencesCommand = new RoutedCommand();
		public static readonly RoutedCommand ShowAboutWindowCommand = new RoutedCommand();
		public static readonly RoutedCommand ShowEspmOutputWindowCommand = new RoutedCommand();
		public static readonly RoutedCommand ShowCompleteOutputWindowCommand = new RoutedCommand();
		public static readonly RoutedCommand ShowTCOverviewWindowCommand = new RoutedCommand();
		public static readonly RoutedCommand ShowSpecialPrintoutWindowCommand = new RoutedCommand();
	}
}
