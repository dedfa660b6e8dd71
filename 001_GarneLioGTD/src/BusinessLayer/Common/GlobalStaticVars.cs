namespace GarneLio.GTD.BusinessLayer.Common
{
    using GarneLio.GTD.Infra.Logger;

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
        /// Writes a log entry through the logger handler.
        /// </summary>
        public static void Log(LogLevelEnum level, string message)
        {
            LoggerHandler.SaveVirtualLog(level + ": " + message);
        }
    }
}
