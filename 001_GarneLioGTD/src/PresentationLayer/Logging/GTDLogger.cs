using GarneLio.GTD.Infra.Logger;

namespace GarneLio.GTD.CommunicationLayer.Logging
{
    /// <summary>
    /// Kind of operation a log entry concerns.
    /// </summary>
    public enum OperationType
    {
        Void
    }

    /// <summary>
    /// Layer a log entry comes from.
    /// </summary>
    public enum GTDSource
    {
        BusinessLayer
    }

    /// <summary>
    /// Writes log entries through the program's log.
    /// </summary>
    public sealed class GTDLogger
    {
        public static GTDLogger Instance { get; } = new GTDLogger();

        public void LogInformation(string sender, OperationType operationType, GTDSource source, string message, string details, decimal value, byte[] data, string[] arguments)
        {
            LoggerHandler.SaveVirtualLog(source + " " + sender + ": " + message);
        }
    }
}
