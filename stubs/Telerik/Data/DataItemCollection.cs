// Stand-in for Telerik UI for WPF, written from this project's callers (not from the maker's code):
// the grid's items in the order it shows them; read-only for callers, filled by the grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Telerik.Windows.Data
{
    public class DataItemCollection : IList, INotifyCollectionChanged
    {
        private readonly List<object> _Items = new List<object>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count => _Items.Count;

        /// <summary>All items; the stand-in neither filters nor pages, so these are all shown.</summary>
        public int TotalItemCount => _Items.Count;

        /// <summary>The groups of the items; null, as the stand-in has no grouping engine.</summary>
        public IList Groups => null;

        public object this[int index]
        {
            get { return _Items[index]; }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsReadOnly => true;

        bool IList.IsFixedSize => false;

        object ICollection.SyncRoot => this;

        bool ICollection.IsSynchronized => false;

        public int IndexOf(object item)
        {
            return _Items.IndexOf(item);
        }

        public bool Contains(object item)
        {
            return _Items.Contains(item);
        }

        public IEnumerator GetEnumerator()
        {
            return _Items.GetEnumerator();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)_Items).CopyTo(array, index);
        }

        int IList.Add(object value) => throw new NotSupportedException();

        void IList.Clear() => throw new NotSupportedException();

        void IList.Insert(int index, object value) => throw new NotSupportedException();

        void IList.Remove(object value) => throw new NotSupportedException();

        void IList.RemoveAt(int index) => throw new NotSupportedException();

        internal void Reset(IEnumerable<object> items)
        {
            _Items.Clear();
            _Items.AddRange(items);
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>Applies a single-item change of the unsorted source at the same position and passes it on.</summary>
        internal void Apply(NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                _Items.RemoveAt(e.OldStartingIndex);
            if (e.NewItems != null)
                _Items.Insert(e.NewStartingIndex, e.NewItems[0]);
            CollectionChanged?.Invoke(this, e);
        }
    }
}
