using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Galtania.Silverlight.Extensions.Sorting;
using System.Linq;
using System.Collections;

namespace Galtania.Silverlight.Extensions.Structures
{
    /// <summary>
    /// <para>Implements a generic collection of data that it self sorts and that notify the UI via INotifyPropertyChanged.</para>
    /// <para>Also includes a second (filtered) <see cref="ObservableCollection{T}"/> which contains the items of the object collection, whose <see cref="Filter"/> returns true.</para>
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObservableList<T>: ObservableCollection<T>, IFilterable
    {
        #region members

        private SortDirection sortingDirection = SortDirection.Ascending;
        private ObservableCollection<T> filteredList = new ObservableCollection<T>();
        private Func<T, T, int> sortingComparer;
        private Func<T, string, bool> filter;
        private string filterText;
        private bool deferNotification = false;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the sorting direction.
        /// </summary>
        /// <value>
        /// The sorting direction.
        /// </value>
        public SortDirection SortingDirection
        {
            get { return sortingDirection; }
            set { sortingDirection = value; }
        }

        /// <summary>
        /// Gets the filtered list.
        /// </summary>
        /// <value>
        /// The filtered list.
        /// </value>
        public ObservableCollection<T> FilteredList
        {
            get { return filteredList; }
        }

        /// <summary>
        /// Gets the backing filtered list.
        /// </summary>
        /// <value>
        /// The backing filtered list.
        /// </value>
        public IList FilterableList
        {
            get { return filteredList; }
        }

        /// <summary>
        /// Gets or sets the filter text.
        /// </summary>
        /// <value>
        /// The filter text.
        /// </value>
        public string FilterText
        {
            get { return filterText; }
            set
            {
                if (this.filterText != value)
                {
                    this.filterText = value;
                    this.FilterList();
                }
            }
        }

        /// <summary>
        /// Gets or sets the sorting comparer.
        /// </summary>
        /// <value>
        /// The sorting comparer.
        /// </value>
        public Func<T, T, int> SortingComparer
        {
            get { return sortingComparer; }
            set
            {
                sortingComparer = value;
                if (value != null)
                {
                    Sort(sortingComparer, this.sortingDirection);
                }
            }
        }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        /// <value>
        /// The filter.
        /// </value>
        public Func<T, string, bool> Filter
        {
            get { return filter; }
            set
            {
                filter = value;

                if (value != null)
                {
                    FilterList();
                }
            }
        }

        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableList{T}"/> class.
        /// </summary>
        public ObservableList() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableList{T}"/> class.
        /// </summary>
        /// <param name="items">The items.</param>
        public ObservableList(IEnumerable<T> items)
        {
            this.AddRange(items);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableList{T}"/> class.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="filter">The filter.</param>
        public ObservableList(IEnumerable<T> items, string filterText, Func<T, string, bool> filter)
        {
            this.AddRange(items);

            this.Filter = filter;
            this.FilterText = filterText;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservableList{T}"/> class.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="sortingComparer">The sorting comparer.</param>
        public ObservableList(IEnumerable<T> items, Func<T, T, int> sortingComparer)
        {
            this.AddRange(items);
            this.SortingComparer = sortingComparer;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Filters the list.
        /// </summary>
        public void FilterList()
        {
            if (this.filter != null && this.filterText != null)
            {
                foreach (T item in this)
                {
                    var validatesFilter = this.filter(item, filterText);
                    var isIn = filteredList.Contains(item);

                    if (validatesFilter && !isIn)
                    {
                        int realIndex = this.IndexOf(item);
                        T stopItem = this.filteredList.FirstOrDefault(linqItem =>
                        {
                            int linqRealIndex = this.IndexOf(linqItem);
                            return (linqRealIndex > realIndex);
                        });

                        int stopIndex = filteredList.IndexOf(stopItem);
                        if (stopIndex >= 0 && this.IndexOf(stopItem) > realIndex)
                        {
                            filteredList.Insert(stopIndex, item);
                        }
                        else
                        {
                            filteredList.Insert(filteredList.Count, item);
                        }
                        isIn = true;
                    }
                    else if (!validatesFilter && isIn)
                    {
                        filteredList.Remove(item);
                        isIn = false;
                    }
                }
            }
        }

        #endregion

        #region publicMethods

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public void AddRange(IEnumerable<T> collection)
        {
            AddRange(collection, false);
        }

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="deferNotify">if set to <c>true</c> the notfication should be deffered.</param>
        public void AddRange(IEnumerable<T> collection, bool deferNotify)
        {
            // Copy the collection into a new list
            List<T> items = new List<T>(collection);

            Func<T, T, int> origSortingComparer = this.sortingComparer;
            this.SortingComparer = null;

            if (origSortingComparer != null || deferNotify)
            {
                //suppress sorting after each insertion
                this.deferNotification = true;
            }

            foreach (T item in items)
                base.Add(item);

            if (origSortingComparer != null || deferNotify)
            {
                //raise property changed event by setting sorting comparer
                this.deferNotification = false;
            }

            this.SortingComparer = origSortingComparer;

            if (origSortingComparer == null)
            {
                //notify about changes to the data
                NotifyCollectionChangedEventArgs eventArgument = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                this.OnCollectionChanged(eventArgument);
            }
            else
            {
                this.FilterList();
            }
        }

        /// <summary>
        /// Removes the range.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public void RemoveRange(IEnumerable<T> collection)
        {
            // Copy the collection into a new list
            List<T> items = new List<T>(collection);
            Func<T, T, int> origSortingComparer = this.sortingComparer;

            this.SortingComparer = null;

            //suppress sorting after each removing
            if (origSortingComparer != null)
            {
                this.deferNotification = true;
            }

            foreach (T item in items)
                base.Remove(item);

            //raise property changed event by setting sorting comparer
            if (origSortingComparer != null)
            {
                this.deferNotification = false;
            }

            this.SortingComparer = origSortingComparer;

            if (origSortingComparer == null)
            {
                //notify about changes to the data
                NotifyCollectionChangedEventArgs eventArgument = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                this.OnCollectionChanged(eventArgument);
            }
            else
            {
                this.RefreshFilteredList();
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Collections.ObjectModel.ObservableCollection`1.CollectionChanged"/> event.
        /// </summary>
        /// <param name="e">Arguments of the event being raised.</param>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            OnCollectionChanged(e, false);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Collections.ObjectModel.ObservableCollection`1.CollectionChanged"/> event.
        /// </summary>
        /// <param name="e">Arguments of the event being raised.</param>
        /// <param name="raisedFromSorting">if set to <c>true</c> it is a fired event from sorting.</param>
        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e, bool raisedFromSorting)
        {
            if (!deferNotification)
            {
                base.OnCollectionChanged(e);
                if (sortingComparer != null
                    && !raisedFromSorting)
                {
                    Sort(sortingComparer, sortingDirection);
                }

                if (!raisedFromSorting)
                {
                    this.RefreshFilteredList();
                }
            }
        }

        /// <summary>
        /// Drops filtered items that are no longer in the list, then filters the list again.
        /// </summary>
        private void RefreshFilteredList()
        {
            //bis list is already filteres - just check for removed items
            for(int i = filteredList.Count -1; i >= 0; i--)
            {
                T item = filteredList[i];
                if (!this.Contains(item))
                {
                    filteredList.RemoveAt(i);
                }
                    
            }

            this.FilterList();
        }

        /// <summary>
        /// Sorts the specified comparer.
        /// </summary>
        /// <param name="comparer">The comparer.</param>
        public void Sort(Func<T, T, int> comparer)
        {
            Sort(comparer, this.sortingDirection);
        }

        /// <summary>
        /// Sorts the specified comparer.
        /// </summary>
        /// <param name="comparer">The comparer.</param>
        /// <param name="sortDirection">The sort direction.</param>
        public void Sort(Func<T, T, int> comparer, SortDirection sortDirection)
        {
            // notify UI
            NotifyCollectionChangedEventArgs e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            sortUnnotified(comparer, sortDirection);

            if (filteredList != null)
            {
                filteredList.QuickSort(comparer, sortDirection, 0, filteredList.Count - 1);
            }

            this.OnCollectionChanged(e, true);
        }

        /// <summary>
        /// Sorts the component without firing any collection changed events
        /// </summary>
        /// <param name="comparer">The comparer.</param>
        /// <param name="sortDirection">The sort direction.</param>
        private void sortUnnotified(Func<T, T, int> comparer, SortDirection sortDirection)
        {
            deferNotification = true;
            this.QuickSort(comparer, sortDirection, 0, this.Count - 1);
            deferNotification = false;
        }

        /// <summary>
        /// Copies the items to an ordinary array.
        /// </summary>
        /// <returns></returns>
        public T[] ToArray()
        {
            var arr = new T[Count];

            for (int i = 0; i < Count; i++)
            {
                arr[i] = this[i];
            }

            return arr;
        }

        #endregion
    }
}
