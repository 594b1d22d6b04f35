/*
 * Hands each log entry to every added FileLogWriter. StaticInstance is the process-wide logger; Instance
 * returns it and creates a default one on first use when none was set. Exceptions are written with
 * their type, message and inner exceptions, and with the stack trace unless an ILoggedException
 * says otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Galtania.Framework.Filiale.Common;
using Galtania.Framework.Logging.LogWriters;

namespace Galtania.Framework.Logging
{
    public class Logger
    {
        private readonly List<FileLogWriter> _LogWriters = new List<FileLogWriter>();

        public static Logger StaticInstance { get; set; }

        public static Logger Instance
        {
            get { return StaticInstance ?? (StaticInstance = CreateDefaultLogger()); }
        }

        /// <summary>
        /// Erstellt einen Logger ohne FileLogWriter; die Ziele werden mit <see cref="AddLogWriter"/> hinzugefügt.
        /// </summary>
        public static Logger CreateDefaultLogger()
        {
            return new Logger();
        }

        public void AddLogWriter(FileLogWriter logWriter)
        {
            if (logWriter == null)
            {
                throw new ArgumentNullException(nameof(logWriter), "The parameter must not be null.");
            }

            lock (_LogWriters)
            {
                _LogWriters.Add(logWriter);
            }
        }

        public void LogAlways(string message)
        {
            Log(ErrorLevel.Always, message, null);
        }

        public void LogError(string message, string source = null)
        {
            Log(ErrorLevel.Error, message, source);
        }

        public void LogWarning(string message)
        {
            Log(ErrorLevel.Warning, message, null);
        }

        public void LogInfo(string message)
        {
            Log(ErrorLevel.Info, message, null);
        }

        public void LogException(Exception exception, string source = null)
        {
            var text = new StringBuilder();
            for (var current = exception; current != null; current = current.InnerException)
            {
                if (current != exception)
                {
                    text.AppendLine().Append("---> ");
                }
                text.Append(current.GetType().FullName).Append(": ").Append(current.Message);
            }

            var loggedException = exception as ILoggedException;
            if (exception?.StackTrace != null && (loggedException == null || loggedException.WriteStackTrace))
            {
                text.AppendLine().Append(exception.StackTrace);
            }

            Log(ErrorLevel.Error, text.ToString(), source);
        }

        private void Log(ErrorLevel level, string message, string source)
        {
            var text = string.IsNullOrEmpty(source) ? message : source + ": " + message;
            var time = DateTime.Now;
            FileLogWriter[] logWriters;
            lock (_LogWriters)
            {
                logWriters = _LogWriters.ToArray();
            }

            foreach (var logWriter in logWriters)
            {
                if (level >= logWriter.MinLogLevel)
                {
                    logWriter.Write(time, level, text);
                }
            }
        }
    }
}
