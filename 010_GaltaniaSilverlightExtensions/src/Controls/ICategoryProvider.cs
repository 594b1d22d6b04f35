/*
 * Declares a lookup that returns the category names available beneath a given path of names.
 */
using System.Collections.Generic;

namespace Galtania.Silverlight.Extensions.Controls
{
    public interface ICategoryProvider
    {
        IEnumerable<string> GetAvailableCategories(IEnumerable<string> path);

    }
}
