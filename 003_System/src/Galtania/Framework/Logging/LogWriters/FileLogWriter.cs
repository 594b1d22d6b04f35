/*
 * Appends one line per entry ("yyyy-MM-dd HH:mm:ss.fff [Level] text") to a file in the user's local
 * application data, by default <LocalAppData>\<program name>\<program name>.log.
 */
using System;
using System.IO;
using System.Reflection;

namespace Galtania.Framework.Logging.LogWriters
{
    public class FileLogWriter
    {
        private static readonly object _Lock = new object();

        public FileLogWriter()
        {
            var name = Assembly.GetEntryAssembly()?.GetName().Name ?? "Galtania";
            FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), name, name + ".log");
        }

        public string FileName { get; set; }

        /// <summary>
        /// Der <see cref="Logger"/> übergibt nur Einträge ab diesem Level.
        /// </summary>
        public ErrorLevel MinLogLevel { get; set; }

        public void Write(DateTime time, ErrorLevel level, string text)
        {
            var line = time.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + text + Environment.NewLine;
            lock (_Lock)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                    File.AppendAllText(FileName, line);
                }
                catch (IOException)
                {
                    // Ein nicht beschreibbares Logfile darf die Anwendung nicht beenden.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
