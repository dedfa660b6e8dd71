/*
 * Holds the program's texts as const strings nested by kind; other assemblies copy a const when
 * they compile, so changing a text needs their rebuild.
 */
namespace GarneLio.GTD.PresentationLayer.Views
{
    /// <summary>
    /// The program's texts.
    /// </summary>
    public static class GTDLanguage
    {
        public static class Resource
        {
            public static class Messages
            {
                public const string SelectionChange = "Changing the selection resets the configuration and the results. Continue?";
            }
        }
    }
}
