using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace TelneniaEventAPI
{
    /// <summary>
    /// The program's event log: each event is one tab-separated line appended to
    /// &lt;folder&gt;/&lt;name&gt;.log.
    /// </summary>
    public class EventCollection
    {
        private readonly object _lock = new object();

        private readonly string _logFilePath;

        public EventCollection(string folder, string name)
        {
            _logFilePath = Path.Combine(folder, name + ".log");
        }

        public void AddNewEvent(LevelEnum level, DateTime time, MethodBase source, SectionEnum section, EventTypeEnum eventType, string description, string extra, bool writeToDebug)
        {
            AddNewEvent(level, time, SourceName(source), section, eventType, description, extra, writeToDebug);
        }

        /// <summary>
        /// Line breaks inside the description and extra text are written as "\n" so that every
        /// event stays on one line. A log that cannot be written is left as it is: logging never
        /// stops the program.
        /// </summary>
        public void AddNewEvent(LevelEnum level, DateTime time, string source, SectionEnum section, EventTypeEnum eventType, string description, string extra, bool writeToDebug)
        {
            string line = string.Join("\t", time.ToString("yyyy-MM-dd HH:mm:ss.fff"), level, section, eventType, source, OneLine(description), OneLine(extra));

            if (writeToDebug)
                Debug.WriteLine(line);

            try
            {
                lock (_lock)
                {
                    File.AppendAllText(_logFilePath, line + Environment.NewLine);
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        /// <summary>
        /// Logs the exception as an error of the method, or as critical when critical is true.
        /// </summary>
        public void LogException(MethodBase source, Exception exception, bool critical = false)
        {
            AddNewEvent(critical ? LevelEnum.Critical : LevelEnum.Error, DateTime.Now, source, SectionEnum.Application, EventTypeEnum.Exception, exception.Message, exception.ToString(), false);
        }

        /// <summary>
        /// Logs the exception with the caller's own description of what failed.
        /// </summary>
        public void LogException(MethodBase source, Exception exception, string message)
        {
            AddNewEvent(LevelEnum.Error, DateTime.Now, source, SectionEnum.Application, EventTypeEnum.Exception, message, exception.ToString(), false);
        }

        private static string SourceName(MethodBase source)
        {
            if (source == null)
                return string.Empty;

            return source.DeclaringType != null ? source.DeclaringType.FullName + "." + source.Name : source.Name;
        }

        private static string OneLine(string text)
        {
            return (text ?? string.Empty).Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\t", " ");
        }
    }
}
