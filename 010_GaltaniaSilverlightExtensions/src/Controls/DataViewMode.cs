/*
 * Lists the ways data can be shown: not at all, as a chart, or as a grid.
 */
namespace Galtania.Silverlight.Extensions.Controls
{
    public enum DataViewMode
    {
        None,
        Chart,
        Grid
    }
}
