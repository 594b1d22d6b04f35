/*
 * Holds a fixed item list that XAML fills through the Items content property; the grid view
 * subclass fixes the element type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Galtania.Silverlight.Extensions.Behaviors
{
    [ContentProperty("Items")]
    public class GridViewContextMenuProvider : ContextMenuProvider<GridViewDataControl>
    {
    }

    public class ContextMenuProvider<T> : IContextMenuProvider<T> where T : FrameworkElement
    {
        private readonly List<RadMenuItem> _Items = new List<RadMenuItem>();
        public List<RadMenuItem> Items
        {
            get { return _Items; }
        }

        /// <summary>
        /// Ignores the element and returns the same item instances every call, which is why callers
        /// detach them first.
        /// </summary>
        public IEnumerable<RadMenuItem> GetMenuItems(T element)
        {
            return _Items;
        }
    }
}
