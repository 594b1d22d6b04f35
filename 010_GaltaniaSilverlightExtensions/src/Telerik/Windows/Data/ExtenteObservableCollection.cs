/*
 * Two Telerik collection subclasses that make SuspendNotifications and ResumeNotifications
 * nestable with a counter. The base suspends only on the first Suspend and resumes only when the
 * matching last Resume brings the count back to zero. ExtendedObservableCollection also calls
 * optional add and remove callbacks for each item, after the base collection has changed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Telerik.Windows.Data
{
    public class ExtendedObservableCollection<T> : RadObservableCollection<T>
    {
        #region callbacks
        private ItemAddedOrRemovedCallback<T> _AddCallback;
        #endregion
        #region private fields
        private ItemAddedOrRemovedCallback<T> _RemoveCallback;
        #endregion

        #region constructors
        public ExtendedObservableCollection()
        {
        }

        /// <summary>
        /// This constructor sets no callbacks, so the initial items trigger none.
        /// </summary>
        public ExtendedObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        public ExtendedObservableCollection(ItemAddedOrRemovedCallback<T> addCallback,
                                            ItemAddedOrRemovedCallback<T> removeCallback)
        {
            _AddCallback = addCallback;
            _RemoveCallback = removeCallback;
        }

        public ExtendedObservableCollection(IEnumerable<T> items, ItemAddedOrRemovedCallback<T> addCallback,
                                            ItemAddedOrRemovedCallback<T> removeCallback)
        {
            _AddCallback = addCallback;
            _RemoveCallback = removeCallback;

            // The callbacks are assigned before AddRange, so any InsertItem calls made while
            // adding the initial items already see them.
            AddRange(items);
        }
        #endregion

        #region properties

        public ItemAddedOrRemovedCallback<T> AddCallback
        {
            get => _AddCallback;
            set => _AddCallback = value;
        }

        public ItemAddedOrRemovedCallback<T> RemoveCallback
        {
            get => _RemoveCallback;
            set => _RemoveCallback = value;
        }
        #endregion

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            // The callback runs after the item is in the collection and receives the collection
            // and the item.
            _AddCallback?.Invoke(this, item);
        }

        protected override void RemoveItem(int index)
        {
            if (_RemoveCallback is not null)
            {
                // The item is read before removal because its index no longer refers to it
                // afterwards.
                var item = this[index];
                base.RemoveItem(index);
                _RemoveCallback(this, item);
                return;
            }

            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            if (_RemoveCallback is not null)
            {
                // A snapshot is taken because ClearItems empties Items. The callbacks then run
                // after clearing, once per item, in the old order.
                var items = Items.ToArray();
                base.ClearItems();

                foreach (var item in items)
                {
                    _RemoveCallback(this, item);
                }

                return;
            }

            base.ClearItems();
        }

        /// <summary>
        /// Nesting depth. Example: Suspend, Suspend, Resume leaves the count at 1 and notifications
        /// stay suspended. A second Resume reaches 0 and resumes the base.
        /// </summary>
        private int _SuspendCount;

        public override void SuspendNotifications()
        {
            _SuspendCount++;
            if (_SuspendCount == 1)
            {
                base.SuspendNotifications();
            }
        }
        public override void ResumeNotifications()
        {
            _SuspendCount--;
            if (_SuspendCount == 0)
            {
                base.ResumeNotifications();
            }
        }
    }

    /// <summary>
    /// The same nestable suspend counting for Telerik's ObservableItemCollection, whose items must
    /// raise PropertyChanged.
    /// </summary>
    public class ExtendedObservableItemCollection<T> : ObservableItemCollection<T>
        where T : class, INotifyPropertyChanged
    {
        private int _SuspendCount;

        public override void SuspendNotifications()
        {
            _SuspendCount++;
            if (_SuspendCount == 1)
            {
                base.SuspendNotifications();
            }
        }

        public override void ResumeNotifications()
        {
            _SuspendCount--;
            if (_SuspendCount == 0)
            {
                base.ResumeNotifications();
            }
        }
    }
}
