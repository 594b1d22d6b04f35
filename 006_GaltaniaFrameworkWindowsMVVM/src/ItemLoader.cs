/*
 * Loads one value of TItem through an async callback supplied by the caller, and exposes the
 * result as bindable state: Item, Status, ErrorMessage, IsBusy and IsLoading. IsBusy tracks
 * whether a CancellationTokenSource is held, and IsLoading tracks Status, through the handlers the
 * constructor registers. Setting Item changes Status only while no load is running. Each LoadAsync
 * call cancels the previous one so only the newest call writes results, and Clear cancels and
 * resets everything.
 */
using System;
using System.Threading;
using System.Threading.Tasks;


namespace Galtania.Framework.Windows.MVVM
{
    public class ItemLoader<TItem> : AbstractBusinessObjectBase, IItemLoader
    {
        #region Constructors

        /// <summary>
        /// Handlers are registered by property name; the three below derive IsBusy, IsLoading and
        /// Status from the properties they watch.
        /// </summary>
        public ItemLoader()
        {
            AddPropertyAction(nameof( CancellationTokenSource ), OnCancellationTokenSourceChanged);
            AddPropertyAction(nameof( Status ), OnStatusChanged);
            AddPropertyAction(nameof( Item ), OnItemChanged);
        }

        #endregion


        #region Properties

        public Type ItemType => typeof( TItem );


        private CancellationTokenSource _CancellationTokenSource = null;
        private CancellationTokenSource CancellationTokenSource
        {
            get => _CancellationTokenSource;
            set => SetProperty(ref _CancellationTokenSource, value, nameof( CancellationTokenSource ));
        }

        /// <summary>
        /// IsBusy is true from the moment LoadAsync stores its token source, including any initial
        /// delay, until the finally block releases it.
        /// </summary>
        private void OnCancellationTokenSourceChanged() => IsBusy = ( CancellationTokenSource != null );


        private bool _IsBusy = false;
        public bool IsBusy
        {
            get => _IsBusy;
            private set => SetProperty(ref _IsBusy, value, nameof( IsBusy ));
        }


        /// <summary>
        /// Cancelling first makes a running LoadAsync see a different token source in its catch
        /// block, so it leaves ErrorMessage and Status alone and this reset to None stands.
        /// </summary>
        public virtual void Clear()
        {
            if( CancellationTokenSource != null )
            {
                CancellationTokenSource.Cancel();
                CancellationTokenSource = null;
            }

            ErrorMessage = null;
            Item = default;
            Status = LoadStatus.None;
        }


        private TItem _Item = default;
        public TItem Item
        {
            get => _Item;
            set => SetProperty(ref _Item, value, nameof( Item ));
        }

        /// <summary>
        /// During a load LoadAsync sets Status itself. When Item is set outside a load, Status
        /// becomes Loaded or NoData depending on whether Item equals default(TItem).
        /// </summary>
        private void OnItemChanged()
        {
            if( IsBusy == false )
            {
                Status = ( object.Equals(Item, default(TItem)) == false ? LoadStatus.Loaded : LoadStatus.NoData );
            }
        }


        private LoadStatus _Status = LoadStatus.None;
        public LoadStatus Status
        {
            get => _Status;
            private set => SetProperty(ref _Status, value, nameof( Status ));
        }

        /// <summary>
        /// Pending counts as loading, so a slow load still reports IsLoading after the pending
        /// timer changes its Status.
        /// </summary>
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

        #endregion


        #region Methods

        public Task LoadAsync(Func<CancellationToken, Task<TItem>> loadCallback, CancellationToken cancellationToken) => LoadAsync(loadCallback, TimeSpan.Zero, cancellationToken);

        /// <summary>
        /// Cancellation and failures are rethrown to the caller after Status is updated. Loaded is
        /// raised only when the callback's result was stored.
        /// </summary>
        public async Task LoadAsync(Func<CancellationToken, Task<TItem>> loadCallback, TimeSpan delay, CancellationToken cancellationToken)
        {
            if( loadCallback == null ) throw new ArgumentNullException(nameof( loadCallback ), "The parameter must not be null.");

            // A newer call supersedes the running one: the old load finds a different token source
            // in its catch and finally blocks and leaves the state to this call.
            if( CancellationTokenSource != null )
            {
                CancellationTokenSource.Cancel();
                CancellationTokenSource = null;
            }

            using( var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken) )
            {
                // isLoading stays false while only the delay is running, so cancelling during the
                // delay changes no Status.
                var isLoading = false;
                // Copied so the finally block tests the same value the timer was started with,
                // even if PendingTimespan changes in the meantime.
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

                    // Example: with a PendingTimespan of 2 seconds and a callback that takes 5,
                    // Status goes to Loading and then to Pending after 2 seconds. A 1-second
                    // callback finishes first, and the finally block cancels the timer.
                    // FromCurrentSynchronizationContext throws when there is no current context,
                    // which ends the load in Error.
                    if( pendingTimespan > TimeSpan.Zero )
                    {
                        Task.Delay(pendingTimespan, cancellationTokenSource.Token)
                            .ContinueWith(task => { if( task.IsCanceled == false && cancellationTokenSource == this.CancellationTokenSource ) Status = LoadStatus.Pending; }, TaskScheduler.FromCurrentSynchronizationContext())
                            .Forget();
                    }

                    ErrorMessage = null;
                    Item = default;
                    // Example: from Loaded, Error, Reloading or Pending the new status is
                    // Reloading; from None, NoData or Canceled it is Loading. Item was reset just
                    // above while IsBusy was true, so OnItemChanged did not override this.
                    Status = ( Status == LoadStatus.Loaded || Status == LoadStatus.Error || Status == LoadStatus.Reloading || Status == LoadStatus.Pending ? LoadStatus.Reloading : LoadStatus.Loading );

                    var item = await loadCallback(cancellationTokenSource.Token).ConfigureAwait(true);
                    // A cancel that arrives just as the callback finishes still counts as a
                    // cancel, so no stale result is stored.
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();

                    Item = item;
                    Status = ( Item != null ? LoadStatus.Loaded : LoadStatus.NoData );
                }
                catch( OperationCanceledException )
                {
                    if( isLoading && this.CancellationTokenSource == cancellationTokenSource ) Status = LoadStatus.Canceled;
                    throw;
                }
                catch( Exception exception )
                {
                    if( isLoading && this.CancellationTokenSource == cancellationTokenSource )
                    {
                        ErrorMessage = exception.Message;
                        Status = LoadStatus.Error;
                    }
                    throw;
                }
                finally
                {
                    if( this.CancellationTokenSource == cancellationTokenSource ) this.CancellationTokenSource = null;
                    // Cancelling the linked source before the using block disposes it stops a
                    // pending timer that has not fired yet.
                    if( isLoading && pendingTimespan > TimeSpan.Zero ) cancellationTokenSource.Cancel();
                }
            }

            Loaded.RaiseEvent(this);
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


        #region IItemLoadingObject Interface

        object IItemLoader.Item => Item;

        #endregion
    }
}
