/*
 * Carries one number, read-only to callers, from a control's change event to its subscribers.
 */
using System;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public class NumericValueChangedEventArgs : EventArgs
    {
        public double NumericValue { get; private set; }

        public NumericValueChangedEventArgs(double numericValue)
            => NumericValue = numericValue;
    }
}
