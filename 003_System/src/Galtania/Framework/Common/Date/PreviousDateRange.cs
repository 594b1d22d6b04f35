/*
 * The period of an interval that ended when the current one began, e.g. last month for
 * DateInterval.MONTH.
 */
using System;
using System.Runtime.Serialization;

namespace Galtania.Framework.Common.Date {
    [Serializable]
    [DataContract(Namespace = "http://schemas.galtania.example")]
    public class PreviousDateRange : CurrentDateRange {
        public PreviousDateRange() { }

        public PreviousDateRange(DateInterval interval) : base(interval) { }

        public override AbsoluteDateRange ToAbsoluteDateRange() {
            DateTime end = StartOfPart(DateTime.Now, Interval.Part);
            return new AbsoluteDateRange(Add(end, Interval.Part, -Interval.Number), end);
        }

        public override DateRange Clone() {
            return new PreviousDateRange(new DateInterval(Interval.Part, Interval.Number));
        }
    }
}
