/*
 * A user control around a NumericTextBox for entering a value meant to lie between MinCsrValue and
 * MaxCsrValue. A confirmed text change with a new value is copied into CsrValue and reported
 * through CsrChanged. When keyboard focus leaves to no element while the text is not a valid
 * double, the box's current value is pulled back into that range.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GarneLio.GTD.PresentationLayer.Controls;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public partial class CsrInputBox : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// These are plain auto-properties, so setting them raises no change notification, and
        /// nothing checks that MinCsrValue is at or below MaxCsrValue.
        /// </summary>
        public double MinCsrValue { get; set; }
        public double MaxCsrValue { get; set; }
 
        public double CsrValue { get; set; }
        
        public CsrInputBox()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
        }

        public event EventHandler CsrChanged;
        private void OnCsrChanged(EventArgs e)
        {
            CsrChanged?.Invoke(this, e);
        }
        
        private void CsrBoxTextChanged(object sender, TextConfirmedChangedEventArgs e)
        {
            // Confirming the same value again, for example 85 to 85, leaves CsrValue untouched and
            // raises no event.
            if (e.OldValue != e.NewValue)
            {
                CsrValue = e.NewValue;
                // The TextConfirmedChangedEventArgs is passed on unchanged, so a subscriber can
                // cast it back to read OldValue and NewValue.
                OnCsrChanged(e);
            }
        }

        private void CsrBoxLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == null)
            {
                NumericTextBox numericTextBox = (NumericTextBox)sender;
                if (Utils.IsValidDouble(numericTextBox.Text)==false)
                {
                    // The lower bound is checked first. With Min 70 and Max 100, a current value
                    // of 120 becomes 100 and 50 becomes 70.
                    if (numericTextBox.CurrentValue < MinCsrValue)
                        numericTextBox.CurrentValue = MinCsrValue; 
                    if (numericTextBox.CurrentValue > MaxCsrValue)   
                        numericTextBox.CurrentValue = MaxCsrValue; 
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
