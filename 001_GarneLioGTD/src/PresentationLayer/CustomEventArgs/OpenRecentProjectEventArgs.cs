using System;

namespace GarneLio.GTD.PresentationLayer.CustomEventArgs
{
    /// <summary>
    /// A project of the recent list to be opened; Id is its one-based position in the list.
    /// </summary>
    public class OpenRecentProjectEventArgs : EventArgs
    {
        public OpenRecentProjectEventArgs(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }
    }
}
