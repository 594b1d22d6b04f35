// Stand-in for Telerik UI for WPF, written from this project's callers: context menu, menu and
// menu items on their WPF counterparts.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadContextMenu : ContextMenu
    {
        public static readonly new DependencyProperty ContextMenuProperty =
            DependencyProperty.RegisterAttached("ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu), new PropertyMetadata(null, OnContextMenuChanged));

        private DependencyObject _ClickedSource;

        /// <summary>Raised before the menu shows, while GetClickedElement already knows the clicked element.</summary>
        public event RoutedEventHandler Opening;

        public static void SetContextMenu(DependencyObject element, RadContextMenu value)
        {
            element.SetValue(ContextMenuProperty, value);
        }

        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element)
            {
                element.ContextMenuOpening -= element_ContextMenuOpening;
                element.ContextMenu = (ContextMenu)e.NewValue;
                if (e.NewValue != null)
                    element.ContextMenuOpening += element_ContextMenuOpening;
            }
        }

        private static void element_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var menu = (RadContextMenu)((DependencyObject)sender).GetValue(ContextMenuProperty);
            if (menu == null)
                return;
            menu._ClickedSource = e.OriginalSource as DependencyObject ?? Mouse.DirectlyOver as DependencyObject;
            menu.Opening?.Invoke(menu, new RadRoutedEventArgs());
        }

        /// <summary>The clicked element or its nearest ancestor of type T; null if there is none.</summary>
        public T GetClickedElement<T>() where T : DependencyObject
        {
            var current = _ClickedSource;
            while (current != null)
            {
                if (current is T found)
                    return found;
                current = current is Visual || current is System.Windows.Media.Media3D.Visual3D
                    ? VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current)
                    : LogicalTreeHelper.GetParent(current);
            }
            return null;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadMenuItem();
        }
    }

    public class RadMenu : Menu
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(RadMenu), new PropertyMetadata(Orientation.Horizontal, OnOrientationChanged));

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        private static void OnOrientationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, e.NewValue);
            ((RadMenu)d).ItemsPanel = new ItemsPanelTemplate(panel);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadMenuItem();
        }
    }

    public class RadMenuItem : MenuItem
    {
        public static readonly new RoutedEvent ClickEvent =
            EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadMenuItem));

        public static readonly DependencyProperty IsSeparatorProperty =
            DependencyProperty.Register("IsSeparator", typeof(bool), typeof(RadMenuItem), new PropertyMetadata(false, OnIsSeparatorChanged));

        private static ControlTemplate _SeparatorTemplate;

        public new event RadRoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        /// <summary>A separator item shows as a line and cannot be clicked.</summary>
        public bool IsSeparator
        {
            get { return (bool)GetValue(IsSeparatorProperty); }
            set { SetValue(IsSeparatorProperty, value); }
        }

        private static void OnIsSeparatorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (RadMenuItem)d;
            if ((bool)e.NewValue)
            {
                if (_SeparatorTemplate == null)
                    _SeparatorTemplate = new ControlTemplate(typeof(RadMenuItem)) { VisualTree = new FrameworkElementFactory(typeof(Separator)) };
                item.Template = _SeparatorTemplate;
                item.IsEnabled = false;
            }
            else
            {
                item.ClearValue(TemplateProperty);
                item.ClearValue(IsEnabledProperty);
            }
        }

        protected override void OnClick()
        {
            base.OnClick();
            RaiseEvent(new RadRoutedEventArgs(ClickEvent, this));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadMenuItem();
        }
    }
}
