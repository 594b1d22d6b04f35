/*
 * Gives a RadChart a context menu that always holds a print entry. Each time the menu opens, it
 * swaps in the extra items from the provider attached to the chart. The Opened handler first takes
 * out the items it added last time, then asks the provider again. Print reads an optional title
 * and subtitle from the chart's print settings and shows them in a modal preview dialog.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Xaml.Behaviors;
using Galtania.Framework.WPFNetCore.Extensions.Commands;
using Galtania.Silverlight.Extensions.Controls;
using Galtania.Silverlight.Extensions.Printing;
using Galtania.Silverlight.Extensions.TypeExtensions;
using Telerik.Windows.Controls;

namespace Galtania.Silverlight.Extensions.Behaviors
{
    public class ChartContextMenuBehavior : Behavior<RadChart>
    {
        /// <summary>
        /// Built once per behavior instance in the constructor; OnAttached adds it to the menu as
        /// its first fixed item.
        /// </summary>
        private readonly GridMenuRelayCommand _PrintCommand;
        public ChartContextMenuBehavior()
        {
            _PrintCommand = new GridMenuRelayCommand(Print, "Drucken/PDF...");
        }

        #region MenuItemsProperty
        /// <summary>
        /// Set on the chart itself and read on every menu opening, so changes take effect at the
        /// next opening; null leaves only the print item.
        /// </summary>
        public static readonly DependencyProperty ContextMenuProviderProperty =
            DependencyProperty.RegisterAttached("ContextMenuProvider", typeof(IContextMenuProvider<RadChart>),
                                                typeof(ChartContextMenuBehavior), new PropertyMetadata(null));

        public static IContextMenuProvider<RadChart> GetContextMenuProvider(DependencyObject obj)
        {
            return (IContextMenuProvider<RadChart>)obj.GetValue(ContextMenuProviderProperty);
        }

        public static void SetContextMenuProvider(DependencyObject obj, IContextMenuProvider<RadChart> value)
        {
            obj.SetValue(ContextMenuProviderProperty, value);
        }
        #endregion

        protected override void OnAttached()
        {
            base.OnAttached();

            // The menu is created once per attach; only the provider items change between
            // openings.
            var contextMenu = new RadContextMenu();
            contextMenu.Opened += contextMenu_Opened;

            contextMenu.AddCommand(_PrintCommand);
            RadContextMenu.SetContextMenu(AssociatedObject, contextMenu);
        }

        /// <summary>
        /// Remembers the provider items added at the last opening so they can be taken out again;
        /// without this they would pile up on each opening.
        /// </summary>
        private readonly List<RadMenuItem> _AddedAdditionalColumnItems = new List<RadMenuItem>();
        private void contextMenu_Opened(object sender, RoutedEventArgs e)
        {
            var contextMenu = (RadContextMenu)sender;

            foreach (var item in _AddedAdditionalColumnItems)
            {
                // A WPF element can have only one logical parent, so each item is detached before
                // it is discarded or reused.
                var parent = item.Parent as System.Windows.Controls.ItemsControl;
                if (parent != null)
                    parent.Items.Remove(item);

                item.DataContext = null;
            }

            _AddedAdditionalColumnItems.Clear();

            var menuItemsProvider = GetContextMenuProvider(AssociatedObject);

            if (menuItemsProvider != null)
            {
                foreach (var item in menuItemsProvider.GetMenuItems(AssociatedObject))
                {
                    var parent = item.Parent as System.Windows.Controls.ItemsControl;
                    if(parent != null)
                        parent.Items.Remove(item);

                    // Gives bindings and commands on the item the chart as their data source.
                    item.DataContext = AssociatedObject;
                    _AddedAdditionalColumnItems.Add(item);

                    contextMenu.Items.Add(item);
                }
            }
        }

        public void Print()
        {
            // Both stay null when no title provider is attached to the chart.
            string title = null;
            string subTitle = null;

            IPrintTitleProvider provider = PrintingSettings.GetPrintTitleProvider(AssociatedObject);
            if (provider != null)
            {
                title = provider.GetPrintTitle(AssociatedObject);
                subTitle = provider.GetPrintSubTitle(AssociatedObject);
            }

            var printPreview = new PrintPreviewDialog();
            printPreview.SetContent(AssociatedObject, title, subTitle);
            printPreview.ShowDialog();
        }
    }
}
