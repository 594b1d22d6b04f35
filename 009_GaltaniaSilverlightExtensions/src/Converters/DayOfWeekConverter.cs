using System;
using System.Windows.Data;
using System.Globalization;
using Galtania.Framework.Common.Date;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class DayOfWeekConverter : IValueConverter
    {
        /// <summary>
        /// Konvetiert ein .NET-DayOfWeek in ein Wochentag-Object
        /// </summary>
        /// <param name="dayOfWeek">zu konvertierender Wert</param>
        /// <returns>konvertiertes Ergebnis</returns>
        public static Wochentag Convert(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return Wochentag.Sonntag;
                case DayOfWeek.Monday:
                    return Wochentag.Montag;
                case DayOfWeek.Tuesday:
                    return Wochentag.Dienstag;
                case DayOfWeek.Wednesday:
                    return Wochentag.Mittwoch;
                case DayOfWeek.Thursday:
                    return Wochentag.Donnerstag;
                case DayOfWeek.Friday:
                    return Wochentag.Freitag;
                case DayOfWeek.Saturday:
                    return Wochentag.Samstag;
                default://should never be reached
                    throw new ArgumentException("Ungültiger Wert", "dayOfWeek");
            }
        }

        /// <summary>
        /// Konvetiert ein Wochentag-Object in ein .NET-DayOfWeek
        /// </summary>
        /// <param name="dayOfWeek">zu konvertierender Wert</param>
        /// <returns>konvertiertes Ergebnis</returns>
        public static DayOfWeek ConvertBack(Wochentag dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case Wochentag.Montag:
                    return DayOfWeek.Monday;
                case Wochentag.Dienstag:
                    return DayOfWeek.Tuesday;
                case Wochentag.Mittwoch:
                    return DayOfWeek.Wednesday;
                case Wochentag.Donnerstag:
                    return DayOfWeek.Thursday;
                case Wochentag.Freitag:
                    return DayOfWeek.Friday;
                case Wochentag.Samstag:
                    return DayOfWeek.Saturday;
                case Wochentag.Sonntag:
                    return DayOfWeek.Sunday;
                default://should never be reached
                    throw new ArgumentException("Ungültiger Wert", "dayOfWeek");
            }
        }

        /// <summary>
        /// Konvertiert ein .NET-DayOfWeek in ein Wochentag-Object
        /// </summary>
        /// <param name="value">Quellwert (DayOfWeek)</param>
        /// <param name="targetType">nicht verwenden</param>
        /// <param name="parameter">nicht verwenden</param>
        /// <param name="culture">nicht verwenden</param>
        /// <returns>Zielwert (Wochentag)</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DayOfWeek))
            {
                throw new ArgumentException("Ungültiger Typ", "value");
            }

            return Convert((DayOfWeek)value);
        }

        /// <summary>
        /// Konvertiert ein Wochentag-Object in ein .NET-DayOfWeek
        /// </summary>
        /// <param name="value">Quellwert (Wochentag)</param>
        /// <param name="targetType">nicht verwenden</param>
        /// <param name="parameter">nicht verwenden</param>
        /// <param name="culture">nicht verwenden</param>
        /// <returns>Zielwert (DayOfWeek)</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Wochentag))
            {
                throw new ArgumentException("Ungültiger Typ", "value");
            }

            return ConvertBack((Wochentag)value);
        }
    }
}
