/*
 * Checks that a file writer added to the default logger writes only entries at or above its
 * minimum level, one line each starting with a timestamp and showing the level in brackets. Logged
 * exceptions must carry their inner exceptions and a stack trace, unless
 * ILoggedException.WriteStackTrace is false. Each test instance gets its own temporary file name,
 * and Dispose deletes the file.
 */
using System;
using System.IO;
using Galtania.Framework.Filiale.Common;
using Galtania.Framework.Logging;
using Galtania.Framework.Logging.LogWriters;
using Xunit;

namespace MiniWebShop.Tests
{
    public class LoggingTests : IDisposable
    {
        private readonly string _FileName = Path.Combine(Path.GetTempPath(), "MiniWebShopTests", Guid.NewGuid() + ".log");
        private readonly Logger _Logger = Logger.CreateDefaultLogger();

        public LoggingTests()
        {
            _Logger.AddLogWriter(new FileLogWriter { FileName = _FileName, MinLogLevel = ErrorLevel.Warning });
        }

        public void Dispose() => File.Delete(_FileName);

        private class QuietException : Exception, ILoggedException
        {
            public QuietException() : base("leise") { }
            public bool WriteStackTrace => false;
        }

        /// <summary>
        /// Throwing and catching gives the exception a stack trace that names this method, which
        /// the trace test looks for.
        /// </summary>
        private static Exception Thrown(Exception exception)
        {
            try { throw exception; }
            catch (Exception ex) { return ex; }
        }

        [Fact]
        public void WritesEntriesFromMinLevelToFile()
        {
            _Logger.LogInfo("Info");
            _Logger.LogWarning("Warnung");
            _Logger.LogError("Bestellung fehlgeschlagen", "WSCompl_OrderWarenkorb");
            _Logger.LogAlways("gestartet");

            var lines = File.ReadAllLines(_FileName);
            // The Info entry is below Warning and is not written; Always is written although it is
            // given last.
            Assert.Equal(3, lines.Length);
            Assert.EndsWith("[Warning] Warnung", lines[0]);
            Assert.EndsWith("[Error] WSCompl_OrderWarenkorb: Bestellung fehlgeschlagen", lines[1]);
            Assert.EndsWith("[Always] gestartet", lines[2]);
            // The first 23 characters of a line must parse as a date and time.
            Assert.True(DateTime.TryParse(lines[0].Substring(0, 23), out _));
        }

        [Fact]
        public void ExceptionsHonourWriteStackTrace()
        {
            _Logger.LogException(Thrown(new C_ErrorException((C_Error)3, new IOException("Platte voll"))), "Drucken");
            var withTrace = File.ReadAllText(_FileName);
            // The file is deleted between the two calls, so the second read holds only the quiet
            // exception and the next write creates the file again.
            File.Delete(_FileName);
            _Logger.LogException(Thrown(new QuietException()));
            var withoutTrace = File.ReadAllText(_FileName);

            Assert.Contains("[Error] Drucken: Galtania.Framework.Filiale.Common.C_ErrorException: C_Error 3(3)", withTrace);
            Assert.Contains("---> System.IO.IOException: Platte voll", withTrace);
            Assert.Contains(nameof(Thrown), withTrace);
            Assert.DoesNotContain(nameof(Thrown), withoutTrace);
            Assert.Contains("QuietException: leise", withoutTrace);
        }
    }
}
