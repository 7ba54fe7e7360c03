/*
 * Writes log entries at or under a set level to a text file in the user's documents folder, and
 * raises NewLogEvent for each entry before writing it. The exception overload builds a
 * "Namespace.Type.Method: message" line and passes it to the string overload, which filters,
 * notifies and then appends. Errors inside either overload go to the console and are not thrown
 * on.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    public class SimpleLogger : ILogger
    {
        /// <summary>
        /// Set when the first entry is written and reused after that; it stays empty while
        /// GetLogPath fails, so each later entry tries again.
        /// </summary>
        private string _logPath;

        #region Implementation of ILogger

        public event Action<LogEventArgs> NewLogEvent;
        /// <summary>
        /// Both branches give the same text; nothing is logged when the method has no declaring
        /// type, and a null argument ends in the catch.
        /// </summary>
        public void AddLog(LogEntryType logEntryType, MethodBase method, Exception exception)
        {
            try
            {
                if(typeof(Exception) == exception.GetType())
                {
                    if (method.DeclaringType != null)
                    {
                        var lastException = exception;
                        var methodPath = method.DeclaringType.FullName + "." + method.Name;
                        if (lastException != null)
                            AddLog(logEntryType, methodPath + ": " + lastException.Message);
                    }
                }
                else
                {
                    if (method.DeclaringType != null)
                    {
                        var methodPath = method.DeclaringType.FullName + "." + method.Name;
                        AddLog(logEntryType, methodPath + ": " + exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void AddLog(LogEntryType logEntryType, string message)
        {
            try
            {
                // Compares the enum's underlying values, so an entry passes when its value is at
                // or below LogLevel.
                if (logEntryType <= LogLevel)
                {
                    LogEvent logEvent = new LogEvent();
                    logEvent.LogEntryType = logEntryType;
                    logEvent.LogMessage = message;

                    var logArgs = logEvent.ToLogEventArgs();
                    // Subscribers see the entry even when the file write below fails.
                    OnNewLogEvent(logArgs);

                    if (string.IsNullOrEmpty(_logPath))
                        _logPath = Path.Combine(GetLogPath(), "dorvolor_log.txt");

                    const string strFormatLog = "Timestamp: {0}, Log Type: {1},  Message: {2}";
                    // Opened in append mode for each entry and disposed at once, so the file is
                    // not held open between calls.
                    StreamWriter logStream = new StreamWriter(_logPath, true);
                    logStream.AutoFlush = true;
                    
                    using (logStream)
                    {
                        logStream.WriteLine(strFormatLog, DateTime.Now, logEntryType.ToString(), message);
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public string GetLogPath()
        {
            try
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DorvoLor";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                return path;
            }
            catch
            {
                // Thrown again after the box is shown; AddLog catches it, so subscribers still
                // receive the entry but nothing is saved.
                MessageBox.Show("Error accessing log path! No log data will be saved.", "Logging Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        #endregion

        #region new Members

        public LogEntryType LogLevel { get; set; }
        
        protected virtual void OnNewLogEvent(LogEventArgs e)
        {
            // The local copy stops a handler removed after the null check from being called as
            // null.
            var handler = NewLogEvent;
            if (handler != null)
            {
                handler(e);
            }
        } 

        #endregion
    }
}
