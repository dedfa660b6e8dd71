/*
 * Collects the settings for ESPM test output: an engine mode, a condition type, whether to print
 * all part loads, and a list of rating points that starts with the CMCR point. The int constructor
 * looks up the project's Template engine manager. The private constructor reads the modes,
 * condition types, tuning, power and speed from that manager and passes them to the public
 * constructor, which shows, hides and labels the radio buttons. It then keeps the results
 * controller and input selection, loads the part loads, seeds the point list and subscribes
 * WriteTestData to the window's own GenerateTestData event. Radio buttons update the chosen mode
 * and condition from their Tag. The OK click packs the settings into event args and raises the
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using GarneLio.GTD.BusinessLayer;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.PresentationLayer.CustomEventArgs;
using GarneLio.GTD.Common.DataObjects.RawPerformanceData;
using GarneLio.GTD.Common.Interfaces;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using GarneLio.GTD.Common.Utilities;

namespace GarneLio.GTD.PresentationLayer
{
	/// <summary>
	/// Use this window to get engine testdata generation settings from the user. 
	/// </summary>
	public partial class EspmOutputWindow : Window, INotifyPropertyChanged
	{

		#region Private fields

		/// <summary>
		/// Backing field for EspmDataPoints; RemoveItemMouseDown reads it directly.
		/// </summary>
		private ObservableCollection<RatingFieldPoint> _espmDataPoints;
		private List<Double> _partloads;
		private EngineMode _chosenMode;
		private ConditionType _chosenConditionType;
		private bool _firstTimeShown;
		private readonly EngineType _engineType;
		private readonly EngineSpecification _tuning;
		private readonly ResultsController _resultsController;
		private readonly IInputSelection _inputSelection;

		#endregion

		#region Public events

		/// <summary>
		/// Raised by the OK button. WriteTestData is attached in the private constructor, so it
		/// runs before any handler subscribed later.
		/// </summary>
		public event EventHandler<EspmTestDataEventArgs> GenerateTestData;

		private void OnGenerateTestData(EspmTestDataEventArgs e)
		{
			// Copying to a local keeps the null check and the call on the same delegate even if a
			// handler unsubscribes in between.
			EventHandler<EspmTestDataEventArgs> handler = GenerateTestData;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion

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

		public ObservableCollection<RatingFieldPoint> EspmDataPoints
		{
			get { return _espmDataPoints; }
			// Replacing the whole collection needs this notification; adds and removes inside it
			// are reported by ObservableCollection itself.
			set { _espmDataPoints = value; OnPropertyChanged("EspmDataPoints"); }
		}

		/// <summary>
		/// This property and the two below raise no notification, so setting them in code does not
		/// update bound controls.
		/// </summary>
		public List<Double> Partloads
		{
			get { return _partloads; }
			set { _partloads = value; }
		}

		public EngineMode ChosenMode
		{
			get { return _chosenMode; }
			set { _chosenMode = value; }
		}

		public ConditionType ChosenConditionType
		{
			get { return _chosenConditionType; }
			set { _chosenConditionType = value; }
		}

		/// <summary>
		/// Always reads true and discards assignments, so each PropertyChanged raised for it makes
		/// bindings re-read the same value.
		/// </summary>
		public Boolean GenerateOutputButtonAvailable
		{
			get { return true; }
			set { }
		}

		#endregion

		#region Constructors and initialization

		/// <summary>
		/// Windows constructor. All editable project values are passed fort intialization of the UI.
		/// </summary>
		public EspmOutputWindow(EngineType engineType, List<EngineModeItem> engineModeItems,
                                    List<ConditionType> conditionTypes, EngineSpecification tuning, 
                                    double cmcrPower, double cmcrSpeed)
		{
			InitializeComponent();

			_engineType = engineType;
			_tuning = tuning;
			// These defaults stand until a radio button's Checked event brings another value in
			// its Tag.
			_chosenMode = EngineMode.Design;
			_chosenConditionType = ConditionType.Tropical;
			
			HashSet<EngineMode> modes = new HashSet<EngineMode>();
			HashSet<EngineMode> disabledModes = new HashSet<EngineMode>();
			HashSet<EngineMode> hiddenModes = new HashSet<EngineMode>();
			// Stays empty unless SpecificMcr is among the items, so the Specified button's text is
			// then unchanged.
			String cmcrText = String.Empty;

			//Fill engine mode radio buttons
			foreach (var item in engineModeItems)
			{
				modes.Add(item.Name);

				if (!item.IsEnabled)
				{
					disabledModes.Add(item.Name);
				}

				if (item.Name == EngineMode.SpecificMcr)
				{
					// Example: power 12345.6 and speed 84.26 give "|\nMCR at 12346 kW\n and 84.3
					// RPM".
					cmcrText = String.Format("|\nMCR at {0:0} kW\n and {1:0.0} RPM", cmcrPower, cmcrSpeed);
				}
			}

			// The set is recomputed from all modes and the disabled ones; each of Gas, Ammonia,
			// Methanol, Icer and Iso found in the result has its button disabled and collapsed.
			hiddenModes = HashSetOperations.Complement(modes, disabledModes);

			if (hiddenModes.Contains(EngineMode.Gas))
			{
				GasRadioButton.IsEnabled = false;
				GasRadioButton.Visibility = Visibility.Collapsed;
			}

			if (hiddenModes.Contains(EngineMode.Ammonia))
			{
				AmmoniaRadioButton.IsEnabled = false;
				AmmoniaRadioButton.Visibility = Visibility.Collapsed;
			}

			if (hiddenModes.Contains(EngineMode.Methanol))
			{
				MethanolRadioButton.IsEnabled = false;
				MethanolRadioButton.Visibility = Visibility.Collapsed;
			}

			if (hiddenModes.Contains(EngineMode.Icer))
			{
				IcerRadioButton.IsEnabled = false;
				IcerRadioButton.Visibility = Visibility.Collapsed;
			}

			if (hiddenModes.Contains(EngineMode.Iso))
			{
				IsoRadioButton.IsEnabled = false;
				IsoRadioButton.Visibility = Visibility.Collapsed;
			}

			// Appended whatever modes the items list, with a " | " separator instead of the line
			// break used for the Specified button.
			DesignRadioButton.Content += String.Format(" | MCR at {0:0} kW\n and {1:0.0} RPM", cmcrPower, cmcrSpeed);

			// Depends only on SpecificMcr being listed; the item's IsEnabled flag plays no part
			// for this button.
			SpecifiedRadioButton.IsEnabled = modes.Contains(EngineMode.SpecificMcr);
			SpecifiedRadioButton.Visibility = modes.Contains(EngineMode.SpecificMcr) ? Visibility.Visible : Visibility.Collapsed;
			SpecifiedRadioButton.Content += cmcrText;

			// The note shows whenever Icer is listed, whether or not that item is enabled.
			InfoTextBlock.Text = modes.Contains(EngineMode.Icer) ? "Note: Ice class engines are rated at max pitch, LFO, HFO only." : String.Empty;
		}

		/// <summary>
		/// Opens the window on the open project at the given position. The chosen settings are written to an ESPM
		/// test output text file through the project's ResultsController, starting from its CMCR point.
		/// </summary>
		public EspmOutputWindow(int projectIndex) : this(ApplicationManager.GetApplicationManager().Projects[projectIndex].Template)
		{
		}

		private EspmOutputWindow(EngineManager engineManager)
			: this(engineManager.InputSelection.EngineType, engineManager.ResultsController.GetModes(),
				   engineManager.ResultsController.GetConditionTypes().Select(condition => condition.ConditionType).ToList(),
				   engineManager.ResultsController.GetTuning(), engineManager.InputSelection.Power.ValueInUnit, engineManager.InputSelection.Speed.ValueInUnit)
		{
			// Readonly fields may be assigned here because this is still construction; they are
			// set after the chained constructor returns.
			_resultsController = engineManager.ResultsController;
			_inputSelection = engineManager.InputSelection;
			Partloads = _resultsController.GetPartLoads();
			// The first point reuses the power and speed passed to the chained constructor for the
			// button labels.
			EspmDataPoints = new ObservableCollection<RatingFieldPoint>
			{
				new RatingFieldPoint { Name = "CMCR", Power = engineManager.InputSelection.Power.ValueInUnit, Speed = engineManager.InputSelection.Speed.ValueInUnit }
			};
			GenerateTestData += WriteTestData;
		}
		
		#endregion
		
		#region Public methods

		public void Freeze()
		{
			// Only changes the visibility of ComputingView; nothing else about the window's state
			// is changed here.
			ComputingView.Visibility = Visibility.Visible;
		}
		
		public void UnFreeze()
		{
			ComputingView.Visibility = Visibility.Collapsed;
		}

		#endregion

		#region Private methods

		private void GenerateTestDataOk_Click(object sender, RoutedEventArgs e)
		{
			// IsChecked is a nullable bool, so the cast expects true or false; an indeterminate
			// null would throw. The full part-load list is always passed, and WriteTestData
			// decides whether to use it.
			var espmTestDataSettings = new EspmTestDataEventArgs(
											(Boolean)CheckBoxPrintAllPartLoads.IsChecked,
											Partloads,
											ChosenMode,
											ChosenConditionType);
			OnGenerateTestData(espmTestDataSettings);
		}

		/// <summary>
		/// Writes the chosen test data to the text file the user names; all part loads only when asked for.
		/// </summary>
		private void WriteTestData(object sender, EspmTestDataEventArgs e)
		{
			var saveFileDialog = new SaveFileDialog { Filter = "ESPM test data (*.txt)|*.txt" };
			// ShowDialog returns a nullable bool; cancel or null writes nothing.
			if (saveFileDialog.ShowDialog(this) == true)
			{
				// An unchecked box sends an empty list instead of the stored part loads.
				_resultsController.GenerateEspmTestOutput(EspmDataPoints, e.PrintAllPartLoads ? e.Partloads : new List<Double>(),
					e.Mode, e.ConditionType, saveFileDialog.FileName, _inputSelection, false);
			}
		}

		private void RemoveItemMouseDown(object sender, MouseButtonEventArgs e)
		{
			foreach (var item in _espmDataPoints)
			{
				// Sets every point's flag to whether more than one point exists, so with only the
				// CMCR point no point is marked removable. Nothing is removed here.
				item.RemoveRatingPointAvailable = _espmDataPoints.Count > 1;
			}

			// Stops the mouse event from bubbling to parent elements.
			e.Handled = true;
		}

		private void SelectAllTextGotFocus(object sender, RoutedEventArgs e)
		{
			// Uses the window's focused element rather than the sender, and does nothing when that
			// element is not a TextBox.
			TextBox txt = FocusManager.GetFocusedElement(this) as TextBox;

			if (txt != null)
			{
				txt.SelectAll();
			}
		}

		private void ModeRadioButtonChecked(object sender, RoutedEventArgs e)
		{
			// Each mode button carries its mode in Tag; without one the previous mode is kept.
			if ((e.Source as FrameworkElement)?.Tag is EngineMode mode)
			{
				ChosenMode = mode;
			}

			// Refreshes the output button binding after any change of mode.
			OnPropertyChanged("GenerateOutputButtonAvailable");
		}

		private void ConditionTypeRadioButtonChecked(object sender, RoutedEventArgs e)
		{
			// Without a ConditionType in Tag, the previous choice is kept; unlike the mode
			// handler, no notification is raised.
			if ((e.Source as FrameworkElement)?.Tag is ConditionType conditionType)
			{
				ChosenConditionType = conditionType;
			}
		}

		private void CheckBoxPrintAllPartLoadsChecked(object sender, RoutedEventArgs e)
		{
			OnPropertyChanged("GenerateOutputButtonAvailable");
		}

		private void CheckBoxPrintAllPartLoadsUnchecked(object sender, RoutedEventArgs e)
		{
			OnPropertyChanged("GenerateOutputButtonAvailable");
		}

		private void RedLineCheckBoxChecked(object sender, RoutedEventArgs e)
		{

		}

		private void DarkGrayLineCheckBoxChecked(object sender, RoutedEventArgs e)
		{

		}

		#endregion

	}
}
