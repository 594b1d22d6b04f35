/*
 * The value a grid column filters an item by: the item's value of the column's data member, as
 * the column filter compares it (unformatted, unconverted). Columns without a data member have none.
 */
using Galtania.Silverlight.Extensions.Helpers;
using Telerik.Windows.Controls;

namespace Galtania.Framework.Silverlight.Extensions.Helpers
{
    public static class GridViewColumnFilterExtensions
    {
        public static object GetFilterValue(this GridViewColumn column, object item)
        {
            return item != null && column is GridViewBoundColumnBase boundColumn && boundColumn.DataMemberBinding != null
                ? item.Evaluate(boundColumn.GetDataMemberName())
                : null;
        }
    }
}
