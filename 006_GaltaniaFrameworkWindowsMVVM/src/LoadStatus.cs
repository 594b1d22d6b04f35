/*
 * Shared loading types: a LoadItemCollectionAsyncCallback produces items asynchronously and takes
 * a cancellation token, while IItemLoader and ILoadingCollection expose the loaded item and the
 * selection untyped, as object.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Galtania.Framework.Windows.MVVM
{
    /// <summary>
    /// Zustand eines Ladevorgangs von <see cref="ItemLoader{TItem}"/> und <see cref="LoadingCollection{TItem}"/>.
    /// </summary>
    public enum LoadStatus
    {
        None,
        Loading,
        Reloading,
        LoadingMore,
        Pending,
        Loaded,
        NoData,
        Canceled,
        Error
    }

    public delegate Task<IEnumerable<TItem>> LoadItemCollectionAsyncCallback<TItem>(CancellationToken cancellationToken);

    public interface IItemLoader
    {
        object Item { get; }
    }

    public interface ILoadingCollection
    {
        object SelectedItem { get; set; }
    }
}
