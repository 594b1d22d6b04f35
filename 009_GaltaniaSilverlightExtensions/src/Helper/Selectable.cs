/*
 * Wraps a single item so that it can be selected, enabled, hidden, displayed and searched in a
 * list. Property setters raise PropertyChanged only on a real change, and SelectedItemsWrapper
 * listens for this. The display text comes from a selector, from the item's own IDisplayable, or
 * from ToString. Equality and hashing depend only on the wrapped item, so two wrappers around
 * equal items compare equal whatever their selection state.
 */
using System;
using System.ComponentModel;
using System.Windows;

using Galtania.Silverlight.Extensions.Assets;

namespace Galtania.Silverlight.Extensions.Helper
{
    /// <summary>
    /// The selection flags are not part of equality. Only the wrapped item is compared.
    /// </summary>
    public class Selectable<T> : ISelectable, IDisplayable, INotifyPropertyChanged, ISearchable, IEquatable<Selectable<T>>
    {
        /// <summary>
        /// Initialisiert eine Selectable-Instanz.
        /// </summary>
        public Selectable(T item)
            : this(item, null)
        { }

        /// <summary>
        /// Initialisiert eine Selectable-Instanz.
        /// </summary>
        public Selectable(T item, Func<T, string> visibleNameSelector)
        {
            this.item = item;
            this.visibleNameSelector = visibleNameSelector;
        }

        /// <summary>
        /// Gibt das Element zurück.
        /// </summary>
        public T Item { get { return item; } }

        private bool _IsSelected;
        /// <summary>
        /// Ruft den Auswahlstatus ab oder legt ihn fest.
        /// </summary>
        public bool IsSelected { get { return _IsSelected; } set { if (_IsSelected != value) { _IsSelected = value; OnPropertyChanged("IsSelected"); } } }

        private bool _IsEnabled = true;
        /// <summary>
        /// Gibt an, ob das Objekt aktiviert ist.
        /// </summary>
        public bool IsEnabled { get { return _IsEnabled; } set { if (_IsEnabled != value) { _IsEnabled = value; OnPropertyChanged("IsEnabled"); } } }

        private Visibility _Visibility;
        public Visibility Visibility { get { return _Visibility; } set { if (_Visibility != value) { _Visibility = value; OnPropertyChanged("Visibility"); } } }

        /// <summary>
        /// Gibt den anzuzeigenden Text zurück.
        /// </summary>
        public string VisibleName
        {
            get
            {
                // A supplied selector takes precedence over the item's own IDisplayable name. A
                // null item with no selector yields a null name.
                if (visibleNameSelector != null)
                {
                    return visibleNameSelector(item);
                }

                if (item is IDisplayable)
                {
                    return ((IDisplayable)item).VisibleName;
                }

                return item != null ? item.ToString() : null;
            }
        }

        /// <summary>
        /// Gibt den sichtbaren Namen zurück.
        /// </summary>
        public override string ToString() { return VisibleName; }

        /// <summary>
        /// Gibt den Hash-Schlüssel zurück.
        /// </summary>
        public override int GetHashCode()
        {
            // A null item hashes to 0, which matches Equals treating two null items as equal.
            return item != null ? item.GetHashCode() : 0;
        }

        /// <summary>
        /// Gibt an, ob das angegebene Object dem aktuellen Object entspricht.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as Selectable<T>);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Gibt an, ob das aktuelle Objekt gleich einem anderen Objekt des selben Typs ist.
        /// </summary>
        public bool Equals(Selectable<T> other)
        {
            // object.Equals handles null items on either side and otherwise calls the item's own
            // Equals.
            return other != null && object.Equals(item, other.item);
        }

        public bool IsMatch(string searchText)
        {
            // An item that implements ISearchable decides the match itself. Otherwise the visible
            // name is searched for searchText as a substring, ignoring case.
            var searchable = Item as ISearchable;
            if (searchable != null)
            {
                return searchable.IsMatch(searchText);
            }

            var text = VisibleName;
            // An empty or null visible name never matches. For example, "Müller" matches the
            // search "ller".
            return !string.IsNullOrEmpty(text) && text.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) != -1;
        }

        private readonly T item;
        private readonly Func<T, string> visibleNameSelector;
    }
}
