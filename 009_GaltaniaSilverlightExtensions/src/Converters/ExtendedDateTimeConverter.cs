/*
 * Formats dates as display text from custom patterns that add week, quarter and half-year tokens
 * to standard .NET date formatting. The static helpers pick a default pattern for a date part or
 * interval and route it through the shared Instance as the binding parameter, so it wins over the
 * Format property. The instance Convert swaps the extra tokens for numbers computed from the date
 * and then leaves the rest to DateTime.ToString with the given culture.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Galtania.Framework.Common.Date;
using Galtania.Framework.Filiale.Common;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class ExtendedDateTimeConverter : IValueConverter
    {
        public static readonly ExtendedDateTimeConverter Instance = new ExtendedDateTimeConverter();

        public string Format { get; set; }

        public ExtendedDateTimeConverter()
        {
        }

        /// <summary>
        /// Presets Format with the default pattern for the part; a part without a pattern leaves
        /// Format null.
        /// </summary>
        public ExtendedDateTimeConverter(DatePart datePart)
        {
            Format = GetDefaultFormat(datePart);
        }

        /// <summary>
        /// DateTime im Default-Format des übergebenen Typs konvertieren
        /// </summary>
        /// <param name="dateTime">zu konvertierende DateTime</param>
        /// <param name="datePart">Art des Datums</param>
        /// <returns>zu einem String konvertierte DateTime</returns>
        public static string Convert(DateTime dateTime, DatePart datePart)
        {
            return (string)Instance.Convert(dateTime, typeof(string), GetDefaultFormat(datePart), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// DateTime im angegeben Format  konvertieren
        /// </summary>
        /// <param name="dateTime">zu konvertierende DateTime</param>
        /// <param name="format">Format in der die DateTime konvennertiert werden soll</param>
        /// <returns>zu einem String konvertierte DateTime</returns>
        public static string Convert(DateTime dateTime, string format)
        {
            return (string)Instance.Convert(dateTime, typeof(string), format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Default-Format des übergebenen Typs liefert
        /// </summary>
        public static string GetDefaultFormat(DateInterval interval)
        {
            // Half year is the only interval with its own pattern; every other interval falls back
            // to the pattern for its Part.
            return interval == DateInterval.HALFYEAR 
                ? "HY. \\H\\j yy" 
                : GetDefaultFormat(interval.Part);
        }

        /// <summary>
        /// Default-Format des übergebenen Typs liefert
        /// </summary>
        public static string GetDefaultFormat(DatePart part)
        {
            switch (part)
            {
                case DatePart.Stunde:
                    // Backslashes escape single letters so they print as literal text; only HH is
                    // a real date specifier in this pattern.
                    return "HH \\U\\h\\r";

                case DatePart.Tag:
                    return "ddd, d.M.yy";

                case DatePart.Woche:
                    // The escaped \K\w does not match the later KW replacement, because a
                    // backslash stands between the two letters.
                    return "\\K\\w KW\\/yy";

                case DatePart.Monat:
                    return "MMM yy";

                case DatePart.Quartal:
                    return "\\Q QQ\\/yy";

                case DatePart.Jahr:
                    return "yyyy";
                
                default:
                    return null;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null date is shown as a dash instead of throwing.
            if(null == value)
            {
                return "-";
            }

            if (!(value is DateTime))
            {
                throw new ArgumentException("value muss vom Type DateTime sein", "value");
            }

            DateTime dtvalue = (DateTime) value;

            //Summenzeilen haben alle MaxValue gesetzt
            if (dtvalue == DateTime.MaxValue)
            {
                return "Summe";
            }

            // The parameter string comes first, then Format, then an empty string, which
            // DateTime.ToString treats as its general format.
            string format = parameter as string ?? Format ?? string.Empty;
            // The week number comes from the GetWeekOfYear extension; all token replacements run
            // before ToString, so the tokens never reach the .NET format parser.
            format = format.Replace("KW", dtvalue.GetWeekOfYear().ToString());
            // Quarter from the month: May gives (5+2)/3 = 2 and December gives 14/3 = 4; digits
            // placed in the pattern print as literal characters.
            format = format.Replace("QQ", ((dtvalue.Month + 2) / 3).ToString());
            // Half year from the month: May gives (5+5)/6 = 1 and July gives 12/6 = 2.
            format = format.Replace("HY", ((dtvalue.Month + 5) / 6).ToString());

            return dtvalue.ToString(format, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
