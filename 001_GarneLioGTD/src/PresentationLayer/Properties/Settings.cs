/*
 * Keeps the user settings between sessions through ApplicationSettingsBase: the main window's
 * position and size, and the projects that were open. Each property reads and writes the store
 * under its own name through nameof, so renaming a property changes its key, and a value saved
 * under the old name is no longer read. The shared instance is wrapped with Synchronized so that
 * threads can use it in turn.
 */
using System.Configuration;

namespace GarneLio.GTD.PresentationLayer.Properties
{
    /// <summary>
    /// The user settings of the program: the main window's placement and the projects open at
    /// the end of the last session.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a thread-safe wrapper, and Default always hands out this one
        /// wrapped instance.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public double WindowLocationX
        {
            get { return (double)this[nameof(WindowLocationX)]; }
            set { this[nameof(WindowLocationX)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public double WindowLocationY
        {
            get { return (double)this[nameof(WindowLocationY)]; }
            set { this[nameof(WindowLocationY)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1280")]
        public double WindowWidth
        {
            get { return (double)this[nameof(WindowWidth)]; }
            set { this[nameof(WindowWidth)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("800")]
        public double WindowHeight
        {
            get { return (double)this[nameof(WindowHeight)]; }
            set { this[nameof(WindowHeight)] = value; }
        }

        /// <summary>The open projects, four '|'-separated fields each (see MainWindow).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ListProject
        {
            // Empty by default, so a first session starts with no projects listed.
            get { return (string)this[nameof(ListProject)]; }
            set { this[nameof(ListProject)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LastProject
        {
            get { return (int)this[nameof(LastProject)]; }
            set { this[nameof(LastProject)] = value; }
        }
    }
}
