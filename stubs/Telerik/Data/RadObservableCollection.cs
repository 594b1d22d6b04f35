// Stand-in for Telerik UI for WPF, written from this project's callers (not from the maker's code):
// an ObservableCollection whose notifications can be suspended; resuming raises one Reset. Also the
// collection that tells its items which owner holds them (grid columns, document elements).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Telerik.Windows.Data
{
    public class RadObservableCollection<T> : ObservableCollection<T>
    {
        private int _SuspendCount;

        public RadObservableCollection()
        {
        }

        public RadObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            SuspendNotifications();
            foreach (T item in items)
                Add(item);
            ResumeNotifications();
        }

        public void RemoveAll()
        {
            Clear();
        }

        public virtual void SuspendNotifications()
        {
            _SuspendCount++;
        }

        public virtual void ResumeNotifications()
        {
            if (_SuspendCount == 0 || --_SuspendCount > 0)
                return;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_SuspendCount == 0)
                base.OnCollectionChanged(e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (_SuspendCount == 0)
                base.OnPropertyChanged(e);
        }
    }

    /// <summary>A collection of items that notify changes of their own properties.</summary>
    public class ObservableItemCollection<T> : RadObservableCollection<T> where T : INotifyPropertyChanged
    {
    }

    /// <summary>Hands each item the owner while the item is in the collection, and null once it leaves.</summary>
    public class OwnedCollection<T, TOwner> : ObservableCollection<T> where TOwner : class
    {
        private readonly TOwner _Owner;
        private readonly Action<T, TOwner> _SetOwner;

        internal OwnedCollection(TOwner owner, Action<T, TOwner> setOwner)
        {
            _Owner = owner;
            _SetOwner = setOwner;
        }

        protected override void InsertItem(int index, T item)
        {
            _SetOwner(item, _Owner);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            _SetOwner(this[index], null);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                _SetOwner(item, null);
            base.ClearItems();
        }
    }
}
