/*
 * Carries the engine specification of the checked tuning radio button to handlers of the tuning
 * panel's SelectionChanged event; the constructor is its only setter.
 */
using System;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public class TuningSelectionChangedEventArgs : EventArgs
    {
        public EngineSpecification Tuning { get; private set; }

        public TuningSelectionChangedEventArgs(EngineSpecification tuning)
        {
            Tuning = tuning;
        }
    }
}
