using System.Reflection;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// The version of this program.
    /// </summary>
    public static class Version
    {
        /// <summary>
        /// The version of the running program, the latest the input it reads is brought to.
        /// </summary>
        public static string GetLatestVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
