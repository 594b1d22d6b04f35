/*
 * Keeps a three-state "all selected" flag in step with one boolean selection property on every
 * item in an observable collection, and pushes a new flag value to all items. Each collection
 * change hooks or unhooks the items' change events and then recomputes the flag. An item reporting
 * a change to that property also triggers a recompute. Setting the flag writes to every item while
 * that item's handler is detached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Galtania.Silverlight.Extensions.Helpers
{
    public class SelectionWrapper : INotifyPropertyChanged
    {
        private readonly PropertyInfo selectionProperty;
        private bool? _IsSelected;

        private readonly ObservableCollection<INotifyPropertyChanged> items = new ObservableCollection<INotifyPropertyChanged>();
        private readonly List<INotifyPropertyChanged> hookedItems = new List<INotifyPropertyChanged>();

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanging = (d, e) => { };
        public event PropertyChangedEventHandler PropertyChanged = (d, e) => { };

        public SelectionWrapper(Type type, string selectionPropertyName)
        {
            // The property is looked up once on the given type and then read and written by
            // reflection on every item, so items must be instances of that type.
            selectionProperty = type.GetProperty(selectionPropertyName);
            items.CollectionChanged += items_CollectionChanged;
        }

        public ObservableCollection<INotifyPropertyChanged> Items
        {
            get { return items; }
        }

        private void items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (INotifyPropertyChanged item in hookedItems)
                    item.PropertyChanged -= item_PropertyChanged;
                hookedItems.Clear();
                foreach (INotifyPropertyChanged item in items)
                {
                    item.PropertyChanged += item_PropertyChanged;
                    hookedItems.Add(item);
                }
            }
            if (e.OldItems != null)
                foreach (INotifyPropertyChanged item in e.OldItems)
                {
                    item.PropertyChanged -= item_PropertyChanged;
                    hookedItems.Remove(item);
                }
            if (e.NewItems != null)
                foreach (INotifyPropertyChanged item in e.NewItems)
                {
                    item.PropertyChanged += item_PropertyChanged;
                    hookedItems.Add(item);
                }
            updateSelectionState();
        }

        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == selectionProperty.Name)
                updateSelectionState();
        }

        private void updateSelectionState()
        {
            // The result is null when the list is empty or the first item is null. Otherwise it
            // starts from the first item's value and drops to null at the first item that differs;
            // for example, true, true, false gives null.
            bool? state = items.Count > 0 ? (bool?)selectionProperty.GetValue(items.First(), null) : null;
            if (state != null)
                foreach (INotifyPropertyChanged item in items.Skip(1))
                {
                    bool? s = (bool?)selectionProperty.GetValue(item, null);
                    if (s == null || s.Value != state.Value)
                    {
                        state = null;
                        break;
                    }
                }
            // Listeners hear of the change only when the computed state really differs.
            if (_IsSelected != state)
            {
                _IsSelected = state;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool? IsSelected
        {
            get { return _IsSelected; }
            set
            {
                // Null becomes false, so a three-state checkbox cycling to undetermined clears
                // every item.
                if (value == null)
                    value = false;
                if (_IsSelected != value)
                {
                    OnPropertyChanging("IsSelected");
                    _IsSelected = value;
                    foreach (INotifyPropertyChanged item in items)
                    {
                        // Detaching stops each write from triggering a recompute partway through
                        // the loop.
                        item.PropertyChanged -= item_PropertyChanged;
                        selectionProperty.SetValue(item, value, null);
                        item.PropertyChanged += item_PropertyChanged;
                    }
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        protected void OnPropertyChanging(string propertyName)
        {
            PropertyChanging(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
