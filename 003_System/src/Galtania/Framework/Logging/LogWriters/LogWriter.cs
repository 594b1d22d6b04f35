using System;

namespace Galtania.Framework.Logging.LogWriters
{
    /// <summary>
    /// Ziel von Logeinträgen; der <see cref="Logger"/> übergibt nur Einträge ab <see cref="MinLogLevel"/>.
    /// </summary>
    public abstract class LogWriter
    {
        public ErrorLevel MinLogLevel { get; set; }

        public abstract void Write(DateTime time, ErrorLevel level, string text);
    }
}
