/*
 * Builds the summary text of a multi-select list from the selected items and the total number
 * of items (DefaultItemsNameConverter, SelectedItemsWrapper).
 */
using System.Collections;

namespace Galtania.Silverlight.Extensions.Helper
{
    public interface ISelectedItemsNameConverter
    {
        string GetText(IList selectedItems, int itemCount);
    }
}
