/*
 * Event data for one log entry: a timestamp fixed when the object is created, plus a settable
 * message and entry type.
 */
using System;

namespace DorvoLor.Lib
{
    public class LogEventArgs : EventArgs
    {
        private DateTime _time;
        private string _logMessage;
        private LogEntryType _logEntryType;

        /// <summary>
        /// Stores the current UTC time converted to local time, and Time has no setter, so the
        /// stamp records creation rather than when the event is raised.
        /// </summary>
        public LogEventArgs() { _setTimeUtc(DateTime.UtcNow.ToLocalTime()); }
        public DateTime Time { get { return _time; } }
        private void _setTimeUtc(DateTime dtUtc) { _time = dtUtc; }
        public string LogMessage
        {
            get { return _logMessage; }
            set { _logMessage = value; }
        }
        public LogEntryType LogEntryType
        {
            get { return _logEntryType; }
            set { _logEntryType = value; }
        }
    }
}
