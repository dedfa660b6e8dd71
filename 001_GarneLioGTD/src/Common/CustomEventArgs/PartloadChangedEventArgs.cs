using System;

namespace GarneLio.GTD.Common.CustomEventArgs
{
    /// <summary>
    /// Value is fixed by the constructor; handlers can read it but not change it.
    /// </summary>
    public class PartloadChangedEventArgs : EventArgs
    {
        public double Value { get; private set; }

        public PartloadChangedEventArgs(double value)
        {
            this.Value = value;
        }
    }
}
