namespace GarneLio.GTD.BusinessLayer.Services
{
    /// <summary>
    /// Stand-in for the link to an outside application that creates action points in a project
    /// file; no such application works with this program, so ApplicationManager holds none.
    /// </summary>
    public class ActionPointCommunicator
    {
        public bool NeedsNotification { get; set; }

        public bool HasCreatedFile { get; set; }

        public bool IsInitialized { get; set; }

        public bool IsIgnored { get; set; }
    }
}
