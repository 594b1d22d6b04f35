/*
 * Declares a callback that receives an ExtendedObservableCollection and the item added to or
 * removed from it.
 */
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using Galtania.Silverlight.Extensions.Structures;

namespace Telerik.Windows.Data
{
    public delegate void ItemAddedOrRemovedCallback<T>(ExtendedObservableCollection<T> collection, T item);
    
}
