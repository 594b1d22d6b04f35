/*
 * Describes a calendar step as a unit (DatePart) times a count, e.g. Minute × 15 for a
 * quarter-hour. Equality and hashing compare both Part and Number. The == and != operators go
 * through object.Equals, so null operands are settled before the typed Equals runs. Ticks turns
 * only fixed-length units into a duration, and the static presets hand out fresh instances.
 */
namespace Galtania.Framework.Common.Date
{
    public class DateInterval: System.IEquatable<DateInterval>
    {
        /// <summary>
        /// Leaves Part at its default enum value and Number at 0.
        /// </summary>
        public DateInterval() { }

        /// <summary>
        /// Number defaults to 1, so new DateInterval(DatePart.Day) means one day.
        /// </summary>
        public DateInterval(DatePart part) { 
            Part = part;
            Number = 1;
        }

        public DateInterval(DatePart part, int number) {
            Part = part;
            Number = number;
        }

        public DatePart Part { get; set; }

        public int Number { get; set; }

        public bool Equals(DateInterval other) {
            // != uses the overloaded operator, which returns true for a non-null other and false
            // for null without calling back into this method.
            return other != null && Part == other.Part && Number == other.Number;
        }

        public override bool Equals(object obj) {
            return Equals(obj as DateInterval);
        }

        public override int GetHashCode() {
            // Equal intervals share Part and Number and so hash alike; unequal ones may still
            // collide under XOR.
            return Part.GetHashCode() ^ Number.GetHashCode();
        }

        public static bool operator ==(DateInterval first, DateInterval second) {
            return object.Equals(first, second);
        }

        public static bool operator !=(DateInterval first, DateInterval second) {
            return !object.Equals(first, second);
        }

        private const long TicksPerSecond = 10000000;

        /// <summary>
        /// Returns a fixed duration at 10,000,000 ticks per second for Second through Week. For
        /// example, QUARTERHOUR gives 15 × 60 × 10,000,000 = 9,000,000,000 ticks. Month, Quarter,
        /// Year and any other part reach the default branch and yield null, so callers must handle
        /// a missing duration.
        /// </summary>
        public long? Ticks {
            get {
                switch (Part) {
                    case DatePart.Second:
                        return Number * TicksPerSecond;
                    case DatePart.Minute:
                        return Number * 60 * TicksPerSecond;
                    case DatePart.Hour:
                        return Number * 60 * 60 * TicksPerSecond;
                    case DatePart.Day:
                        return Number * 60 * 60 * 24 * TicksPerSecond;
                    case DatePart.Week:
                        return Number * 60 * 60 * 24 * 7 * TicksPerSecond;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Each getter builds a new instance, so a caller that changes Part or Number on a preset
        /// does not affect later reads.
        /// </summary>
        public static DateInterval MINUTE { get { return new DateInterval(DatePart.Minute); } }
        public static DateInterval QUARTERHOUR { get { return new DateInterval(DatePart.Minute, 15); } }
        public static DateInterval HALFHOUR { get { return new DateInterval(DatePart.Minute, 30); } }
        public static DateInterval HOUR { get { return new DateInterval(DatePart.Hour); } }
        public static DateInterval TWOHOURS { get { return new DateInterval(DatePart.Hour, 2); } }
        public static DateInterval FOURHOURS { get { return new DateInterval(DatePart.Hour, 4); } }
        public static DateInterval DAY { get { return new DateInterval(DatePart.Day); } }
        public static DateInterval WEEK { get { return new DateInterval(DatePart.Week); } }
        public static DateInterval MONTH { get { return new DateInterval(DatePart.Month); } }
        public static DateInterval QUARTER { get { return new DateInterval(DatePart.Quarter); } }
        /// <summary>
        /// HALFYEAR is six months, not two quarters, so it is not equal to new
        /// DateInterval(DatePart.Quarter, 2).
        /// </summary>
        public static DateInterval HALFYEAR { get { return new DateInterval(DatePart.Month, 6); } }
        public static DateInterval YEAR { get { return new DateInterval(DatePart.Year); } }
    }
}
