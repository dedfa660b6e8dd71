using System;

namespace GarneLio.GTD.PresentationLayer.CustomEventArgs
{
    /// <summary>
    /// A view that is about to close; setting IsCancelled keeps it open.
    /// </summary>
    public class CloseViewEventArgs : EventArgs
    {
        public CloseViewEventArgs(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; private set; }

        public bool IsCancelled { get; set; }
    }
}
