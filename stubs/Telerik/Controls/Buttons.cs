// Stand-in for Telerik UI for WPF, written from this project's callers: buttons on their WPF
// counterparts. Their Click is raised with RadRoutedEventArgs, as ListSelectionControl expects.
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public enum ButtonSize
    {
        Large,
    }

    internal static class RadButtonClick
    {
        /// <summary>Raises ButtonBase.Click with RadRoutedEventArgs and runs the button's command.</summary>
        internal static void Raise(ButtonBase button)
        {
            button.RaiseEvent(new RadRoutedEventArgs(ButtonBase.ClickEvent, button));
            var command = button.Command;
            var parameter = button.CommandParameter;
            if (command is RoutedCommand routedCommand)
            {
                var target = button.CommandTarget ?? button;
                if (routedCommand.CanExecute(parameter, target))
                    routedCommand.Execute(parameter, target);
            }
            else if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }

    public class RadToggleButton : ToggleButton
    {
        protected override void OnClick()
        {
            OnToggle();
            RadButtonClick.Raise(this);
        }
    }

    /// <summary>A button that opens its DropDownContent in a popup when clicked.</summary>
    public class RadDropDownButton : Button
    {
        public static readonly RoutedEvent DropDownOpenedEvent =
            EventManager.RegisterRoutedEvent("DropDownOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadDropDownButton));

        public static readonly RoutedEvent DropDownClosedEvent =
            EventManager.RegisterRoutedEvent("DropDownClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadDropDownButton));

        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(RadDropDownButton),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsOpenChanged));

        public static readonly DependencyProperty DropDownContentProperty =
            DependencyProperty.Register("DropDownContent", typeof(object), typeof(RadDropDownButton), new PropertyMetadata(null));

        public static readonly DependencyProperty DropDownIndicatorVisibilityProperty =
            DependencyProperty.Register("DropDownIndicatorVisibility", typeof(Visibility), typeof(RadDropDownButton), new PropertyMetadata(Visibility.Visible));

        static RadDropDownButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadDropDownButton), new FrameworkPropertyMetadata(typeof(RadDropDownButton)));
        }

        public event RoutedEventHandler DropDownOpened
        {
            add { AddHandler(DropDownOpenedEvent, value); }
            remove { RemoveHandler(DropDownOpenedEvent, value); }
        }

        public event RoutedEventHandler DropDownClosed
        {
            add { AddHandler(DropDownClosedEvent, value); }
            remove { RemoveHandler(DropDownClosedEvent, value); }
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public object DropDownContent
        {
            get { return GetValue(DropDownContentProperty); }
            set { SetValue(DropDownContentProperty, value); }
        }

        public Visibility DropDownIndicatorVisibility
        {
            get { return (Visibility)GetValue(DropDownIndicatorVisibilityProperty); }
            set { SetValue(DropDownIndicatorVisibilityProperty, value); }
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (RadDropDownButton)d;
            button.RaiseEvent(new RadRoutedEventArgs((bool)e.NewValue ? DropDownOpenedEvent : DropDownClosedEvent, button));
        }

        protected override void OnClick()
        {
            IsOpen = !IsOpen;
            RadButtonClick.Raise(this);
        }
    }

    /// <summary>A drop-down button whose popup opens from a second part (see Themes/Generic.xaml); a click on the button itself only clicks.</summary>
    public class RadSplitButton : RadDropDownButton
    {
        public static readonly DependencyProperty DropDownWidthProperty =
            DependencyProperty.Register("DropDownWidth", typeof(double), typeof(RadSplitButton), new PropertyMetadata(double.NaN));

        static RadSplitButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadSplitButton), new FrameworkPropertyMetadata(typeof(RadSplitButton)));
        }

        public double DropDownWidth
        {
            get { return (double)GetValue(DropDownWidthProperty); }
            set { SetValue(DropDownWidthProperty, value); }
        }

        protected override void OnClick()
        {
            RadButtonClick.Raise(this);
        }
    }

    public class RadHyperlinkButton : Button
    {
        static RadHyperlinkButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadHyperlinkButton), new FrameworkPropertyMetadata(typeof(RadHyperlinkButton)));
        }

        /// <summary>
        /// NavigateUri is a plain property here, so it cannot be the target of a binding, unlike
        /// Telerik's RadHyperlinkButton, where it is a dependency property.
        /// </summary>
        public Uri NavigateUri { get; set; }

        /// <summary>Kept only: the link always opens in the system's browser.</summary>
        public string TargetName { get; set; }

        /// <summary>Raises Click, then opens NavigateUri (if set) in the system's browser.</summary>
        protected override void OnClick()
        {
            RadButtonClick.Raise(this);
            var uri = NavigateUri;
            if (uri != null)
                Process.Start(new ProcessStartInfo(uri.IsAbsoluteUri ? uri.AbsoluteUri : uri.OriginalString) { UseShellExecute = true });
        }
    }

    public class RadRibbonButton : Button
    {
        /// <summary>The text the button shows as its content.</summary>
        public string Text
        {
            get { return Content as string; }
            set { Content = value; }
        }

        protected override void OnClick()
        {
            RadButtonClick.Raise(this);
        }
    }

    public class RadRibbonSplitButton : RadSplitButton
    {
        /// <summary>The text the button shows as its content.</summary>
        public string Text
        {
            get { return Content as string; }
            set { Content = value; }
        }

        /// <summary>
        /// Size is only stored here and does not change the button's look, whereas in Telerik's
        /// ribbon it is a dependency property that switches the button between its small, medium
        /// and large layouts.
        /// </summary>
        public ButtonSize Size { get; set; }
    }
}
