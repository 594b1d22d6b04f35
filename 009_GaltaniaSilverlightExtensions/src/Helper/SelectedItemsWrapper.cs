/*
 * Wraps a fixed set of items so they can be bound as one multi-selection list, with the wrapper
 * itself as an extra "all" entry at the top. Items that already implement ISelectable are used as
 * they are; any other items are wrapped in Selectable<T>. The wrapper subscribes to every item's
 * PropertyChanged event. Each IsSelected change on an item recomputes the three-state overall
 * selection and the summary text, then raises the change events. Setting the overall IsSelected,
 * or assigning SelectedItems, changes all items with the handler detached and then raises the
 * events once. IDataErrorInfo reports an error text for "AggregatedItem" when nothing usable is
 * selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using Galtania.Silverlight.Extensions.Assets;

namespace Galtania.Silverlight.Extensions.Helper
{
    /// <summary>
    /// The wrapper is both the container and the top "all" row, so it implements ISelectable and
    /// IDisplayable like its items. Its bool? IsSelected is true when every item is selected, false
    /// when none is, and null when only some are.
    /// </summary>
    public sealed class SelectedItemsWrapper<T> : ISelectable, IDisplayable, INotifyPropertyChanged, IEnumerable<ISelectable>, IDataErrorInfo
    {
        /// <summary>
        /// Initialisiert eine SelectedItemsWrapper-Instanz.
        /// </summary>
        public SelectedItemsWrapper(IEnumerable<T> items)
            : this(items, null, null, null)
        { }

        /// <summary>
        /// Initialisiert eine SelectedItemsWrapper-Instanz.
        /// </summary>
        public SelectedItemsWrapper(IEnumerable<T> items, string wrapperVisibleName)
            : this(items, null, wrapperVisibleName, null)
        { }

        /// <summary>
        /// Initialisiert eine SelectedItemsWrapper-Instanz.
        /// </summary>
        public SelectedItemsWrapper(IEnumerable<T> items, string wrapperVisibleName, Func<T, string> visibleNameSelector)
            : this(items, null, wrapperVisibleName, visibleNameSelector)
        { }

        /// <summary>
        /// Initialisiert eine SelectedItemsWrapper-Instanz.
        /// </summary>
        public SelectedItemsWrapper(IEnumerable<T> items, Func<T[], int, string> wrapperNameConverter)
            : this(items, new DelegateSelectedItemsNameConverter(wrapperNameConverter), null, null)
        { }

        /// <summary>
        /// Initialisiert eine SelectedItemsWrapper-Instanz.
        /// </summary>
        public SelectedItemsWrapper(IEnumerable<T> items, Func<T[], int, string> wrapperNameConverter, Func<T, string> visibleNameSelector)
            : this(items, new DelegateSelectedItemsNameConverter(wrapperNameConverter), null, visibleNameSelector)
        { }

        /// <summary>
        /// Initialisiert eine SelectedItemsWrapper-Instanz.
        /// </summary>
        public SelectedItemsWrapper(IEnumerable<T> items, Func<T, string> visibleNameSelector)
            : this(items, null, null, visibleNameSelector)
        { }

        /// <summary>
        /// Initialisiert eine SelectedItemsWrapper-Instanz.
        /// </summary>
        public SelectedItemsWrapper(IEnumerable<T> items, ISelectedItemsNameConverter wrapperNameConverter)
            : this(items, wrapperNameConverter, null, null)
        { }

        /// <summary>
        /// Initialisiert eine SelectedItemsWrapper-Instanz.
        /// </summary>
        private SelectedItemsWrapper(IEnumerable<T> items, ISelectedItemsNameConverter wrapperNameConverter, string wrapperVisibleName, Func<T, string> visibleNameSelector)
        {
            // If items is already a T[], that same array is kept without a copy, so the caller and
            // the wrapper share it. Any other sequence is enumerated once here and stored as a new
            // array.
            _Items = items as T[] ?? items.ToArray();
            _WrapperVisibleName = wrapperVisibleName;
            _WrapperNameConverter = wrapperNameConverter;
            _VisibleNameSelector = visibleNameSelector;

            // The branch is decided once, by type. When _Wrappers is null, every later lookup
            // casts the items themselves to ISelectable instead of searching wrappers.
            if (typeof(ISelectable).IsAssignableFrom(typeof(T)))
            {
                _Wrappers = null;
                _SelectableItems = _Items.Select(item => (ISelectable)item).ToArray();
            }
            else
            {
                // Every wrapper gets the same visibleNameSelector, so the per-item text and the
                // single-item summary in ToVisibleName use the same naming rule.
                _Wrappers = _Items.Select(item => new Selectable<T>(item, visibleNameSelector)).ToArray();
                _SelectableItems = _Wrappers.Select(item => (ISelectable)item).ToArray();
            }

            foreach (ISelectable item in _SelectableItems)
            {
                // This subscription is what keeps the overall state current. The bulk setters
                // below detach and reattach it around their own writes, so a bulk change is
                // processed once rather than once per item.
                item.PropertyChanged += item_PropertyChanged;
            }

            // Index 0 holds the wrapper itself and indexes 1..n hold the items in input order.
            // With 3 items, DisplayItems therefore yields 4 entries, with the "all" row first.
            _ItemsSource = new ISelectable[_SelectableItems.Length + 1];
            _ItemsSource[0] = this;
            _SelectableItems.CopyTo(_ItemsSource, 1);
            // This sets the starting three-state value and VisibleName from whatever selection the
            // items already carry.
            updateSelectedState();
        }

        /// <summary>
        /// Gibt das umschließende Objekt zurück.
        /// </summary>
        public SelectedItemsWrapper<T> AggregatedItem { get { return this; } }

        /// <summary>
        /// Der aggregierte sichtbare Text.
        /// </summary>
        public string VisibleName
        {
            get { return _VisibleName; }
            private set
            {
                // The event is raised only when the text actually differs, so a recompute that
                // gives the same text does not notify bindings.
                if (value != _VisibleName)
                {
                    _VisibleName = value;
                    OnPropertyChanged("VisibleName");
                }
            }
        }

        /// <summary>
        /// Wählt das angegebene Element aus oder hebt die Auswahl auf.
        /// </summary>
        public void SelectItem(T item, bool selected)
        {
            // The wrapper is found by calling Equals on its Item. For ISelectable items, the item
            // is set directly and the change reaches updateSelectedState through the subscribed
            // handler.
            if (_Wrappers != null)
            {
                _Wrappers.FirstOrDefault(wrapper => wrapper.Item.Equals(item)).IsSelected = selected;
            }
            else
            {
                ((ISelectable)item).IsSelected = selected;
            }
        }

        /// <summary>
        /// Wählt das angegebene Element aus oder hebt die Auswahl auf.
        /// </summary>
        public void SelectItemAt(T item, bool selected)
        {
            if (_Wrappers != null)
            {
                _Wrappers.First(wrapper => wrapper.Item.Equals(item)).IsSelected = selected;
            }
            else
            {
                ((ISelectable)item).IsSelected = selected;
            }
        }

        /// <summary>
        /// Gibt zurück, ob das angegebene Element ausgewählt ist.
        /// </summary>
        public bool IsItemSelected(T item)
        {
            // First throws InvalidOperationException when no wrapper holds an equal item.
            return _Wrappers != null
                ? _Wrappers.First(wrapper => wrapper.Item.Equals(item)).IsSelected
                : ((ISelectable)item).IsSelected;
        }

        /// <summary>
        /// Gibt den Wrapper zum angegebenen Element zurück.
        /// </summary>
        public ISelectable GetWrapper(T item)
        {
            return _Wrappers != null
                ? _Wrappers.FirstOrDefault(wrapper => wrapper.Item.Equals(item))
                : (ISelectable)item;
        }

        private bool? _IsSelected = false;
        /// <summary>
        /// Ruft den Auswahlstatus ab oder legt ihn fest.
        /// </summary>
        public bool? IsSelected
        {
            get { return _IsSelected; }
            set
            {
                // Null (the partial state) can only be produced by updateSelectedState. A caller
                // may only choose all or none.
                if (!value.HasValue)
                {
                    throw new ArgumentNullException("value", "IsSelected cannot be set to null.");
                }

                if (_IsSelected != value)
                {
                    _IsSelected = value;

                    foreach (ISelectable item in _SelectableItems)
                    {
                        // Deselecting clears every item. Selecting only sets items whose
                        // Visibility is Visible, so items hidden by a filter keep their state. The
                        // stored value stays at the assigned value even when hidden items were
                        // left unselected, until the next item change or SelectedItems assignment
                        // recomputes it.
                        if (value == false || item.Visibility == Visibility.Visible)
                        {
                            // The handler is detached so each item write does not call
                            // updateSelectedState. Otherwise the state would be recomputed
                            // mid-loop to null and written back over _IsSelected.
                            item.PropertyChanged -= item_PropertyChanged;
                            item.IsSelected = _IsSelected.Value;
                            item.PropertyChanged += item_PropertyChanged;
                        }
                    }

                    updateVisibleName();
                    OnPropertyChanged("IsSelected");
                    OnSelectedStateChanged();
                    OnSelectedItemsChanged();
                }
            }
        }

        /// <summary>
        /// Aktiviert die Einträge, die der angegebenen Bedingung entsprechen.
        /// </summary>
        public void EnableWhere(Func<T, bool> condition)
        {
            // Items are visited in input order, and each one is enabled or disabled by the result
            // of condition.
            foreach (T item in Items)
            {
                GetWrapper(item).IsEnabled = condition(item);
            }
        }

        /// <summary>
        /// Wählt die Einträge aus, die der angegebenen Bedingung entsprechen.
        /// </summary>
        public void SelectWhere(Func<T, bool> condition)
        {
            foreach (T item in Items)
            {
                // Each changed item raises its own IsSelected change here, so updateSelectedState
                // and the change events run once per changed item.
                GetWrapper(item).IsSelected = condition(item);
            }
        }

        /// <summary>
        /// Gibt die einzelnen Elemente zurück.
        /// </summary>
        public ISelectable[] SelectableItems { get { return _SelectableItems; } }

        /// <summary>
        /// Gibt die Anzahl der ausgewählten Elementer zurück.
        /// </summary>
        public int SelectedItemCount { get { return _SelectableItems.Count(item => item.IsSelected); } }

        /// <summary>
        /// Gibt die Einträge zurück.
        /// </summary>
        public T[] Items { get { return _Items; } }

        /// <summary>
        /// Gibt die Einträge zurück, die aktiviert (und ausgewählt) sind.
        /// </summary>
        public IEnumerable<T> SelectedEnabledItems
        {
            get
            {
                // An item counts only when it is both enabled and selected. A disabled item that
                // is still selected is left out, and IDataErrorInfo uses this to decide if the
                // selection is valid.
                return _Wrappers == null
                    ? _Items.Cast<ISelectable>().Where(item => item.IsEnabled && item.IsSelected).Cast<T>()
                    : _Wrappers.Where(item => item.IsEnabled && item.IsSelected).Select(item => item.Item);
            }
        }

        /// <summary>
        /// Ruft die ausgewählten Einträge ab oder legt sie fest.
        /// </summary>
        public T[] SelectedItems
        {
            get
            {
                // The result is a new array in input order. updateVisibleName depends on it being
                // a real T[], because DelegateSelectedItemsNameConverter casts it back to T[].
                return _Wrappers != null
                    ? _Wrappers.Where(item => item.IsSelected).Select(item => item.Item).ToArray()
                    : _Items.Where(item => ((ISelectable)item).IsSelected).ToArray();
            }
            set
            {
                if (value == null)
                {
                    // Null is treated as an empty selection, which clears every item.
                    value = new T[0];
                }

                foreach (ISelectable item in _SelectableItems)
                {
                    T subItem = _Wrappers != null ? ((Selectable<T>)item).Item : (T)item;

                    item.PropertyChanged -= item_PropertyChanged;
                    // Contains uses the default equality comparer of T. An item is selected only
                    // when an equal element appears in value; elements of value that match no item
                    // are ignored.
                    item.IsSelected = value.Contains(subItem);
                    item.PropertyChanged += item_PropertyChanged;
                }

                // One recompute is done after all the silent writes, so listeners see a single set
                // of events for the whole assignment.
                updateSelectedState();
            }
        }

        /// <summary>
        /// Gibt die Anzahl der Einträge zurück.
        /// </summary>
        public int ItemCount { get { return _Items.Length; } }

        /// <summary>
        /// Aktualisiert den Auswahlstatus.
        /// </summary>
        private void updateSelectedState()
        {
            var selectedItems = SelectedItems;

            // Null stays as the result for a partial selection. For example, with 5 items and 2
            // selected, neither branch matches and the state is null.
            bool? selectedState = null;

            // The zero check comes first, so an empty item list gives false rather than true.
            if (selectedItems.Length == 0)
            {
                selectedState = false;
            }
            else if (selectedItems.Length == _Items.Length)
            {
                selectedState = true;
            }

            // The text is refreshed on every call, because the selected set can change while the
            // three-state value stays the same (for example, 2 of 5 selected changing to 3 of 5).
            updateVisibleName();

            // IsSelected and SelectedStateChanged are raised only when the three-state value
            // changes. SelectedItemsChanged below is raised on every call.
            if (_IsSelected != selectedState)
            {
                _IsSelected = selectedState;
                OnPropertyChanged("IsSelected");
                OnSelectedStateChanged();
            }

            OnSelectedItemsChanged();
        }

        /// <summary>
        /// Behandelt Änderungen des Werts.
        /// </summary>
        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                updateSelectedState();
            }
        }

        /// <summary>
        /// Convertiert die Auswahl in einen String.
        /// </summary>
        public static string ToVisibleName(T[] selectedItems, int itemCount, Func<T, string> visibleNameConverter, string itemTypeNameSingular, string itemTypeNamePlural, bool isFeminine)
        {
            string visibleName;

            // The cases are checked in order, so "all" takes priority over both the count and the
            // single name. With itemCount 1 and that one item selected, the text is "Alle …
            // ausgewählt", not the item's name.
            if (selectedItems.Length == 0)
            {
                // isFeminine adds the "e" to "Kein". With the defaults used by updateVisibleName,
                // this gives "Kein Eintrag ausgewählt".
                visibleName = "Kein" + (isFeminine ? "e" + " " : " ") + itemTypeNameSingular + " ausgewählt";
            }
            else if (selectedItems.Length == itemCount)
            {
                visibleName = "Alle " + itemTypeNamePlural + " ausgewählt";
            }
            else if (selectedItems.Length > 1)
            {
                // With 5 items and 3 selected under the defaults, this gives "3 Einträge
                // ausgewählt".
                visibleName = selectedItems.Length + " " + itemTypeNamePlural + " ausgewählt";
            }
            else
            {
                // This branch is reached only with exactly one selected item. Its name comes from
                // the converter if one is given, else from IDisplayable.VisibleName, else from
                // ToString.
                visibleName = string.Join(", ", selectedItems.Select(item => visibleNameConverter != null ? visibleNameConverter(item) : (item is IDisplayable ? ((IDisplayable)item).VisibleName : item.ToString())).ToArray());
            }

            return visibleName;
        }

        /// <summary>
        /// Aktualisiert den sichtbaren Namen.
        /// </summary>
        private void updateVisibleName()
        {
            // The order of precedence is: a fixed wrapper name, then a converter, then the default
            // German summary. A fixed name never changes with the selection.
            if (_WrapperVisibleName != null)
            {
                VisibleName = _WrapperVisibleName;
            }
            else if (_WrapperNameConverter != null)
            {
                VisibleName = _WrapperNameConverter.GetText(SelectedItems, ItemCount);
            }
            else
            {
                VisibleName = ToVisibleName(SelectedItems, ItemCount, _VisibleNameSelector, "Eintrag", "Einträge", false);
            }
        }

        /// <summary>
        /// Gibt den sichtbaren Namen zurück.
        /// </summary>
        public override string ToString() { return VisibleName; }

        /// <summary>
        /// Gibt die Elemente zurück.
        /// </summary>
        public IEnumerable<ISelectable> DisplayItems { get { return _ItemsSource; } }

        private void OnSelectedStateChanged()
        {
            if (SelectedStateChanged != null)
            {
                SelectedStateChanged(this, EventArgs.Empty);
            }
        }

        private void OnSelectedItemsChanged()
        {
            if (SelectedItemsChanged != null)
            {
                SelectedItemsChanged(this, EventArgs.Empty);
            }

            // "AggregatedItem" is announced on every selection change, so bindings on it re-query
            // IDataErrorInfo and revalidate.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("AggregatedItem"));
            }
        }

        public event EventHandler SelectedStateChanged;
        public event EventHandler SelectedItemsChanged;

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Through the interface, the wrapper reads as selected only when every item is selected.
        /// Setting it forwards the bool to the bool? setter above, which selects or clears the
        /// items.
        /// </summary>
        bool ISelectable.IsSelected { get { return IsSelected == true; } set { IsSelected = value; } }

        private bool _IsEnabled = true;
        public bool IsEnabled { get { return _IsEnabled; } set { if (_IsEnabled != value) { _IsEnabled = value; OnPropertyChanged("IsEnabled"); } } }

        private Visibility _Visibility;
        /// <summary>
        /// The default enum value is Visibility.Visible.
        /// </summary>
        public Visibility Visibility { get { return _Visibility; } set { if (_Visibility != value) { _Visibility = value; OnPropertyChanged("Visibility"); } } }

        private string _NoSelectionErrorText = "Bitte wählen Sie mindestens einen Eintrag aus";
        public string NoSelectionErrorText { get { return _NoSelectionErrorText; } set { if (_NoSelectionErrorText != value) { _NoSelectionErrorText = value; OnPropertyChanged("NoSelectionErrorText"); } } }

        public IEnumerator<ISelectable> GetEnumerator()
        {
            return DisplayItems.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        string IDataErrorInfo.Error { get { return null; } }
        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                if (columnName == "AggregatedItem")
                {
                    // The check applies only to the "AggregatedItem" column. It fails when no item
                    // is selected, and also when the only selected items are disabled.
                    if (IsSelected == false || SelectedEnabledItems.Count() == 0)
                    {
                        return NoSelectionErrorText;
                    }
                }
                return null;
            }
        }

        private class DelegateSelectedItemsNameConverter : ISelectedItemsNameConverter
        {
            private readonly Func<T[], int, string> _WrapperNameConverter;
            public DelegateSelectedItemsNameConverter(Func<T[], int, string> wrapperNameConverter)
            {
                _WrapperNameConverter = wrapperNameConverter;
            }

            public string GetText(IList selectedItems, int itemCount)
            {
                // The cast works because updateVisibleName always passes the T[] built by
                // SelectedItems.
                return _WrapperNameConverter((T[])selectedItems, itemCount);
            }
        }

        private readonly ISelectable[] _ItemsSource;
        private readonly ISelectable[] _SelectableItems;
        private readonly Selectable<T>[] _Wrappers;
        private readonly T[] _Items;
        private readonly ISelectedItemsNameConverter _WrapperNameConverter;
        private readonly Func<T, string> _VisibleNameSelector;
        private readonly string _WrapperVisibleName;
        private string _VisibleName;
    }
}
