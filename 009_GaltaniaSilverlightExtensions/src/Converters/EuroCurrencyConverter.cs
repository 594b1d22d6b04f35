/*
 * Formats numbers as German euro text for WPF bindings and reads typed text back into numbers.
 * Convert treats int and long values as cents and double values as euros. When the value is zero,
 * null or of another type, it returns a placeholder chosen through the converter parameter.
 * ConvertBack parses text with German currency rules and scales it to cents or euros, depending on
 * the target type and on whether the text holds a decimal comma. The static helpers all go through
 * one shared instance that is created on first use.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters {
    public class EuroCurrencyConverter : IValueConverter {
        /// <summary>
        /// Created lazily by Instance and shared by the static GetCurrencyString and
        /// GetCurrencyValue helpers.
        /// </summary>
        static EuroCurrencyConverter instance;
        public static EuroCurrencyConverter Instance {
            get {
                if (instance == null) {
                    instance = new EuroCurrencyConverter();
                }
                return instance;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A new de-DE culture is built on every call, so it is writable and changing its
            // symbol affects no other code. The culture argument is never used for formatting.
            var format = new CultureInfo("de-DE").NumberFormat;
            string endString;
            // The parameter serves as both the placeholder and a carrier for flags. With no
            // parameter the placeholder is "-". The marker $noSymbol$ drops the euro sign and is
            // removed before the rest of the parameter is used.
            var inputString = parameter as string ?? "-";
            var forceNoSymbol = inputString.Contains("$noSymbol$");

            if (forceNoSymbol) {
                format.CurrencySymbol = "";
                inputString = inputString.Replace("$noSymbol$", string.Empty);
            }
            else {
                format.CurrencySymbol = "€";
            }

            // A parameter starting with "0" makes the placeholder a formatted zero amount rather
            // than the literal text; for example "$noSymbol$0" gives zero with two decimals and no
            // sign.
            if (inputString.StartsWith("0", StringComparison.OrdinalIgnoreCase)) {
                endString = 0.0.ToString("C2", format);
            }
            else {
                // A non-null parameter that holds only the marker leaves an empty placeholder.
                endString = parameter == null ? "-" : inputString;
            }

            if (value is double) {
                return ((double)value != 0.0 ? ((double)value).ToString("C2", format) : endString);
            }

            if (value is double?) {
                var nullable = (double?)value;
                return (nullable.HasValue && (nullable.Value != 0.0) ? Convert(nullable.Value, targetType, inputString, culture) : endString);
            }

            // Integers are cents: 1234 is divided to 12.34 and shown as 12,34 followed by the euro
            // sign, in German style.
            if (value is int) {
                return ((int)value != 0 ? (Math.Round(((int)value) / 100.0, 2)).ToString("C2", format) : endString);
            }

            if (value is int?) {
                var nullable2 = (int?)value;
                return (nullable2.HasValue && (nullable2.Value != 0) ? Convert(nullable2.Value, targetType, inputString, culture) : endString);
            }

            if (value is long) {
                return ((long)value != 0L ? (Math.Round(((long)value) / 100.0, 2)).ToString("C2", format) : endString);
            }

            if (value is long?) {
                var nullable3 = (long?)value;
                return (nullable3.HasValue && (nullable3.Value != 0L) ? Convert(nullable3.Value, targetType, inputString, culture) : endString);
            }

            // Null, decimal, string and every other unhandled type fall through to the
            // placeholder.
            return endString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            object retVal = null;

            var format = new CultureInfo("de-DE").NumberFormat;
            // This is true when the text has no decimal comma, and such input is taken as cents,
            // so "1234" and "12,34" end up as the same amount.
            var decimalAvailable = !value.ToString().Contains(format.CurrencyDecimalSeparator);
            // Setting the symbol lets NumberStyles.Currency accept text that still carries the
            // euro sign.
            format.CurrencySymbol = "€";

            if (targetType.Equals(typeof(double))) {
                double retDouble;
                if (!double.TryParse(value.ToString(), NumberStyles.Currency, format, out retDouble)) {
                    retDouble = 0;
                }

                retVal = retDouble;
                // Plain digits are divided down to euros: "1234" parses to 1234 and returns 12.34.
                // Unparsable text stays 0.
                if (decimalAvailable) {
                    retVal = Math.Round(retDouble / 100.0, 2);
                }

                return retVal;
            }

            // Unlike the double branch, unparsable text here gives null instead of zero.
            if (targetType.Equals(typeof(double?))) {
                double retDouble;
                double? retDouble2;
                retDouble2 = null;
                if (double.TryParse(value.ToString(), NumberStyles.Currency, format, out retDouble)) {
                    if (decimalAvailable) {
                        retDouble = Math.Round(retDouble / 100.0, 2);
                    }

                    retDouble2 = retDouble;
                }

                retVal = retDouble2;
                return retVal;
            }

            if (targetType.Equals(typeof(int))) {
                double retDouble;
                if (!double.TryParse(value.ToString(), NumberStyles.Currency, format, out retDouble)) {
                    retDouble = 0;
                }

                // Text with a comma is scaled up to cents, so "12,34" becomes 1234. Math.Round
                // then rounds halves to even by default.
                if (!decimalAvailable) {
                    retDouble = retDouble * 100.0;
                }

                retVal = (int)Math.Round(retDouble);

                return retVal;
            }

            if (targetType.Equals(typeof(int?))) {
                double retDouble;
                int? retInt;
                retInt = null;
                if (double.TryParse(value.ToString(), NumberStyles.Currency, format, out retDouble)) {
                    if (!decimalAvailable) {
                        retDouble = retDouble * 100.0;
                    }

                    retInt = (int?)Math.Round(retDouble);
                }

                retVal = retInt;
                return retVal;
            }

            // Any other target type gets a boxed int zero.
            retVal = 0;
            return retVal;
        }

        public static string GetCurrencyString(int? value) {
            return Instance.Convert(value, typeof(string), null, null) as string;
        }

        public static string GetCurrencyString(int? value, string nullReturn) {
            return Instance.Convert(value, typeof(string), nullReturn, null) as string;
        }

        public static string GetCurrencyString(double? value) {
            return Instance.Convert(value, typeof(string), null, null) as string;
        }

        public static string GetCurrencyString(double? value, string nullReturn) {
            return Instance.Convert(value, typeof(string), nullReturn, null) as string;
        }

        /// <summary>
        /// Parses to a double in euros, so both "1234" and "12,34" return 12.34.
        /// </summary>
        public static double GetCurrencyValue(string currency) {
            return (double)Instance.ConvertBack(currency, typeof(double), null, null);
        }
    }
}
