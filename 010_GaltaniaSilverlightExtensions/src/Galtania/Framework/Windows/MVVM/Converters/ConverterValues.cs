/*
 * Shared rules of the mapping converters. Values from XAML arrive as text while bound values are
 * typed (an int 3 against the text "3", an enum against its name), so two values count as equal
 * when they are equal or read the same in invariant text, ignoring case.
 */
using System;
using System.Globalization;

namespace Galtania.Framework.Windows.MVVM.Converters
{
    internal static class ConverterValues
    {
        public static bool AreEqual(object first, object second)
        {
            return Equals(first, second)
                || (first != null && second != null
                    && string.Equals(Convert.ToString(first, CultureInfo.InvariantCulture), Convert.ToString(second, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase));
        }
    }
}
