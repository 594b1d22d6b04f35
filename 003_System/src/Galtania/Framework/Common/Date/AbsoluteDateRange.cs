/*
 * A date range with fixed bounds: it includes StartDate and ends before EndDate.
 */
using System;
using System.Runtime.Serialization;

namespace Galtania.Framework.Common.Date {
    [Serializable]
    [DataContract(Namespace = "http://schemas.galtania.example")]
    public class AbsoluteDateRange : DateRange {
        /// <summary>
        /// Leaves both bounds at default(DateTime), which is DateTime.MinValue, until the
        /// properties are set.
        /// </summary>
        public AbsoluteDateRange() { }

        /// <summary>
        /// No check is made that startDate precedes endDate, so an inverted pair is stored as
        /// given.
        /// </summary>
        public AbsoluteDateRange(DateTime startDate, DateTime endDate) {
            _StartDate = startDate;
            _EndDate = endDate;
        }

        [DataMember]
        public DateTime StartDate {
            get { return _StartDate; }
            set { SetProperty(ref _StartDate, value); }
        }
        private DateTime _StartDate;

        [DataMember]
        public DateTime EndDate {
            get { return _EndDate; }
            set { SetProperty(ref _EndDate, value); }
        }
        private DateTime _EndDate;

        /// <summary>
        /// Returns a new instance rather than this, so a caller can change the result without
        /// altering this range.
        /// </summary>
        public override AbsoluteDateRange ToAbsoluteDateRange() {
            return new AbsoluteDateRange(StartDate, EndDate);
        }

        public override bool Equals(DateRange other) {
            var range = other as AbsoluteDateRange;
            // DateTime equality compares ticks only and ignores Kind, so equal clock values with
            // different Kind still match.
            return range != null && range.StartDate == StartDate && range.EndDate == EndDate;
        }

        public override int GetHashCode() {
            // XOR makes two ranges with swapped bounds hash alike, which is allowed because equal
            // ranges still get equal hashes.
            return StartDate.GetHashCode() ^ EndDate.GetHashCode();
        }

        public override DateRange Clone() {
            return new AbsoluteDateRange(StartDate, EndDate);
        }
    }
}
