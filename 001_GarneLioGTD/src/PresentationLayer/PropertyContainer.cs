namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// State the views share over the session.
    /// </summary>
    public static class PropertyContainer
    {
        public static ViewStack ViewStack { get; } = new ViewStack();
    }

    /// <summary>
    /// The state of the stacked result views.
    /// </summary>
    public class ViewStack
    {
        /// <summary>
        /// The index of the result tab last asked for; a direct print reports it.
        /// </summary>
        public int SelectedResultTabIndex { get; set; }
    }
}
