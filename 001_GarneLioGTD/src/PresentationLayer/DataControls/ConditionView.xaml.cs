/*
 * A WPF user control that shows and edits one ambient condition: a name box and five value boxes.
 * Setting AmbientCondition, or building the view with the unit constructor, calls
 * ApplyEngineConditionData, which writes the condition's name and its five values, formatted for
 * the current culture, into the boxes. User edits go back out only as events. A name edit writes
 * into the held condition and raises ConditionChanged. A confirmed value box raises
 * ConditionChanged with a clone of the condition that carries the boxes' values. The close button
 * raises RemoveRequested, and focus changes on the boxes raise ConditionHighlightingChanged,
 * stamped with the condition's id.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.ShipDataAccess.Enums;
using GarneLio.GTD.PresentationLayer.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for ConditionView.xaml
    /// </summary>
    public partial class ConditionView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Reads and writes the box's raw text, with no parsing; the same holds for the four
        /// properties below.
        /// </summary>
        public string AirTempBeforeCompressor
        {
            get
            {
                return AirTempBeforeCompressorBox.TextBoxText;
            }
            set
            {
                AirTempBeforeCompressorBox.TextBoxText = value;
            }
        }

        public string AirTempEngineRoom
        {
            get
            {
                return AirTempEngineRoomBox.TextBoxText;
            }
            set
            {
                AirTempEngineRoomBox.TextBoxText = value;
            }
        }

        public string WaterTempBeforeSac
        {
            get
            {
                return WaterTempBeforeSacBox.TextBoxText;
            }
            set
            {
                WaterTempBeforeSacBox.TextBoxText = value;
            }
        }

        public string ExhaustGasBackPressure
        {
            get
            {
                return ExhaustGasBackPressureBox.TextBoxText;
            }
            set
            {
                ExhaustGasBackPressureBox.TextBoxText = value;
            }
        }

        public string AirRelativeHumditiy
        {
            get
            {
                return AirRelativeHumditiyBox.TextBoxText;
            }
            set
            {
                AirRelativeHumditiyBox.TextBoxText = value;
            }
        }

        /// <summary>
        /// Set from the constructor's enableAll argument, or from a full ambient permission in the
        /// unit constructor.
        /// </summary>
        public bool EnableManipulation { get; set; }

        public bool EnableLimitedManipulation { get; set; }

        public bool Pinned { get; set; }

        /// <summary>
        /// A percent format with no decimals, an empty percent symbol, a "." decimal separator and
        /// digits grouped in threes.
        /// </summary>
        private NumberFormatInfo m_nfi;

        private string m_textInFirstBox = "";
        private string m_textInSecondBox = "";
        private string m_textInThirdBox = "";
        private string m_textInFifthBox = "";
        private string m_textInSeventhBox = "";

        private string m_conditionName;

        private AmbientCondition m_ambientCondition;
        /// <summary>
        /// Backing delegates for the three events below; their explicit add and remove accessors
        /// combine handlers into these fields.
        /// </summary>
        private EventHandler<ConditionChangedEventArgs> RemoveRequestedEvent;
        private EventHandler<ConditionChangedEventArgs> ConditionChangedEvent;
        private EventHandler<ConditionHighlightingEventArgs> ConditionHighlightedEvent;

        public ConditionView(AmbientCondition ambientCondition, bool enableAll, bool enableLimited, bool pinned)
        {
            // Must run first, so that the named boxes exist before any later step touches them.
            InitializeComponent();

            m_nfi = new NumberFormatInfo();
            m_nfi.PercentDecimalDigits = 0;
            m_nfi.PercentDecimalSeparator = ".";
            m_nfi.PercentGroupSeparator = "ʼ";
            m_nfi.PercentGroupSizes = new int[] { 3 };
            m_nfi.PercentSymbol = "";
            m_nfi.PercentPositivePattern = 0;
            m_nfi.PercentNegativePattern = 0;

            // The condition is only stored here; nothing is shown until ApplyEngineConditionData
            // runs.
            m_ambientCondition = ambientCondition;

            EnableManipulation = enableAll;
            EnableLimitedManipulation = enableLimited;

            Pinned = pinned;
        }

        /// <summary>
        /// A view whose manipulation follows the user's permission, with the unit pressures are
        /// shown in.
        /// </summary>
        public ConditionView(AmbientCondition ambientCondition, string unit, int? permission, bool pinned)
            : this(ambientCondition, permission == (int)PermissionType.AmbientFull, permission == (int)PermissionType.AmbientLimited, pinned)
        {
            // Only this constructor sets PressureUnit; views built any other way keep it null.
            PressureUnit = unit;
            // Runs after the chained constructor's InitializeComponent, so the boxes exist; a null
            // condition leaves them as they are.
            ApplyEngineConditionData();
        }

        /// <summary>
        /// The condition shown. Setting it shows its values.
        /// </summary>
        public AmbientCondition AmbientCondition
        {
            get { return m_ambientCondition; }
            set
            {
                // The condition is stored before the refresh, because ApplyEngineConditionData
                // reads the field.
                m_ambientCondition = value;
                ApplyEngineConditionData();
            }
        }

        public string PressureUnit { get; private set; }

        /// <summary>
        /// True for the first view of its configurator.
        /// </summary>
        public bool IsFirstItem { get; set; }

        /// <summary>
        /// Name of the condition's property that the slider shows, after its ConditionTypeID.
        /// </summary>
        public string ConditionDataProperty
        {
            get
            {
                // Both a null condition and an unlisted type fall to the default, so either gives
                // "AirRelativeHumidity"; AirTemperatureInEngineRoom gives "EngineRoomAmbientTemp".
                switch (m_ambientCondition?.ConditionTypeID)
                {
                    case ConditionTypes.AirTemperatureBeforeCompressor: return nameof(AmbientCondition.AirTemperatureBeforeBlower);
                    case ConditionTypes.AirTemperatureInEngineRoom: return nameof(AmbientCondition.EngineRoomAmbientTemp);
                    case ConditionTypes.ExhaustGasPressure: return nameof(AmbientCondition.ExhaustGasBackPressure);
                    case ConditionTypes.WaterTemperatureBeforeSac: return nameof(AmbientCondition.WaterTempBeforeSac);
                    default: return nameof(AmbientCondition.AirRelativeHumidity);
                }
            }
        }

        /// <summary>
        /// Shows the name and the five values of the condition.
        /// </summary>
        public void ApplyEngineConditionData()
        {
            // With no condition the boxes keep whatever text they held before.
            if (m_ambientCondition == null)
                return;

            // The name is stored before the box text is set, so the focus handler sees the stored
            // name and the box text as equal.
            m_conditionName = m_ambientCondition.Name;
            ConditionNameBox.Text = m_ambientCondition.Name;
            // Formatting follows the current culture, so 25.5 shows as "25,5" under a culture
            // whose decimal separator is a comma.
            AirTempBeforeCompressor = m_ambientCondition.AirTemperatureBeforeBlower.ToString(CultureInfo.CurrentCulture);
            AirTempEngineRoom = m_ambientCondition.EngineRoomAmbientTemp.ToString(CultureInfo.CurrentCulture);
            WaterTempBeforeSac = m_ambientCondition.WaterTempBeforeSac.ToString(CultureInfo.CurrentCulture);
            ExhaustGasBackPressure = m_ambientCondition.ExhaustGasBackPressure.ToString(CultureInfo.CurrentCulture);
            AirRelativeHumditiy = m_ambientCondition.AirRelativeHumidity.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Removes this view's condition from the configurator's lists, which are keyed by condition id.
        /// </summary>
        public void RemoveFromDictionary(System.Collections.Generic.Dictionary<int, AmbientCondition> elementList, System.Collections.Generic.Dictionary<int, TextBlock> textBoxList)
        {
            // Needs a condition to be set; an id missing from either dictionary is simply not
            // removed.
            elementList.Remove(m_ambientCondition.Id);
            textBoxList.Remove(m_ambientCondition.Id);
        }

        /// <summary>
        /// Leaves the condition null until AmbientCondition is set.
        /// </summary>
        public ConditionView()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
        }

        public AmbientCondition GetAmbientCondition()
        {
            // Returns the held instance itself, the same one the AmbientCondition property gives.
            return m_ambientCondition;
        }

        public event EventHandler<ConditionChangedEventArgs> RemoveRequested
        {
            add { RemoveRequestedEvent += value; }
            remove { RemoveRequestedEvent -= value; }
        }

        private void InvokeRemoveRequested(ConditionChangedEventArgs args)
        {
            // With no subscribers nothing happens; this holds for each Invoke helper here.
            RemoveRequestedEvent?.Invoke(this, args);
        }

        public event EventHandler<ConditionChangedEventArgs> ConditionChanged
        {
            add { ConditionChangedEvent += value; }
            remove { ConditionChangedEvent -= value; }
        }

        private void InvokeConditionChanged(ConditionChangedEventArgs args)
        {
            ConditionChangedEvent?.Invoke(this, args);
        }

        public event EventHandler<ConditionHighlightingEventArgs> ConditionHighlightingChanged
        {
            add { ConditionHighlightedEvent += value; }
            remove { ConditionHighlightedEvent -= value; }
        }

        private void InvokeConditionHighlightingChanged(ConditionHighlightingEventArgs args)
        {
            // Stamps the sending condition's id, or 0 when there is none, before handlers run, so
            // callers never set ElementID themselves.
            args.ElementID = m_ambientCondition?.Id ?? 0;
            ConditionHighlightedEvent?.Invoke(this, args);
        }

        private void ConditionNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string newName = ConditionNameBox.Text;
            // Keeps the stored name in step with the box on every keystroke.
            m_conditionName = ConditionNameBox.Text;

            // Writes into the held condition itself, not a copy, and then reports the change.
            m_ambientCondition.Name = ConditionNameBox.Text;
            InvokeConditionChanged(new ConditionChangedEventArgs(newName, EAmbientCondition.ConditionName, ConditionNameBox.Text, false));
        }

        private void ConditionNameBox_GotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Runs only when the stored name differs from the box text.
            if (m_conditionName != ConditionNameBox.Text)
            {
                string newName = ConditionNameBox.Text;

                // An empty stored name just gets the suffix; otherwise any earlier "(modified)" is
                // removed before it is added again, so "Tropic(modified)" stays "Tropic(modified)"
                // rather than doubling.
                if (string.IsNullOrEmpty(m_conditionName))
                {
                    newName += "(modified)";
                }
                else
                {
                    newName = newName.Replace("(modified)", "");
                    newName += "(modified)";
                }

                // The suffixed name is used only in the event's first argument; the held condition
                // and the stored name take the plain box text.
                m_conditionName = ConditionNameBox.Text;
                m_ambientCondition.Name = ConditionNameBox.Text;
                InvokeConditionChanged(new ConditionChangedEventArgs(newName, EAmbientCondition.ConditionName, ConditionNameBox.Text, false));
            }
        }

        private void CloseButtonMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The view does not remove itself; subscribers act on this request, which carries the
            // name and ConditionCount with an empty value.
            InvokeRemoveRequested(new ConditionChangedEventArgs(m_ambientCondition.Name, EAmbientCondition.ConditionCount, "", false));
        }

        /// <summary>
        /// A confirmed value box hands on a copy of the condition that holds the five shown values.
        /// </summary>
        private void ValueBoxTextConfirmed(object sender, TextConfirmedChangedEventArgs e)
        {
            // Works on a clone, so the held condition keeps its old values and only the event
            // carries the new ones.
            var changed = (AmbientCondition)m_ambientCondition.Clone();
            // A box whose Value is null keeps the clone's value. For example, if only this box has
            // 25, the copy has 25 here and the other four values come from the original.
            changed.AirTemperatureBeforeBlower = AirTempBeforeCompressorBox.Value ?? changed.AirTemperatureBeforeBlower;
            changed.EngineRoomAmbientTemp = AirTempEngineRoomBox.Value ?? changed.EngineRoomAmbientTemp;
            changed.WaterTempBeforeSac = WaterTempBeforeSacBox.Value ?? changed.WaterTempBeforeSac;
            changed.ExhaustGasBackPressure = ExhaustGasBackPressureBox.Value ?? changed.ExhaustGasBackPressure;
            changed.AirRelativeHumidity = AirRelativeHumditiyBox.Value ?? changed.AirRelativeHumidity;
            InvokeConditionChanged(new ConditionChangedEventArgs(changed));
        }

        /// <summary>
        /// Clicking a value box asks WPF to focus the view itself; the six handlers below do the
        /// same.
        /// </summary>
        private void FirstBoxGotLeftButtonDown(object sender, MouseEventArgs e)
        {
            Focus();
        }

        private void SecondBoxGotLeftButtonDown(object sender, MouseEventArgs e)
        {
            Focus();
        }

        private void ThirdBoxGotLeftButtonDown(object sender, MouseEventArgs e)
        {
            Focus();
        }

        private void FourthBoxGotLeftButtonDown(object sender, MouseEventArgs e)
        {
            Focus();
        }

        private void FifthBoxGotLeftButtonDown(object sender, MouseEventArgs e)
        {
            Focus();
        }

        private void SixthBoxGotLeftButtonDown(object sender, MouseEventArgs e)
        {
            Focus();
        }

        private void SeventhBoxGotLeftButtonDown(object sender, MouseEventArgs e)
        {
            Focus();
        }

        private void FirstBoxGotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Sends property number 8 with both flags false, so the args' IsActive is false; the
            // six handlers below differ only in their number.
            InvokeConditionHighlightingChanged(new ConditionHighlightingEventArgs(8, false, false, m_conditionName));
        }

        private void SecondBoxGotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            InvokeConditionHighlightingChanged(new ConditionHighlightingEventArgs(11, false, false, m_conditionName));
        }

        private void ThirdBoxGotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            InvokeConditionHighlightingChanged(new ConditionHighlightingEventArgs(12, false, false, m_conditionName));
        }

        private void FourthBoxGotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            InvokeConditionHighlightingChanged(new ConditionHighlightingEventArgs(15, false, false, m_conditionName));
        }

        private void FifthBoxGotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            InvokeConditionHighlightingChanged(new ConditionHighlightingEventArgs(9, false, false, m_conditionName));
        }

        private void SixthBoxGotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            InvokeConditionHighlightingChanged(new ConditionHighlightingEventArgs(16, false, false, m_conditionName));
        }

        private void SeventhBoxGotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            InvokeConditionHighlightingChanged(new ConditionHighlightingEventArgs(14, false, false, m_conditionName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name; with no subscribers it does nothing.
        /// </summary>
        private void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
