/*
 * Abstract base for saved, comparable date ranges; each subclass converts itself through
 * ToAbsoluteDateRange and must supply equality, hashing and cloning. The KnownType and XmlInclude
 * attributes list the four subclasses so that data-contract and XML serializers can handle them
 * through a DateRange reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Galtania.Framework.Common.Date {
    [Serializable]
    [DataContract(Namespace = "http://schemas.galtania.example")]
    [KnownType(typeof(AbsoluteDateRange))]
    [KnownType(typeof(CurrentDateRange))]
    [KnownType(typeof(NamedDateRange))]
    [KnownType(typeof(PreviousDateRange))]
    [XmlInclude(typeof(NamedDateRange))]
    [XmlInclude(typeof(CurrentDateRange))]
    [XmlInclude(typeof(AbsoluteDateRange))]
    [XmlInclude(typeof(PreviousDateRange))]
    public abstract class DateRange : IEquatable<DateRange>, INotifyPropertyChanged {
        public abstract AbsoluteDateRange ToAbsoluteDateRange();

        /// <summary>
        /// Sealed, so object equality for every subclass goes through its Equals(DateRange).
        /// </summary>
        public sealed override bool Equals(object obj) {
            return Equals(obj as DateRange);
        }

        public abstract bool Equals(DateRange other);

        public abstract override int GetHashCode();

        public abstract DateRange Clone();

        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null) {
            if (string.IsNullOrEmpty(propertyName)) {
                throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null or empty.");
            }

            // The two-argument Equals here resolves to the static object.Equals, which treats two
            // nulls as equal; an unchanged value returns false and raises no event.
            if (Equals(storage, value)) {
                return false;
            }

            storage = value;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

            return true;
        }
    }
}
