/*
 * Fills a collection of TItem from an async callback and exposes the load as bindable state:
 * Status, ErrorMessage, IsBusy, IsLoading, HasItems, and a SelectedItem that is kept among the
 * items. A load either replaces the items or appends to them, and each new LoadAsync cancels the
 * running one so only the newest call writes results. Collection changes always update HasItems,
 * but they set Status only when no load holds a token source; during a load, LoadAsync sets Status
 * itself. ClearItems is overridden to cancel and reset. ClearItemsOnly removes items without
 * touching the running load, which is why the load path uses it.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;


namespace Galtania.Framework.Windows.MVVM
{
    public class LoadingCollection<TItem> : AbstractBusinessObjectCollection<TItem>, ILoadingCollection
        where TItem : class
    {
        #region Constructors

        public LoadingCollection()
        {
            AddPropertyAction(nameof( CancellationTokenSource ), OnCancellationTokenSourceChanged);
            AddPropertyAction(nameof( Status ), OnStatusChanged);

            // Every change to the collection, including the adds done by AddItems, comes through
            // this handler.
            this.CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            HasItems = ( this.Count > 0 );
            // Example: removing the last item by hand while no load is running sets HasItems to
            // false and Status to NoData.
            if( IsBusy == false ) Status = ( HasItems ? LoadStatus.Loaded : LoadStatus.NoData );
        }


        #endregion


        #region Properties

        public Type ItemType => typeof( TItem );


        private string _DisplayName = null;
        public string DisplayName
        {
            get => _DisplayName;
            set => SetProperty(ref _DisplayName, value, nameof( DisplayName ));
        }


        private CancellationTokenSource _CancellationTokenSource = null;
        private CancellationTokenSource CancellationTokenSource
        {
            get => _CancellationTokenSource;
            set => SetProperty(ref _CancellationTokenSource, value, nameof( CancellationTokenSource ));
        }

        private void OnCancellationTokenSourceChanged() => IsBusy = ( CancellationTokenSource != null );


        private bool _IsBusy = false;
        public bool IsBusy
        {
            get => _IsBusy;
            private set => SetProperty(ref _IsBusy, value, nameof( IsBusy ));
        }


        /// <summary>
        /// ステータス
        /// </summary>
        private LoadStatus _Status = LoadStatus.None;
        /// <summary>
        /// Changed only inside this class, by LoadAsync, ClearItems and the collection-change
        /// handler.
        /// </summary>
        public LoadStatus Status
        {
            get => _Status;
            private set => SetProperty(ref _Status, value, nameof( Status ));
        }

        private void OnStatusChanged() => IsLoading = ( Status == LoadStatus.Loading || Status == LoadStatus.Reloading || Status == LoadStatus.LoadingMore || Status == LoadStatus.Pending );


        private bool _IsLoading = false;
        public bool IsLoading
        {
            get => _IsLoading;
            private set => SetProperty(ref _IsLoading, value, nameof( IsLoading ));
        }


        private TimeSpan _PendingTimespan = TimeSpan.Zero;
        public TimeSpan PendingTimespan
        {
            get => _PendingTimespan;
            set => SetProperty(ref _PendingTimespan, value, nameof( PendingTimespan ));
        }


        private TItem _SelectedItem = default;
        public TItem SelectedItem
        {
            get => _SelectedItem;
            set
            {
                // A non-null value that is not in the collection is ignored and the current
                // selection stays; null always clears it.
                if( value != null && this.Contains(value) == false ) return;
                SetProperty(ref _SelectedItem, value, nameof( SelectedItem ));
            }
        }

        object ILoadingCollection.SelectedItem
        {
            get => SelectedItem;
            // The cast throws InvalidCastException for a value that is not a TItem; null passes
            // through and clears the selection.
            set => SelectedItem = (TItem)value;
        }


        private bool _HasItems = false;
        public bool HasItems
        {
            get => _HasItems;
            private set => SetProperty(ref _HasItems, value, nameof( HasItems ));
        }

        #endregion


        #region Methods

        /// <summary>
        /// Runs when the collection is cleared. Cancelling first makes a running load skip its
        /// status updates, so the None set at the end stands.
        /// </summary>
        protected override void ClearItems()
        {
            if( CancellationTokenSource != null )
            {
                CancellationTokenSource.Cancel();
                CancellationTokenSource = null;
            }

            ErrorMessage = null;
            SelectedItem = null;

            ClearItemsOnly();
            Status = LoadStatus.None;
        }

        protected void ClearItemsOnly()
        {
            // Calls base.ClearItems directly and so bypasses this class's override, which lets a
            // load empty the list without cancelling itself or resetting Status.
            if( this.Count > 0 ) base.ClearItems();
        }


        public Task<int> LoadAsync(LoadItemCollectionAsyncCallback<TItem> loadCallback, CancellationToken cancellationToken) => LoadAsync(loadCallback, TimeSpan.Zero, true, cancellationToken);

        public Task<int> LoadAsync(LoadItemCollectionAsyncCallback<TItem> loadCallback, TimeSpan delay, CancellationToken cancellationToken) => LoadAsync(loadCallback, delay, true, cancellationToken);

        /// <summary>
        /// Returns the number of items added by this call, not the total. Cancellation and errors
        /// are rethrown after Status is updated, and Loaded is raised only after the items were
        /// added.
        /// </summary>
        public async Task<int> LoadAsync(LoadItemCollectionAsyncCallback<TItem> loadCallback, TimeSpan delay, bool clear, CancellationToken cancellationToken)
        {
            if( loadCallback == null ) throw new ArgumentNullException(nameof( loadCallback ), "The parameter must not be null.");

            if( CancellationTokenSource != null )
            {
                CancellationTokenSource.Cancel();
                CancellationTokenSource = null;
            }

            var hasLoaded = false;
            var count = 0;

            using( var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken) )
            {
                var isLoading = false;
                // Copied so the finally block cancels the timer under the same condition it was
                // started with.
                var pendingTimespan = PendingTimespan;
                this.CancellationTokenSource = cancellationTokenSource;

                try
                {
                    if( delay != TimeSpan.Zero )
                    {
                        await Task.Delay(delay, cancellationTokenSource.Token).ConfigureAwait(true);
                        cancellationTokenSource.Token.ThrowIfCancellationRequested();
                    }

                    isLoading = true;

                    // A load that is still running when PendingTimespan elapses switches to
                    // Pending, unless a newer call has replaced this token source. This needs a
                    // current synchronization context, or the scheduler call throws and the load
                    // ends in Error.
                    if( pendingTimespan > TimeSpan.Zero )
                    {
                        Task.Delay(pendingTimespan, cancellationTokenSource.Token)
                            .ContinueWith(task => { if( task.IsCanceled == false && cancellationTokenSource == this.CancellationTokenSource ) Status = LoadStatus.Pending; }, TaskScheduler.FromCurrentSynchronizationContext())
                            .Forget();
                    }

                    ErrorMessage = null;
                    // With clear false the existing items stay, so the selection is kept too.
                    if( clear ) SelectedItem = null;

                    // Example: Loaded with clear false becomes LoadingMore. Loaded with clear
                    // true, or Error, Reloading or Pending, becomes Reloading. None, NoData and
                    // Canceled become Loading.
                    Status = ( Status == LoadStatus.Loaded && clear == false ? LoadStatus.LoadingMore : ( Status == LoadStatus.Loaded || Status == LoadStatus.Error || Status == LoadStatus.Reloading || Status == LoadStatus.Pending ? LoadStatus.Reloading : LoadStatus.Loading ) );

                    var items = await loadCallback(cancellationTokenSource.Token).ConfigureAwait(true);
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();

                    // Example: with 10 items and clear false, a callback returning 5 items makes
                    // count 5 and Count 15; with clear true, Count ends at 5.
                    count = AddItems(items, clear);
                    // Status is based on the whole collection, so appending zero items to a filled
                    // list still gives Loaded.
                    Status = ( this.Count > 0 ? LoadStatus.Loaded : LoadStatus.NoData );

                    hasLoaded = true;
                }
                catch( OperationCanceledException )
                {
                    if( isLoading && this.CancellationTokenSource == cancellationTokenSource )
                    {
                        // With clear true the list is emptied so earlier results do not show under
                        // Canceled. With clear false the earlier items remain.
                        if( clear ) ClearItemsOnly();
                        Status = LoadStatus.Canceled;
                    }
                    throw;
                }
                catch( Exception exception )
                {
                    if( isLoading && this.CancellationTokenSource == cancellationTokenSource )
                    {
                        // With clear false, any items AddItems appended before an enumeration
                        // error stay in the list under Error.
                        if( clear ) ClearItemsOnly();
                        ErrorMessage = exception.Message;
                        Status = LoadStatus.Error;
                    }
                    throw;
                }
                finally
                {
                    if( this.CancellationTokenSource == cancellationTokenSource ) this.CancellationTokenSource = null;
                    // Cancelled before the using block disposes the source, so a pending timer
                    // that has not fired yet stops.
                    if( isLoading && pendingTimespan > TimeSpan.Zero ) cancellationTokenSource.Cancel();
                }
            }

            if( hasLoaded ) Loaded.RaiseEvent(this);
            return count;
        }


        /// <summary>
        /// Adds items with notifications suspended. The finally block resumes them even when
        /// enumerating the items throws. A null sequence adds nothing and returns 0, but with clear
        /// true the list is still emptied.
        /// </summary>
        protected int AddItems(IEnumerable<TItem> items, bool clear)
        {
            var count = 0;

            this.SuspendNotifications();

            try
            {
                if( clear ) ClearItemsOnly();

                if( items != null )
                {
                    foreach( var item in items )
                    {
                        this.Add(item);
                        count++;
                    }
                }
            }
            finally
            {
                this.ResumeNotifications();
            }

            return count;
        }


        private string _ErrorMessage = null;
        public string ErrorMessage
        {
            get => _ErrorMessage;
            private set => SetProperty(ref _ErrorMessage, value, nameof( ErrorMessage ));
        }

        #endregion


        #region Events

        public event EventHandler Loaded;

        #endregion
    }
}
