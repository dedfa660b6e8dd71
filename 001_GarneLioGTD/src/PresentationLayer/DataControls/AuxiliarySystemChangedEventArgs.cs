using System;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Carries the auxiliary system that was chosen in a panel.
    /// </summary>
    public class AuxiliarySystemChangedEventArgs : EventArgs
    {
        public IAuxiliarySystem AuxiliarySystem { get; private set; }

        public AuxiliarySystemChangedEventArgs(IAuxiliarySystem auxiliarySystem)
        {
            AuxiliarySystem = auxiliarySystem;
        }
    }
}
