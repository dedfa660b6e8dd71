using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.BusinessLayer.Managers;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Services;
using GarneLio.GTD.Common.Utility;
using GarneLio.GTD.ShipDataAccess.Enums;
using GarneLio.GTD.PresentationLayer.Interfaces;
using GarneLio.GTD.PresentationLayer.Controls;
using GarneLio.GTD.ShipDataAccess.DataControls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Interaction logic for ConditionView.xaml
    /// </summary>
    public partial class ConditionView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns and sets the raw text of the box with no parsing, so setting it replaces
        /// whatever the user typed. The four properties below work the same way.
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
        /// Only stored here from the constructor arguments; nothing in this file reads them.
        /// </summary>
        public bool EnableManipulation { get; set; }

        public bool EnableLimitedManipulation { get; set; }

        public bool Pinned { get; set; }

        private NumberFormatInfo m_nfi;

        private string m_textInFirstBox = "";
        private string m_textInSecondBox = "";
        private string m_textInThirdBox = "";
        private string m_textInFifthBox = "";
        private string m_textInSeventhBox = "";

        private string m_conditionName;

        private readonly AmbientCondition m_ambientCondition;
        /// <summary>
        /// These back the explicit add/remove accessors below. The Invoke methods raise them and do
        /// nothing when no one has subscribed.
        /// </summary>
        private EventHandler<ConditionChangedEventArgs> RemoveRequestedEvent;
        private EventHandler<ConditionChangedEventArgs> ConditionChangedEvent;
        private EventHandler<ConditionHighlightingEventArgs> ConditionHighlightedEvent;

        /// <summary>
        /// Keeps the passed condition itself, not a copy of its name, so name edits in this view
        /// are written straight into that object.
        /// </summary>
        public ConditionView(AmbientCondition ambientCondition, bool enableAll, bool enableLimited, bool pinned)
        {
            InitializeComponent();

            m_nfi = new NumberFormatInfo();
            m_nfi.PercentDecimalDigits = 0;
            m_nfi.PercentDecimalSeparator = ".";
            m_nfi.PercentGroupSeparator = "ʼ";
            m_nfi.PercentGroupSizes = new int[] { 3 };
            m_nfi.PercentSymbol = "";
            m_nfi.PercentPositivePattern = 0;
            m_nfi.PercentNegativePattern = 0;

            m_ambientCondition = ambientCondition;

            EnableManipulation = enableAll;
            EnableLimitedManipulation = enableLimited;

            Pinned = pinned;
        }

        /// <summary>
        /// Only loads the XAML. The condition stays null, so editing the name in a view built this
        /// way throws when the name is written back.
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
            return m_ambientCondition;
        }

        public event EventHandler<ConditionChangedEventArgs> RemoveRequested
        {
            add { RemoveRequestedEvent += value; }
            remove { RemoveRequestedEvent -= value; }
        }

        private void InvokeRemoveRequested(ConditionChangedEventArgs args)
        {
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
            ConditionHighlightedEvent?.Invoke(this, args);
        }

        /// <summary>
        /// Runs on every keystroke and raises ConditionChanged with the plain text. It also updates
        /// the stored name, so the focus handler below sees a difference only when the box text
        /// changed without this handler running.
        /// </summary>
        private void ConditionNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string newName = ConditionNameBox.Text;
            m_conditionName = ConditionNameBox.Text;

            m_ambientCondition.ConditionName = ConditionNameBox.Text;
            InvokeConditionChanged(new ConditionChangedEventArgs(newName, EAmbientCondition.ConditionName, ConditionNameBox.Text, false));
        }

        /// <summary>
        /// Wired to both gaining and losing focus. The first event argument carries a "(modified)"
        /// marker and the third carries the plain text.
        /// </summary>
        private void ConditionNameBox_GotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (m_conditionName != ConditionNameBox.Text)
            {
                string newName = ConditionNameBox.Text;

                // With no stored name, the box text "ISO" is sent as "ISO(modified)".
                if (string.IsNullOrEmpty(m_conditionName))
                {
                    newName += "(modified)";
                }
                else
                {
                    // Any earlier marker is removed first so it appears only once, at the end:
                    // "A(modified)B" becomes "AB(modified)".
                    newName = newName.Replace("(modified)", "");
                    newName += "(modified)";
                }

                m_conditionName = ConditionNameBox.Text;
                m_ambientCondition.ConditionName = ConditionNameBox.Text;
                InvokeConditionChanged(new ConditionChangedEventArgs(newName, EAmbientCondition.ConditionName, ConditionNameBox.Text, false));
            }
        }

        /// <summary>
        /// Sends the current name with ConditionCount as the kind and an empty value. Which
        /// condition to drop is left to the subscribers.
        /// </summary>
        private void CloseButtonMouseDown(object sender, MouseButtonEventArgs e)
        {
            InvokeRemoveRequested(new ConditionChangedEventArgs(m_ambientCondition.ConditionName, EAmbientCondition.ConditionCount, "", false));
        }

        /// <summary>
        /// Each of the seven value boxes moves keyboard focus to this control itself when clicked.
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

        /// <summary>
        /// Wired to both gaining and losing focus, and Highlighted and KeyboardFocused are always
        /// false. Each box sends its own fixed property number, so receivers tell the boxes apart
        /// only by that number and the condition name. The name is null until the name box has
        /// changed.
        /// </summary>
        private void FirstBoxGotLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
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

        private void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
