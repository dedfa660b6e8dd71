/*
 * Carries the selected load as a double with an event, set once through the constructor.
 */
using System;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
    public class SelectedLoadChangedEventArgs : EventArgs
    {
        public double Load { get; private set; }

        public SelectedLoadChangedEventArgs(double load)
        {
            Load = load;
        }
    }
}
