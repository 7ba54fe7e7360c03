using System;
using System.Reflection;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Kinds of log entries, most important first: a logger writes the entries at or below its LogLevel.
    /// </summary>
    public enum LogEntryType
    {
        Error,
        Standard,
        Info,
        Debug
    }

    /// <summary>
    /// Writes log entries and announces each one written.
    /// </summary>
    public interface ILogger
    {
        event Action<LogEventArgs> NewLogEvent;

        void AddLog(LogEntryType logEntryType, MethodBase method, Exception exception);

        void AddLog(LogEntryType logEntryType, string message);
    }
}
