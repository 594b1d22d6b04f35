/*
 * Hosts page content under a canvas layer for dialog windows and overlays, with a disabler element
 * that fades in and a blur on the page while anything is shown. The static OpenRootPageDialog and
 * CloseRootPageDialog, which DialogContent's Show and Close call, put content into a modal system
 * window owned by the application's main window rather than onto a page. On the page, ShowOverlay
 * adds a stretched element to the canvas and animates it in. HideOverlay animates the element out;
 * when that finishes, clearDialogContainer empties the canvas and removes the head of DialogQueue,
 * and displayNextDialog shows the next queued Window. The head of DialogQueue is the Window on
 * display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace Galtania.SLFramework.Windows
{
    /// <summary>
    /// A Window Host that supports visualizing dialogs above the content.
    /// </summary>
    [TemplatePart(Name = "PageContentContainer", Type = typeof(ContentControl))]
    [TemplatePart(Name = "ContentDisabler", Type = typeof(UIElement))]
    [TemplatePart(Name = "WindowContainer", Type = typeof(Canvas))]
    public class WindowPage : ContentControl
    {
        #region DependencyProperties

        /// <summary>
        /// Dependency Property for the <see cref="WindowStyle"/>-Property
        /// </summary>
        public static readonly DependencyProperty WindowStyleProperty =
            DependencyProperty.Register("WindowStyle", typeof(Style), typeof(WindowPage), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the window style.
        /// </summary>
        /// <value>
        /// The window style.
        /// </value>
        public Style WindowStyle
        {
            get { return (Style)GetValue(WindowStyleProperty); }
            set { SetValue(WindowStyleProperty, value); }
        }
        #endregion

        #region TemplateParts

        /// <summary>
        /// The Content that is hosted by this control and that should be disabled when a Dialog is active.
        /// </summary>
        private ContentControl PageContentContainer;

        /// <summary>
        /// Add your Disable-Animations here.
        /// </summary>
        private UIElement ContentDisabler;
        /// <summary>
        /// Applied to the page content by setBGBlur while the canvas shows something.
        /// </summary>
        private Effect DisablerEffect = new BlurEffect() { Radius = 5 };
        /// <summary>
        /// Holds the disabler's template opacity as the fade-in target; it stays 1 until the
        /// template is applied.
        /// </summary>
        private double DisablerTargetOpacity = 1;

        /// <summary>
        /// This canvas on top of page content should hold the dialogs and may be used for other overlay element.
        /// </summary>
        private Canvas WindowContainer;

        #endregion

        /// <summary>
        /// Peek shows the head, and clearDialogContainer removes it only after it has left the
        /// canvas.
        /// </summary>
        private Queue<Window> DialogQueue = new Queue<Window>();


        public WindowPage()
        {
            base.DefaultStyleKey = typeof(WindowPage);
        }

        #region LifeCycle

        /// <summary>
        /// This method is called when the control template is applied. In this method, 
        /// the template elements are retrieved, arranged and get their eventhandlers.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // allways call base method first
            base.OnApplyTemplate();

            PageContentContainer = base.GetTemplateChild("PageContentContainer") as ContentControl;
            ContentDisabler = base.GetTemplateChild("ContentDisabler") as UIElement;
            WindowContainer = base.GetTemplateChild("WindowContainer") as Canvas;
            if (PageContentContainer == null || ContentDisabler == null || WindowContainer == null)
                throw new InvalidOperationException("Not all TemplateParts are available!");

            // Read before the layers are collapsed, so the template's opacity is kept for the
            // fade; both layers stay hidden until displayContent shows them.
            DisablerTargetOpacity = ContentDisabler.Opacity;
            ContentDisabler.Visibility = Visibility.Collapsed;
            WindowContainer.Visibility = Visibility.Collapsed;
            // Keeps a stretched overlay filling the canvas when the canvas resizes.
            WindowContainer.SizeChanged += WindowContainer_SizeChanged;
        }

        /// <summary>
        /// Opens the given dialog content in a new secondary window. 
        /// </summary>
        /// <param name="dialogContent"></param>
        public static void OpenRootPageDialog(DialogContent dialogContent)
        {
            // A new system window is made for each call. Title is used only when it is a string;
            // otherwise the window title is null.
            System.Windows.Window win = new System.Windows.Window();
            // With the main window as owner, CenterOwner centres the dialog over it.
            win.Owner = System.Windows.Application.Current.MainWindow;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            win.Content = dialogContent;
            win.Title = dialogContent.Title as string;
            win.SizeToContent = SizeToContent.WidthAndHeight;
            // Closing the window by its own close button cancels the dialog, as the Window's close button does.
            win.Closed += (sender, e) => { if (win.Content != null) { win.Content = null; dialogContent.Close(DialogResults.Cancel); } };

            // Blocks until the window closes. Closing through CloseRootPageDialog clears Content
            // first, so the Closed handler does nothing; closing by the title bar clears Content
            // in the handler, so the CloseRootPageDialog call inside Close(Cancel) finds no parent
            // window.
            win.ShowDialog();
        }

        public static void CloseRootPageDialog(DialogContent dialogContent)
        {
            // Parent is the system window only while the content is still its Content.
            System.Windows.Window win = dialogContent.Parent as System.Windows.Window;

            if (win != null)
            {
                // Content is cleared before Close so the Closed handler in OpenRootPageDialog does
                // not cancel the dialog a second time.
                win.Content = null;
                win.Close();
            }
        }

        public void ShowOverlay(FrameworkElement overlayContent)
        {
            // While a dialog is queued, the overlay request is ignored without notice.
            if (DialogQueue.Count < 1)
            {
                overlayContent.SizeChanged += OverlaySizeChanged;
                displayContent(overlayContent, false);
            }
        }

        public void HideOverlay()
        {
            // An element on the canvas is animated out, and the completed storyboard clears the
            // canvas. With an empty canvas the state is reset at once and the next dialog, if any,
            // appears without animation.
            var firstWindow = WindowContainer.Children.Cast<FrameworkElement>().FirstOrDefault();
            if (firstWindow != null)
            {
                startDialogAnimation(firstWindow, false);
            }
            else
            {
                clearDialogContainer();
                displayNextDialog(true);
            }
        }

        /// <summary>
        /// Peek rather than Dequeue, so the window stays the head until clearDialogContainer runs.
        /// </summary>
        private void displayNextDialog(bool skipAnimation)
        {
            if (DialogQueue.Count > 0)
            {
                Window windowDialog = DialogQueue.Peek();

                var style = WindowStyle;
                if (style != null)
                    windowDialog.Style = style;

                // Centres the window on its first layout; DialogSizeChanged then unsubscribes
                // itself.
                windowDialog.SizeChanged += DialogSizeChanged;

                displayContent(windowDialog, skipAnimation);
            }
        }

        private void displayContent(FrameworkElement win, bool skipAnimation)
        {
            try
            {
                // An element that already has a parent panel makes Add throw; the exception is
                // swallowed and the layers are shown anyway.
                WindowContainer.Children.Add(win);
            }
            catch (Exception)
            {
            }

            ContentDisabler.Visibility = Visibility.Visible;
            WindowContainer.Visibility = Visibility.Visible;
            setBGBlur(true);

            if (!skipAnimation)
            {
                startDialogAnimation(win, true);
            }
        }

        private void startDialogAnimation(FrameworkElement win, bool showing)
        {
            // Both the window animation and the disabler fade last 300 ms.
            var dur = new Duration(TimeSpan.FromMilliseconds(300));

            var transform = new DoubleAnimation();
            transform.Duration = dur;
            transform.From = showing ? 0 : 1;
            transform.To = showing ? 1 : 0;
            // When From and To are both set, DoubleAnimation ignores By; the window's vertical
            // scale runs from 0 to 1 when showing and from 1 to 0 when hiding.
            transform.By = 3;

            var fade = new DoubleAnimation();
            fade.Duration = dur;
            // The disabler fades between 0 and the opacity taken from the template.
            fade.From = showing ? 0 : DisablerTargetOpacity;
            fade.To = showing ? DisablerTargetOpacity : 0;
            fade.By = 0.03;

            Storyboard sb = new Storyboard();
            sb.Duration = dur;
            sb.Children.Add(transform);
            sb.Children.Add(fade);

            // The window unfolds about its horizontal centre line, as a projection rotating about X from -90 to 0 degrees shows it.
            win.RenderTransformOrigin = new Point(0.5, 0.5);
            // This replaces any earlier RenderTransform, so the path "(0).(1)", meaning
            // RenderTransform.ScaleY, always resolves to a fresh ScaleTransform.
            win.RenderTransform = new ScaleTransform();
            Storyboard.SetTarget(transform, win);
            Storyboard.SetTarget(fade, ContentDisabler);
            Storyboard.SetTargetProperty(transform, new PropertyPath("(0).(1)", UIElement.RenderTransformProperty, ScaleTransform.ScaleYProperty));
            Storyboard.SetTargetProperty(fade, new PropertyPath(UIElement.OpacityProperty));

            // Only a hide storyboard clears the canvas and moves on to the next queued dialog when
            // it completes.
            if (!showing)
                sb.Completed += dialogAnimation_HideCompleted;
            else
                sb.Completed -= dialogAnimation_HideCompleted;

            win.UpdateLayout();
            sb.Begin();
        }

        private void dialogAnimation_HideCompleted(object sender, EventArgs e)
        {
            clearDialogContainer();
            displayNextDialog(false);
        }

        private void clearDialogContainer()
        {
            // Each ContentControl child lets go of its content so that element can be given a
            // parent elsewhere; a WPF element has only one logical parent.
            foreach(var c in WindowContainer.Children.OfType<ContentControl>())
            {
                c.Content = null;
            }

            WindowContainer.Children.Clear();

            // Guarded because overlays are put on the canvas without entering the queue.
            if (DialogQueue.Count > 0)
                DialogQueue.Dequeue();

            setBGBlur(false);
            ContentDisabler.Visibility = Visibility.Collapsed;
            WindowContainer.Visibility = Visibility.Collapsed;
        }

        private void setBGBlur(bool doBlur)
        {
            PageContentContainer.Effect = doBlur ? DisablerEffect : null;
        }

        #endregion

        #region EventHandler

        private void DialogClosed(object sender, EventArgs e)
        {
            Window win = sender as Window;
            if (win != null)
            {
                win.SizeChanged -= DialogSizeChanged;
                win.WindowClosed -= DialogClosed;


                // The last dialog animates out and is dequeued when the animation completes; with
                // more waiting, the next one replaces it at once without animation.
                if (DialogQueue.Count <= 1)
                {
                    this.startDialogAnimation(win, false);
                }
                else
                {
                    clearDialogContainer();
                    displayNextDialog(true);
                }
            }
        }

        private void DialogSizeChanged(object sender, SizeChangedEventArgs e)
        {
            FrameworkElement fe = sender as FrameworkElement;
            if (fe != null)
            {
                var feWidth = fe.ActualWidth;
                var containerWidth = WindowContainer.ActualWidth;
                // Centres on the canvas: a canvas 800 wide and a window 300 wide give left 250,
                // and the same rule sets top.
                var xOffset = (containerWidth - feWidth) / 2;

                var feHeight = fe.ActualHeight;
                var containerHeight = WindowContainer.ActualHeight;
                var yOffset = (containerHeight - feHeight) / 2;

                Canvas.SetLeft(fe, xOffset);
                Canvas.SetTop(fe, yOffset);

                // Runs only once, so later user moves and resizes are not centred again.
                fe.SizeChanged -= DialogSizeChanged;
            }
        }

        private void OverlaySizeChanged(object sender, SizeChangedEventArgs e)
        {
            var fe = sender as FrameworkElement;
            fitContentToCanvas(fe);
        }

        private void WindowContainer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The first child may also be a Window; fitContentToCanvas skips it.
            var overlay = WindowContainer.Children.Cast<FrameworkElement>().FirstOrDefault();
            fitContentToCanvas(overlay);
        }

        private void fitContentToCanvas(FrameworkElement overlayContent)
        {
            // Windows keep their own size and position, and only overlays are stretched to fill
            // the canvas from its top-left corner.
            if (overlayContent != null && !(overlayContent is Window))
            {
                var width = WindowContainer.ActualWidth;
                var height = WindowContainer.ActualHeight;

                overlayContent.Width = width;
                overlayContent.Height = height;
                overlayContent.VerticalAlignment = VerticalAlignment.Stretch;
                overlayContent.HorizontalAlignment = HorizontalAlignment.Stretch;

                Canvas.SetLeft(overlayContent, 0);
                Canvas.SetTop(overlayContent, 0);
            }
        }

        #endregion
    }
}
