namespace GarneLio.GTD.BusinessLayer.Common
{
    using System.Diagnostics;

    /// <summary>
    /// Level of a log entry.
    /// </summary>
    public enum LogLevelEnum
    {
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// Shared helpers of the calculation.
    /// </summary>
    public static class GlobalStaticVars
    {
        /// <summary>
        /// Writes a log entry to the trace listeners.
        /// </summary>
        public static void Log(LogLevelEnum level, string message)
        {
            Trace.WriteLine(level + ": " + message);
        }
    }
}
