/*
 * Shows a message in a modal OKCancelWindow. The two shorter overloads fill in defaults and
 * forward to the full one: an OK button, no closed handler and no owner. The full overload builds
 * a fixed, non-movable window of at most 640 by 480.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Telerik.Windows.Controls;

namespace Galtania.Silverlight.Extensions.Controls
{
    public static class FcMessageBox
    {
        public static void ShowMessageBox(string title, string message)
        {
            ShowMessageBox(title, message, MessageBoxButton.OK, null);
        }

        public static void ShowMessageBox(string title, string message, MessageBoxButton buttons, EventHandler<WindowClosedEventArgs> closedHandler)
        {
            ShowMessageBox(title, message, buttons, closedHandler, null);
        }

        public static void ShowMessageBox(string title, string message, MessageBoxButton buttons, EventHandler<WindowClosedEventArgs> closedHandler, ContentControl owner)
        {
            OKCancelWindow window = new OKCancelWindow();
            window.Header = title;
            window.Owner = owner;
            window.CanMove = false;
            // The dialog is centered on the owner when one is given, otherwise on the screen.
            window.WindowStartupLocation = owner == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;
            window.ResizeMode = ResizeMode.NoResize;
            window.MaxWidth = 640;
            window.MaxHeight = 480;
            // Long text wraps, and text beyond the size limits is cut at a word with an ellipsis.
            window.Content = new TextBlock { TextWrapping = TextWrapping.Wrap, Text = message, TextTrimming = TextTrimming.WordEllipsis };
            // Only OKCancel shows the cancel button; any other MessageBoxButton value collapses
            // it.
            window.CancelButtonVisibility = buttons == MessageBoxButton.OKCancel ? Visibility.Visible : Visibility.Collapsed;
            window.Closed += closedHandler;
            // The method returns nothing, so callers learn the outcome only through closedHandler.
            window.ShowDialog();
        }
    }
}
