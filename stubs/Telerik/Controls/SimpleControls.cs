// Stand-in for Telerik UI for WPF, written from this project's callers: controls that keep their
// state on the nearest WPF control.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// An Expander with nothing added, so it opens and closes at once, unlike Telerik's
    /// RadExpander, which can animate expanding and collapsing.
    /// </summary>
    public class RadExpander : Expander
    {
    }

    public class RadTabControl : TabControl
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTabItem();
        }
    }

    public class RadTabItem : TabItem
    {
    }

    public class RadSlider : Slider
    {
    }

    public class RadWatermarkTextBox : TextBox
    {
        public static readonly DependencyProperty WatermarkContentProperty =
            DependencyProperty.Register("WatermarkContent", typeof(object), typeof(RadWatermarkTextBox), new PropertyMetadata(null));

        static RadWatermarkTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadWatermarkTextBox), new FrameworkPropertyMetadata(typeof(RadWatermarkTextBox)));
        }

        /// <summary>Shown while the text box is empty.</summary>
        public object WatermarkContent
        {
            get { return GetValue(WatermarkContentProperty); }
            set { SetValue(WatermarkContentProperty, value); }
        }
    }

    /// <summary>A tree view whose containers are RadTreeViewItems; ItemPrepared is raised for each prepared container.</summary>
    public class RadTreeView : TreeView
    {
        public event EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            OnItemPrepared((RadTreeViewItem)element);
        }

        internal void OnItemPrepared(RadTreeViewItem item)
        {
            ItemPrepared?.Invoke(this, new RadTreeViewItemPreparedEventArgs(item));
        }
    }

    public class RadTreeViewItem : TreeViewItem
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ItemsControl owner = this;
            while (owner != null && !(owner is RadTreeView))
                owner = ItemsControlFromItemContainer(owner);
            (owner as RadTreeView)?.OnItemPrepared((RadTreeViewItem)element);
        }
    }

    public class RadTreeViewItemPreparedEventArgs : RadRoutedEventArgs
    {
        public RadTreeViewItemPreparedEventArgs(RadTreeViewItem preparedItem)
        {
            PreparedItem = preparedItem;
        }

        public RadTreeViewItem PreparedItem { get; }
    }

    public enum ExpandMode
    {
        Single,
        Multiple,
    }

    /// <summary>A stack of RadPanelBarItems; in Single mode expanding one collapses the others.</summary>
    public class RadPanelBar : ItemsControl
    {
        public ExpandMode ExpandMode { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadPanelBarItem();
        }
    }

    /// <summary>
    /// Containers here are plain Expanders with no items of their own, so panel bar items do not
    /// nest, unlike Telerik's RadPanelBarItem, which derives from RadTreeViewItem and can hold
    /// child items.
    /// </summary>
    public class RadPanelBarItem : Expander
    {
        protected override void OnExpanded()
        {
            base.OnExpanded();
            if (ItemsControl.ItemsControlFromItemContainer(this) is RadPanelBar panelBar && panelBar.ExpandMode == ExpandMode.Single)
            {
                foreach (var item in panelBar.Items)
                {
                    if (panelBar.ItemContainerGenerator.ContainerFromItem(item) is RadPanelBarItem other && other != this)
                        other.IsExpanded = false;
                }
            }
        }
    }

    /// <summary>Picks a colour from a palette (see Themes/Generic.xaml).</summary>
    public class RadColorSelector : Control
    {
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color), typeof(RadColorSelector),
                new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        static RadColorSelector()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadColorSelector), new FrameworkPropertyMetadata(typeof(RadColorSelector)));
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }
    }

    public class RadGallery : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadGalleryItem();
        }
    }

    public class RadGalleryItem : ListBoxItem
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(RadGalleryItem), new PropertyMetadata(null, OnHeaderChanged));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        // The header shows as content unless other content is set (a container generated for a data item shows the item).
        private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (RadGalleryItem)d;
            if (item.Content == null || Equals(item.Content, e.OldValue))
                item.Content = e.NewValue;
        }
    }

    public class RadRibbonView : ItemsControl
    {
        /// <summary>Kept only: the stand-in shows no application button.</summary>
        public Visibility ApplicationButtonVisibility { get; set; }
    }

    public class RadRibbonTab : HeaderedItemsControl
    {
        static RadRibbonTab()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadRibbonTab), new FrameworkPropertyMetadata(typeof(RadRibbonTab)));
        }
    }

    public class RadRibbonGroup : HeaderedItemsControl
    {
        static RadRibbonGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadRibbonGroup), new FrameworkPropertyMetadata(typeof(RadRibbonGroup)));
        }
    }
}
