namespace Galtania.Framework.Logging
{
    /// <summary>
    /// Schwere eines Logeintrags, aufsteigend. Ein FileLogWriter schreibt Einträge ab seinem MinLogLevel; Always wird immer geschrieben.
    /// </summary>
    public enum ErrorLevel
    {
        Info,
        Warning,
        Error,
        Always
    }
}
