using System;
using System.Diagnostics;

namespace GarneLio.GTD.Infra.Logger
{
  /// <summary>
  /// Writes log entries to the trace listeners.
  /// </summary>
  public static class LoggerHandler
  {
    /// <summary>
    /// Writes a log entry with its time.
    /// </summary>
    /// <param name="message">The message.</param>
    public static void SaveVirtualLog(string message)
    {
      Trace.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}");
    }
  }
}
