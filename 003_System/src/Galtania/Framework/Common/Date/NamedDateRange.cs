/*
 * A date range with a display name, e.g. "Letzter Monat"; it converts and compares through the
 * range it names.
 */
using System;
using System.Runtime.Serialization;

namespace Galtania.Framework.Common.Date {
    [Serializable]
    [DataContract(Namespace = "http://schemas.galtania.example")]
    public class NamedDateRange : DateRange {
        public NamedDateRange() { }

        public NamedDateRange(string name, DateRange range) {
            _Name = name;
            _Range = range;
        }

        [DataMember]
        public string Name {
            get { return _Name; }
            set { SetProperty(ref _Name, value); }
        }
        private string _Name;

        [DataMember]
        public DateRange Range {
            get { return _Range; }
            set { SetProperty(ref _Range, value); }
        }
        private DateRange _Range;

        /// <summary>
        /// The name plays no part in the conversion, so the dates come only from Range.
        /// </summary>
        public override AbsoluteDateRange ToAbsoluteDateRange() {
            return Range.ToAbsoluteDateRange();
        }

        public override bool Equals(DateRange other) {
            var range = other as NamedDateRange;
            // The two-argument call resolves to the static object.Equals, which treats two null
            // ranges as equal before it asks the range itself. The string == on Name compares
            // ordinally and is case-sensitive.
            return range != null && range.Name == Name && Equals(range.Range, Range);
        }

        public override int GetHashCode() {
            // A null Name or a null Range hashes as 0.
            return (Name?.GetHashCode() ?? 0) ^ (Range?.GetHashCode() ?? 0);
        }

        public override DateRange Clone() {
            // The wrapped range is cloned, so changes to the copy's Range do not reach this one,
            // while the immutable name string is shared.
            return new NamedDateRange(Name, Range?.Clone());
        }
    }
}
