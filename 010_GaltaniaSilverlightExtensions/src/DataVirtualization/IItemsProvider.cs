/*
 * Declares a paged data source that returns a total count, delivers fetched ranges through a
 * callback, and supplies a default item per index.
 */
using System;
using System.Collections.Generic;
namespace Galtania.Silverlight.Extensions.DataVirtualization
{
    public interface IItemsProvider<T>
    {
        int FetchCount();
        void FetchRange(int startIndex, int count, Action<IList<T>> callback);
        T GetDefault(int index);
    }
}
