/*
 * Extension methods and attached properties for WPF controls. AddFaultInformation marks a control
 * as faulty: it saves the normal background, swaps in an error brush and appends each message to
 * the tooltip, and ResetFaultInformation undoes this. The AddCommand helpers add
 * GridMenuRelayCommand items to Telerik menus and bind each item's Visibility to its command. A
 * CharacterCasing attached property keeps a single CharacterCasingBehavior added, updated or
 * removed to match its value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Galtania.Framework.WPFNetCore.Extensions.Commands;
using Galtania.Silverlight.Extensions.Behaviors;
using Microsoft.Xaml.Behaviors;
using System.Linq;
using Telerik.Windows.Controls;

namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    public static class ControlExtensions
    {
        #region ErrorBrush Setter/Getter
        /// <summary>
        /// Per-control override of the error background. Null means the defaults chosen in
        /// getErrorBrush are used.
        /// </summary>
        public static readonly DependencyProperty ErrorBrushProperty = DependencyProperty.RegisterAttached("ErrorBrush", typeof(System.Windows.Media.Brush), typeof(ControlExtensions), new PropertyMetadata(null));
        public static readonly Brush ERROR_BRUSH = new LinearGradientBrush(new GradientStopCollection() { new GradientStop() { Color = Color.FromArgb(255, 245, 222, 179), Offset = 0.1 }, new GradientStop() { Color = Color.FromArgb(220, 245, 222, 179), Offset = 0.6 } }, 90);
        public static readonly Brush ERROR_BRUSH_DARK = new SolidColorBrush(Color.FromArgb(255, 245, 160, 0));

        /// <summary>
        /// Get the value of the ErrorBrushProperty
        /// </summary>
        /// <param name="obj">The dependency object upon which to retrieve the value</param>
        /// <returns>The value of the attached property</returns>
        public static Brush GetErrorBrush(this DependencyObject obj)
        {
            return (Brush)obj.GetValue(ErrorBrushProperty);
        }

        /// <summary>
        /// Specify a value for the ErrorBrushProperty
        /// </summary>
        /// <param name="obj">The dependency object upon which to set the property value</param>
        /// <param name="value">The value upon which to set the property</param>
        public static void SetErrorBrush(this DependencyObject obj, Brush value)
        {
            obj.SetValue(ErrorBrushProperty, value);
        }
        #endregion ErrorBrush Setter/Getter

        /// <summary>
        /// Returns the element's top-left corner in the coordinates of the main window, or (0,0)
        /// when there is no main window.
        /// </summary>
        public static Point GetAbsolutePosition(this UIElement uiElement)
        {
            var target = Application.Current.MainWindow;
            if (target is null)
            {
                return default;
            }

            var ttv = uiElement.TransformToVisual(target);
            return ttv.Transform(new Point(0, 0));
        }

        #region AddFaultInformation()
        /// <summary>
        /// ErrorCount counts AddFaultInformation calls since the last reset. NormalBackground holds
        /// the background saved before the first fault.
        /// </summary>
        public static readonly DependencyProperty ErrorCountProperty = DependencyProperty.RegisterAttached("ErrorCount", typeof(int), typeof(ControlExtensions), new PropertyMetadata(0));
        public static readonly DependencyProperty NormalBackgroundProperty = DependencyProperty.RegisterAttached("NormalBackground", typeof(Brush), typeof(ControlExtensions), null);

        /// <summary>
        /// Order of choice: an explicit ErrorBrush, then a solid brush for a ComboBox, then the
        /// gradient brush for other controls.
        /// </summary>
        static Brush getErrorBrush(Control control)
        {
            var brush = GetErrorBrush(control);
            if (brush != null)
            {
                return brush;
            }

            if (control is ComboBox)
            {
                return ERROR_BRUSH_DARK;
            }

            return ERROR_BRUSH;
        }

        static void SetErrorCount(this Control element, int value)
        { element.SetValue(ErrorCountProperty, value); }
        static int GetErrorCount(this Control element)
        { return (int)element.GetValue(ErrorCountProperty); }

        static void SetNormalBackground(this Control element, Brush value)
        { element.SetValue(NormalBackgroundProperty, value); }
        static Brush GetNormalBackground(this Control element)
        { return (Brush)element.GetValue(NormalBackgroundProperty); }

        public static void ResetFaultInformation(this Control control)
        {
            // Brush has no overloaded ==, so this is a reference comparison. The reset only acts
            // while the control still shows the current error brush.
            if (control.Background == getErrorBrush(control))
            {
                control.Background = GetNormalBackground(control);
                control.SetErrorCount(0);
                // Removes the whole tooltip, including any tooltip that was there before the first
                // fault.
                ToolTipService.SetToolTip(control, null);
            }
        }

        public static int AddFaultInformation(this Control control, string message)
        {
            var count = control.GetErrorCount();
            // Only the first fault saves the background, so later faults don't save the error
            // brush as the normal one.
            if (count == 0)
            {
                control.SetNormalBackground(control.Background);
            }

            count++;
            control.SetErrorCount(count);
            control.Background = getErrorBrush(control);

            // A tooltip that is not a string is replaced by the message. Example: faults "A" then
            // "B" give the tooltip "A\nB" and return 2.
            var tip = ToolTipService.GetToolTip(control) as string;
            if (tip != null)
            {
                tip = tip + '\n' + message;
            }
            else
            {
                tip = message;
            }
            ToolTipService.SetToolTip(control, tip);
            return count;
        }
        #endregion

        #region Add Commands to AccessMenu
        internal static RadMenuItem AddCommand(this RadContextMenu contextMenu, GridMenuRelayCommand command, int index)
        {
            RadMenuItem item = new RadMenuItem() { Header = command.Name, Command = command };
            item.SetBinding(UIElement.VisibilityProperty, new Binding("Visibility") { Source = command });
            // An index of -1 appends the item at the end of the menu.
            if (index != -1)
            {
                contextMenu.Items.Insert(index, item);
            }
            else
            {
                contextMenu.Items.Add(item);
            }
            return item;
        }

        internal static RadMenuItem AddCommand(this RadContextMenu contextMenu, GridMenuRelayCommand command)
        {
            return AddCommand(contextMenu, command, -1);
        }

        /// <summary>
        /// Submenu variant: the item is always appended.
        /// </summary>
        internal static RadMenuItem AddCommand(this RadMenuItem parentMenu, GridMenuRelayCommand command)
        {
            RadMenuItem item = new RadMenuItem() { Command = command, Header = command.Name };
            item.SetBinding(UIElement.VisibilityProperty, new Binding("Visibility") { Source = command });
            parentMenu.Items.Add(item);
            return item;
        }



        #endregion Add Commands to AccessMenu

        #region CharacterCasingProperty
        public static readonly DependencyProperty CharacterCasingProperty = DependencyProperty.RegisterAttached(
                "CharacterCasing", typeof(CharacterCasing), typeof(ControlExtensions),
                new PropertyMetadata(CharacterCasing.Normal, OnCharacterCasingChanged));

        public static CharacterCasing GetCharacterCasing(DependencyObject obj)
        {
            return (CharacterCasing)obj.GetValue(CharacterCasingProperty);
        }

        public static void SetCharacterCasing(DependencyObject obj, CharacterCasing value)
        {
            obj.SetValue(CharacterCasingProperty, value);
        }

        /// <summary>
        /// CharacterCasing.Normal removes the behavior. Any other value updates the existing
        /// behavior or adds a new one, so at most one CharacterCasingBehavior is managed this way.
        /// </summary>
        static void OnCharacterCasingChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var behaviors = Interaction.GetBehaviors(o);
            var existingBehavior = behaviors.OfType<CharacterCasingBehavior>().FirstOrDefault();
            var charCasing = (CharacterCasing)e.NewValue;
            if (charCasing == CharacterCasing.Normal)
            {
                if (existingBehavior != null)
                    behaviors.Remove(existingBehavior);
            }
            else
            {
                if (existingBehavior != null)
                    existingBehavior.CharacterCasing = charCasing;
                else
                {
                    existingBehavior = new CharacterCasingBehavior()
                    {
                        CharacterCasing = charCasing
                    };
                    behaviors.Add(existingBehavior);
                }
            }
        }
        #endregion
    }
}
