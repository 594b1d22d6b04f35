/*
 * The running calendar period of an interval, e.g. the current month for DateInterval.MONTH: it
 * starts at the beginning of today's unit (weeks begin on Monday) and lasts Number units.
 */
using System;
using System.Runtime.Serialization;

namespace Galtania.Framework.Common.Date {
    [Serializable]
    [DataContract(Namespace = "http://schemas.galtania.example")]
    public class CurrentDateRange : DateRange {
        public CurrentDateRange() { }

        public CurrentDateRange(DateInterval interval) {
            _Interval = interval;
        }

        [DataMember]
        public DateInterval Interval {
            get { return _Interval; }
            set { SetProperty(ref _Interval, value); }
        }
        private DateInterval _Interval;

        /// <summary>
        /// DateTime.Now is read once, so start and end come from the same instant. With Part Hour
        /// and Number 2 at 14:35, start is 14:00 and end is 16:00.
        /// </summary>
        public override AbsoluteDateRange ToAbsoluteDateRange() {
            DateTime start = StartOfPart(DateTime.Now, Interval.Part);
            return new AbsoluteDateRange(start, Add(start, Interval.Part, Interval.Number));
        }

        public override bool Equals(DateRange other) {
            var range = other as CurrentDateRange;
            // The GetType check keeps a CurrentDateRange and a PreviousDateRange with the same
            // Interval unequal, even though one derives from the other.
            return range != null && range.GetType() == GetType() && range.Interval == Interval;
        }

        public override int GetHashCode() {
            // Mixing in the runtime type lets subclasses with equal intervals hash apart, and a
            // null Interval counts as 0.
            return GetType().GetHashCode() ^ (Interval?.GetHashCode() ?? 0);
        }

        public override DateRange Clone() {
            // A new DateInterval is built so that the clone does not share its Interval object
            // with this range.
            return new CurrentDateRange(new DateInterval(Interval.Part, Interval.Number));
        }

        internal static DateTime StartOfPart(DateTime date, DatePart part) {
            switch (part) {
                case DatePart.Second:
                    return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
                case DatePart.Minute:
                    return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
                case DatePart.Hour:
                    return new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0);
                case DatePart.Week:
                    // (DayOfWeek + 6) % 7 counts the days since Monday: Sunday (0) gives 6, Monday
                    // (1) gives 0 and Wednesday (3) gives 2, and subtracting that from midnight
                    // lands on Monday 00:00.
                    return date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
                case DatePart.Month:
                    return new DateTime(date.Year, date.Month, 1);
                case DatePart.Quarter:
                    // Maps each month to the first month of its quarter: month 8 gives (7 / 3) * 3
                    // + 1 = 7, and months 1 to 3 give 1.
                    return new DateTime(date.Year, (date.Month - 1) / 3 * 3 + 1, 1);
                case DatePart.Year:
                    return new DateTime(date.Year, 1, 1);
                default:
                    // Day, and any part not listed above, truncates to midnight.
                    return date.Date;
            }
        }

        internal static DateTime Add(DateTime date, DatePart part, int number) {
            switch (part) {
                // Months, quarters and years vary in length, so they use calendar arithmetic
                // instead of a fixed tick count.
                case DatePart.Month:
                    return date.AddMonths(number);
                case DatePart.Quarter:
                    return date.AddMonths(3 * number);
                case DatePart.Year:
                    return date.AddYears(number);
                default:
                    // Parts of fixed length move by the tick count of a DateInterval, and a
                    // negative number, as PreviousDateRange passes, moves backwards.
                    return date.AddTicks(new DateInterval(part, number).Ticks.Value);
            }
        }
    }
}
