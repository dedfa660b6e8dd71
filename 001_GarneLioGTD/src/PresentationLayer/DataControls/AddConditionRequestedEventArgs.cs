using System;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Raised when the user asks for another condition.
    /// </summary>
    public class AddConditionRequestedEventArgs : EventArgs
    {
    }
}
