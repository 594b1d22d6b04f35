/*
 * Declares a source of Telerik RadMenuItem entries for a given element of FrameworkElement subtype
 * T.
 */
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;

namespace Galtania.Silverlight.Extensions.Behaviors
{
    public interface IContextMenuProvider<T> where T : FrameworkElement
    {
        IEnumerable<RadMenuItem> GetMenuItems(T element);
    }
}
