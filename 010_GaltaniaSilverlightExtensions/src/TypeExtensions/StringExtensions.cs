using System.Linq;

namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    /// <summary>
    /// Erweiterung von <see cref="string"/>
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Prüft, ob der Text Leerraum (Leerzeichen, Tabulator, Zeilenumbruch) enthält.
        /// </summary>
        public static bool ContainsWhitespaces(this string text)
        {
            return text != null && text.Any(char.IsWhiteSpace);
        }
    }
}
