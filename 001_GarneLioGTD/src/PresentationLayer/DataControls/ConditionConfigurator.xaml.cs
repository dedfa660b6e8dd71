using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.CrossCutting.DataLanguageSpecificity;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.PresentationLayer.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
	/// <summary>
	/// Interaction logic for ConditionConfigurator.xaml
	/// </summary>
	public partial class ConditionConfigurator : UserControl
	{
		/// <summary>
		/// Both dictionaries are keyed by condition Id. Adding a second condition with the same
		/// Id makes Dictionary.Add throw.
		/// </summary>
		private readonly Dictionary<int, AmbientCondition> elementList =
			new Dictionary<int, AmbientCondition>();

		private readonly Dictionary<int, TextBlock> textBoxList =
			new Dictionary<int, TextBlock>();

		private string BarUnit;

		private int currentManeuveringPointElementID;

		private readonly AddConditionView addConditionView = new AddConditionView();

		/// <summary>
		/// Name of the selected condition.
		/// </summary>
		public string Value { get; set; }

		#region ctor.
		/// <summary>
		/// Constructor.
		/// </summary>
		public ConditionConfigurator()
		{
			InitializeComponent();

			// The entry sits beside the panel, whose children are all ConditionViews.
			AddConditionHost.Content = addConditionView;
			addConditionView.AddConditionRequested += ConditionView_AddConditionRequested;
		}
		#endregion

		#region public methodes
		/// <summary>
		/// Adds the condition.
		/// </summary>
		/// <param name="ambientCondition">ambient condition.</param>
		/// <param name="permission">permission.</param>
		/// <param name="isPinned">If set to <c>true</c> is pinned.</param>
		public void AddCondition(AmbientCondition ambientCondition, int? permission = null, bool isPinned = false)
		{
			var converter = new BarGaugePressureUnitConverter();
			// Re-read on every add from the current unit setting. Views already added keep the
			// unit text they were built with.
			BarUnit = (string)converter.Convert(LocalizationSettings.UnitProvider.Unit, null, null, null);

			// Only Bar units use the localized pressure text; any other unit shows its enum name.
			var ambientConditionUnit = ambientCondition.Unit is LocalizationSettings.Unit.Bar ? BarUnit : (string)ambientCondition.Unit.ToString();

			var conditionView = new ConditionView(ambientCondition, ambientConditionUnit, permission, isPinned);

			// Only a view added to an empty panel is marked first, which after ClearConditions is
			// the next one added.
			if (ConditionsPanel.Children.Count == 0)
			{
				conditionView.IsFirstItem = true;
			}

			// The dictionary entries go in before the view is added, so a duplicate key throws
			// before the panel changes.
			elementList.Add(ambientCondition.Id, ambientCondition);
			textBoxList.Add(ambientCondition.Id, conditionView.ConditionNumberTextBlock);

			conditionView.ConditionChanged += ConditionView_ValueChanged;
			conditionView.ConditionHighlightingChanged += ConditionView_HoverItem;
			conditionView.RemoveRequested += (sender, e) =>
			{
				RemoveCondition(conditionView);
				OnConditionRemoved(new ConditionChangedEventArgs(conditionView.AmbientCondition));
			};

			ConditionsPanel.Children.Add(conditionView);
		}

		/// <summary>
		/// Change the ambient condition.
		/// </summary>
		/// <param name="ambientCondition"></param>
		public void ChangeCondition(AmbientCondition ambientCondition)
		{
			// Matches by ConditionTypeID and takes the first hit. The Cast expects every panel
			// child to be a ConditionView.
			var conditionView =
				ConditionsPanel.Children.Cast<ConditionView>().FirstOrDefault(item => item.AmbientCondition.ConditionTypeID == ambientCondition.ConditionTypeID);

			if (conditionView != null)
			{
				conditionView.AmbientCondition = ambientCondition;

				// With no match, FirstOrDefault returns a default pair whose Value is null, so the
				// check is on Value and not on the pair.
				var element = elementList.FirstOrDefault(item => item.Value.ConditionTypeID == ambientCondition.ConditionTypeID);

				if (element.Value != null)
				{
					elementList[element.Key] = ambientCondition;
				}
			}
		}

		/// <summary>
		/// Clears the conditions.
		/// </summary>
		public void ClearConditions()
		{
			elementList.Clear();
			textBoxList.Clear();
			ConditionsPanel.Children.Clear();
		}

		/// <summary>
		/// Hides the add condition view.
		/// </summary>
		public void HideAddConditionView()
		{
			addConditionView.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Shows the add condition view.
		/// </summary>
		public void ShowAddConditionView()
		{
			addConditionView.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// Applies the engine specifications.
		/// </summary>
		public void ApplyEngineSpecifications()
		{
			foreach (ConditionView child in ConditionsPanel.Children)
			{
				child.ApplyEngineConditionData();
			}
		}

		public void Dispose()
		{
			// The 'as' check skips children that are not ConditionViews. Each view is disposed
			// before the panel and dictionaries are cleared.
			foreach (var element in ConditionsPanel.Children)
			{
				var cv = element as ConditionView;

				if (cv != null)
				{
					cv.Dispose();
				}
			}

			this.ConditionsPanel.Children.Clear();

			this.elementList.Clear();
			this.textBoxList.Clear();
		}

		/// <summary>
		/// Sets the conditions min max.
		/// </summary>
		/// <param name="conditionsController">The conditions controller.</param>
		public void SetConditionsMinMax(ConditionsController conditionsController)
		{
			SetConditionSliderMinMax(conditionsController, ConditionTypes.AirRelativeHumidity);
			SetConditionSliderMinMax(conditionsController, ConditionTypes.AirTemperatureBeforeCompressor);
			SetConditionSliderMinMax(conditionsController, ConditionTypes.AirTemperatureInEngineRoom);
			SetConditionSliderMinMax(conditionsController, ConditionTypes.ExhaustGasPressure);
			SetConditionSliderMinMax(conditionsController, ConditionTypes.WaterTemperatureBeforeSac);
		}
		#endregion

		#region private methode
		/// <summary>
		/// Does nothing when no view of this type is in the panel. Limits come from the active min
		/// and max conditions for the view's data property.
		/// </summary>
		private void SetConditionSliderMinMax(ConditionsController conditionsController, ConditionTypes conditionTypes)
		{
			var conditionView =
				ConditionsPanel.Children.Cast<ConditionView>().FirstOrDefault(item => item.AmbientCondition.ConditionTypeID == conditionTypes);

			if (conditionView != null)
			{
				// Minimum is set before Maximum. The slider coerces Maximum and Value into the new
				// range as each limit changes.
				conditionView.ConditionValueSlider.Minimum = conditionsController.ActiveMinCondition.GetPropertyValue(conditionView.ConditionDataProperty);
				conditionView.ConditionValueSlider.Maximum = conditionsController.ActiveMaxCondition.GetPropertyValue(conditionView.ConditionDataProperty);
			}
		}

		private void RemoveCondition(ConditionView conditionView)
		{
			conditionView.RemoveFromDictionary(elementList, textBoxList);
			conditionView.Dispose();
			ConditionsPanel.Children.Remove(conditionView);
		}
		#endregion

		#region private EVENTS
		/// <summary>
		/// Occurs when [condition removed].
		/// </summary>
		public event EventHandler<ConditionChangedEventArgs> ConditionRemoved;

		private void OnConditionRemoved(ConditionChangedEventArgs e)
		{
			var handle = ConditionRemoved;

			if (handle != null)
			{
				handle(this, e);
			}
		}

		/// <summary>
		/// Occurs when [condition changed].
		/// </summary>
		public event EventHandler<ConditionChangedEventArgs> ConditionChanged;

		private void OnConditionChanged(ConditionChangedEventArgs e)
		{
			var handle = ConditionChanged;

			if (handle != null)
			{
				handle(this, e);
			}
		}

		/// <summary>
		/// Occurs when [add condition requested].
		/// </summary>
		public event EventHandler<AddConditionRequestedEventArgs> AddConditionRequested;

		private void OnAddConditionRequested(AddConditionRequestedEventArgs e)
		{
			var handle = AddConditionRequested;

			if (handle != null)
			{
				handle(this, e);
			}
		}

		/// <summary>
		/// Occurs when the recommended conditions are asked for.
		/// </summary>
		public event EventHandler ConditionRecommendedPressed;

		#endregion

		#region EventHandler
		private void ConditionView_ClearConditionValue(object sender, ConditionChangedEventArgs e)
		{
			var conditionView = ((ConditionView)sender);

			currentManeuveringPointElementID = 0;

			// reset data
			conditionView.ConditionValueSlider.Value = conditionView.ConditionValueSlider.Minimum;
			// A cleared condition takes the slider's minimum as its normalized value. The event
			// args carry the same number.
			e.AmbientCondition.NormalizedValue = conditionView.ConditionValueSlider.Minimum;

			e.NormalizedConditionValue = e.AmbientCondition.NormalizedValue;

			OnConditionChanged(e);
		}

		private void ConditionView_HoverItem(object sender, ConditionHighlightingEventArgs e)
		{
			if (e.IsActive)
			{
				// ElementID must be an Id key registered by AddCondition, or the indexer
				// throws KeyNotFoundException. A hovered entry is shown at size 10 and bold.
				textBoxList[e.ElementID].Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF004E69"));
				textBoxList[e.ElementID].FontSize = 10;
				textBoxList[e.ElementID].FontWeight = FontWeights.Bold;
			}
			else
			{
				// Leaving an entry restores the default look: black, size 9, regular weight.
				textBoxList[e.ElementID].Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF000000"));
				textBoxList[e.ElementID].FontSize = 9.0;
				textBoxList[e.ElementID].FontWeight = FontWeights.Regular;

			}

		}

		private void ConditionView_ValueChanged(object sender, ConditionChangedEventArgs e)
		{
			OnConditionChanged(e);
		}

		private void ConditionView_AddConditionRequested(object sender, AddConditionRequestedEventArgs e)
		{
			OnAddConditionRequested(e);
		}
		#endregion
	}
}
