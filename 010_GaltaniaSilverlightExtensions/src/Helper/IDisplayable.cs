/*
 * An item that supplies its own display text for lists and selection summaries.
 */
namespace Galtania.Silverlight.Extensions.Helper
{
    public interface IDisplayable
    {
        string VisibleName { get; }
    }
}
