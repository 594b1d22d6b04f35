/*
 * Result of a dialog. OK, Yes and YES are other names for Ok, so every positive answer compares equal.
 */
namespace Galtania.SLFramework.Windows
{
    /// <summary>
    /// Specifies the result with which a dialog was closed.
    /// </summary>
    public enum DialogResults
    {
        Unknown = 0,
        Ok,
        Cancel,
        Ignore,
        OK = Ok,
        Yes = Ok,
        YES = Ok
    }
}
