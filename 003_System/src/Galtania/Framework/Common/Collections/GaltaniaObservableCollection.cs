/*
 * ObservableCollection with add/remove callbacks per item and nestable suspension of change
 * notices: while suspended, no collection changes (nor their Count and Item[] notices) are raised;
 * the last ResumeNotifications raises one Reset. Other property notices pass, so an owner's own
 * deferred notices still arrive.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Galtania.Framework.Common.Collections
{
    /// <summary>
    /// Runs optional caller-supplied add and remove callbacks on each item change and passes change
    /// events through a shared suspend counter. Each mutating override lets the base class change
    /// the list and raise its events first, then runs the callbacks, so the list is already updated
    /// when they run. A null callback is skipped.
    /// </summary>
    public class GaltaniaObservableCollection<T> : ObservableCollection<T>
    {
        private readonly Action<T> _AddItemCallback;
        private readonly Action<T> _RemoveItemCallback;
        private int _SuspendCount;

        public GaltaniaObservableCollection() { }

        public GaltaniaObservableCollection(Action<T> addItemCallback, Action<T> removeItemCallback)
        {
            _AddItemCallback = addItemCallback;
            _RemoveItemCallback = removeItemCallback;
        }

        public bool NotificationsSuspended
        {
            get { return _SuspendCount > 0; }
        }

        public void SuspendNotifications()
        {
            _SuspendCount++;
        }

        public void ResumeNotifications()
        {
            // Extra calls made while nothing is suspended are ignored, so the counter never drops
            // below zero. After two SuspendNotifications calls, the first resume moves the count
            // from 2 to 1 and raises nothing; the second moves it from 1 to 0 and raises the
            // notices.
            if (_SuspendCount > 0 && --_SuspendCount == 0)
            {
                OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _AddItemCallback?.Invoke(item);
        }

        protected override void SetItem(int index, T item)
        {
            // The old item is read before base.SetItem overwrites its slot, so the remove callback
            // gets the replaced item, and it runs before the add callback for the new one.
            T oldItem = this[index];
            base.SetItem(index, item);
            _RemoveItemCallback?.Invoke(oldItem);
            _AddItemCallback?.Invoke(item);
        }

        protected override void RemoveItem(int index)
        {
            T oldItem = this[index];
            base.RemoveItem(index);
            _RemoveItemCallback?.Invoke(oldItem);
        }

        protected override void ClearItems()
        {
            // A copy is taken first because base.ClearItems empties the list; the remove callback
            // then runs once per former item, in list order.
            var oldItems = new List<T>(this);
            base.ClearItems();
            if (_RemoveItemCallback != null)
            {
                oldItems.ForEach(_RemoveItemCallback);
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!NotificationsSuspended)
            {
                base.OnCollectionChanged(e);
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // While suspended, only the Count and Item[] names are dropped; any other property
            // name still reaches the base.
            if (!NotificationsSuspended || (e.PropertyName != "Count" && e.PropertyName != "Item[]"))
            {
                base.OnPropertyChanged(e);
            }
        }
    }
}
