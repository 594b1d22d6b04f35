/*
 * Sort directions have the values 1 and -1, so multiplying a comparison result by Descending
 * reverses its order.
 */
namespace Galtania.Silverlight.Extensions.Sorting
{
    public enum SortDirection
    {
        Ascending = 1,
        Descending = -1
    }
}
