/*
 * Declares a list exposed for filtering, together with its settable filter text.
 */
using System.Collections;

namespace Galtania.Silverlight.Extensions.Structures
{
    public interface IFilterable
    {
        string FilterText { get; set; }
        IList FilterableList { get; }
    }
}
