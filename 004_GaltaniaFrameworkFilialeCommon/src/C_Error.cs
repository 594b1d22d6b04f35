namespace Galtania.Framework.Filiale.Common
{
    /// <summary>
    /// Fehlercode einer <see cref="C_ErrorException"/>; der Zahlenwert wird mit ausgegeben und serialisiert.
    /// </summary>
    public enum C_Error : int
    {
    }
}
