namespace Galtania.Framework.Filiale.Common
{
    /// <summary>
    /// Exception, die dem Logger sagt, ob ihr Stacktrace mitgeschrieben wird.
    /// </summary>
    public interface ILoggedException
    {
        bool WriteStackTrace { get; }
    }
}
