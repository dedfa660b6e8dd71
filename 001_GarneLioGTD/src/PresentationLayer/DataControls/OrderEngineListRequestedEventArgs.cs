/*
 * Carries a sort request: the name of the property whose values order the list, and whether the
 * order runs from high to low.
 */
using System;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public class OrderEngineListRequestedEventArgs : EventArgs
    {
        public string PropertyName { get; private set; }

        public bool Descending { get; private set; }

        public OrderEngineListRequestedEventArgs(string propertyName, bool descending)
        {
            PropertyName = propertyName;
            Descending = descending;
        }
    }
}
