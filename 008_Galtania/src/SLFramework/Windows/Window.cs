/*
 * Frames one DialogContent as a window inside a Canvas, where the user can drag it by the move
 * part, resize it by the resize part and cancel it by the close part. OnApplyTemplate looks up the
 * six named template parts, wires their mouse handlers, and copies the content's title, preferred
 * size and button flags onto the frame. It also subscribes to the content's Closed event and to
 * the parent Canvas's SizeChanged, which keeps the window's maximum size at 95% of the canvas.
 * When the content closes, the window unhooks from the canvas and passes the result on through
 * WindowClosed. Dragging and resizing each run while a flag is set: mouse down sets it and
 * captures the mouse, and mouse up or lost capture clears it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Galtania.SLFramework.Windows
{
    /// <summary>
    /// Represents a visual window that can be drawn with user-interaction opportunities by the mouse. 
    /// Note that it should be hosted in a Canvas-derived class in order to assure the correct behaviour.
    /// </summary>
    [TemplatePart(Name = "layoutRoot", Type = typeof(Panel))]
    [TemplatePart(Name = "dialogContent", Type = typeof(ContentControl))]
    [TemplatePart(Name = "title", Type = typeof(ContentControl))]
    [TemplatePart(Name = "moveButton", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "closeButton", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "resizeButton", Type = typeof(FrameworkElement))]
    public class Window : ContentControl
    {
        #region TemplateParts

        private Panel LayoutRoot;
        private ContentControl DialogContentControl;
        private ContentControl TitleControl;

        private FrameworkElement controlMove;
        private FrameworkElement controlClose;
        private FrameworkElement controlResize;

        #endregion

        /// <summary>
        /// Yields null when there is no content; OnContentChanged rejects any other
        /// non-DialogContent value.
        /// </summary>
        private DialogContent dialogContent
        {
            get { return this.Content as DialogContent; }
        }

        /// <summary>
        /// Starts with an empty delegate, so raising the event never meets an empty invocation
        /// list.
        /// </summary>
        public event EventHandler<DialogResultEventArgs> WindowClosed = delegate { };

        /// <summary>
        /// Reachable only through the public constructor, so every Window is created with content.
        /// </summary>
        private Window()
        {
            this.DefaultStyleKey = typeof(Window);
        }

        public Window(DialogContent content)
            : this()
        {
            if (content == null)
                throw new ArgumentNullException("content", "The content parameter must not be null.");

            this.Content = content;
        }

        #region LifeCycle

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);

            // Null is accepted so content can be cleared; any other non-DialogContent value throws
            // after the base class has already handled the change.
            if (newContent != null && !(newContent is DialogContent))
                throw new ArgumentOutOfRangeException("newContent", "A window can only contain content that is a subclass of DialogContent");
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            LayoutRoot = base.GetTemplateChild("layoutRoot") as Panel;
            DialogContentControl = base.GetTemplateChild("dialogContent") as ContentControl;
            TitleControl = base.GetTemplateChild("title") as ContentControl;

            controlMove = base.GetTemplateChild("moveButton") as FrameworkElement;
            controlClose = base.GetTemplateChild("closeButton") as FrameworkElement;
            controlResize = base.GetTemplateChild("resizeButton") as FrameworkElement;

            // All six parts are required; a template that lacks any of them fails here instead of
            // on the first mouse event.
            if (LayoutRoot == null || DialogContentControl == null || TitleControl == null ||
                controlMove == null || controlClose == null || controlResize == null)
            {
                throw new InvalidOperationException("Es fehlen einige Template-Teile für " + this.GetType().FullName);
            }

            controlMove.MouseLeftButtonDown += new MouseButtonEventHandler(StartMove);
            controlMove.MouseLeftButtonUp += new MouseButtonEventHandler(StopMove);
            controlMove.MouseMove += new MouseEventHandler(Move);
            // If capture is lost without a mouse-up, for example when another element takes it,
            // the drag ends so Move stops repositioning the window.
            controlMove.LostMouseCapture += (s, e) => moveMouseDown = false;

            controlClose.MouseLeftButtonUp += new MouseButtonEventHandler(CloseClick);

            controlResize.MouseLeftButtonDown += new MouseButtonEventHandler(StartResize);
            controlResize.MouseLeftButtonUp += new MouseButtonEventHandler(StopResize);
            controlResize.MouseMove += new MouseEventHandler(Resize);
            controlResize.LostMouseCapture += (s, e) => resizeMouseDown = false;

            // These settings are read once, when the template is applied; later changes to Title,
            // PreferedHeight and the others are not carried over to the frame.
            DialogContent cntx = this.dialogContent;
            if(cntx != null)
            {
                TitleControl.Content = cntx.Title;

                cntx.Closed += new EventHandler<DialogResultEventArgs>(content_Closed);

                // NaN is the registered default and means no preference, so the window keeps its
                // automatic height or width.
                if (!double.IsNaN(cntx.PreferedHeight))
                    this.Height = cntx.PreferedHeight;

                if (!double.IsNaN(cntx.PreferedWidth))
                    this.Width = cntx.PreferedWidth;

                // Only a Canvas parent gives a maximum size and a move limit; with any other
                // parent both stay unbounded.
                var parent = this.Parent as Canvas;
                if(parent != null)
                {
                    parent.SizeChanged += new SizeChangedEventHandler(parentElement_SizeChanged);

                    // Applied now because SizeChanged reports only later changes to the canvas.
                    UpdateMaxSize(new Size(parent.ActualWidth, parent.ActualHeight));
                }

                controlClose.Visibility = cntx.ShowCloseButton ? Visibility.Visible : Visibility.Collapsed;
                controlResize.Visibility = cntx.AllowResize ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        private void parentElement_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateMaxSize(e.NewSize);
        }

        private void UpdateMaxSize(Size size)
        {
            // Empty or NaN sizes are skipped. For example, an 800x600 canvas gives MaxWidth 760
            // and MaxHeight 570.
            if (!(size.IsEmpty || Double.IsNaN(size.Width) || Double.IsNaN(size.Height)))
            {
                this.MaxHeight = size.Height * .95;
                this.MaxWidth = size.Width * .95;
            }
        }

        /// <summary>
        /// The handler is removed with a new delegate instance; this works because delegates
        /// compare equal by target and method.
        /// </summary>
        private void content_Closed(object sender, DialogResultEventArgs e)
        {
            var parent = this.Parent as Canvas;
            if (parent != null)
                parent.SizeChanged -= new SizeChangedEventHandler(parentElement_SizeChanged);

            this.OnWindowClosed(e);
        }

        protected virtual void OnWindowClosed(DialogResultEventArgs e)
        {
            if (WindowClosed != null)
                WindowClosed(this, e);
        }

        /// <summary>
        /// The close part counts as a cancel. DialogContent.Close runs CloseRequested and then
        /// raises Closed, which comes back here through content_Closed.
        /// </summary>
        private void CloseClick(object sender, MouseButtonEventArgs e)
        {
            DialogContent content = this.dialogContent;
            if(content != null)
            {
                content.Close(DialogResults.Cancel);
            }
        }

        #region Move

        private bool moveMouseDown;
        private double moveXOffset;
        private double moveYOffset;

        private void Move(object sender, MouseEventArgs e)
        {
            if (moveMouseDown)
            {
                // The position is taken relative to LayoutRoot, which moves with the window, so
                // the gap to the grab offset is how far the pointer moved. Grabbed at (20,10) with
                // left at 100, a pointer at (25,12) gives left 105 and top increased by 2.
                Point currentPoint = e.GetPosition(this.LayoutRoot);
                double xCurrent = currentPoint.X;
                double yCurrent = currentPoint.Y;

                // Clamped at 0 so the window cannot be dragged past the canvas's left or top edge.
                double left = Math.Max(0, Canvas.GetLeft(this) + xCurrent - moveXOffset);
                double top = Math.Max(0, Canvas.GetTop(this) + yCurrent - moveYOffset);

                var parent = this.Parent as Canvas;
                if(parent != null)
                {
                    // The point 10% into the move part, in window coordinates, is kept on the
                    // canvas so the window can always be grabbed again. A part at x=0 that is 200
                    // wide gives 20, so on an 800-wide canvas left is capped at 780.
                    GeneralTransform buttonVis = this.controlMove.TransformToVisual(this);
                    Point topLeftCornerButton = buttonVis.Transform(new Point(0, 0));
                    Point controlMoveButtonCenter = new Point(topLeftCornerButton.X + this.controlMove.ActualWidth * .1, topLeftCornerButton.Y + this.controlMove.ActualHeight * .1);

                    left = Math.Min(left, parent.ActualWidth - controlMoveButtonCenter.X);
                    top = Math.Min(top, parent.ActualHeight - controlMoveButtonCenter.Y);
                }

                Canvas.SetLeft(this, left);
                Canvas.SetTop(this, top);
            }
        }

        private void StartMove(object sender, MouseButtonEventArgs e)
        {
            // The grab point inside LayoutRoot is stored for Move to measure the pointer's travel
            // against.
            Point position = e.GetPosition(LayoutRoot);

            moveXOffset = position.X;
            moveYOffset = position.Y;
            // Capture makes mouse moves still arrive when the pointer leaves the move part during
            // a fast drag.
            this.controlMove.CaptureMouse();
            this.moveMouseDown = true;
        }

        private void StopMove(object sender, MouseButtonEventArgs e)
        {
            this.moveMouseDown = false;
            this.controlMove.ReleaseMouseCapture();
        }

        #endregion

        #region Resize

        private bool resizeMouseDown;
        private double resizeXOffset;
        private double resizeYOffset;
        /// <summary>
        /// Lower bounds for Resize, so the window cannot shrink below these sizes.
        /// </summary>
        private const double MIN_WINDOW_HEIGHT = 65;
        private const double MIN_WINDOW_WIDTH = 50;
        

        private void Resize(object sender, MouseEventArgs e)
        {
            if (resizeMouseDown)
            {
                Point currentPoint = e.GetPosition(this.LayoutRoot);

                // The new size is the pointer position plus the grab point's distance to the far
                // edge, limited to the minimum and MaxHeight or MaxWidth. Grabbed at y=290 in a
                // LayoutRoot 300 high gives an offset of 10, so a pointer at y=350 gives height
                // 360.
                this.Height = Math.Min(this.MaxHeight, Math.Max(MIN_WINDOW_HEIGHT, currentPoint.Y + resizeYOffset));
                this.Width = Math.Min(this.MaxWidth, Math.Max(MIN_WINDOW_WIDTH, currentPoint.X + resizeXOffset));
            }
        }

        private void StartResize(object sender, MouseButtonEventArgs e)
        {
            Point position = e.GetPosition(LayoutRoot);

            // The distance from the grab point to the right and bottom edges lets those edges
            // follow the pointer without jumping on the first move.
            resizeXOffset = LayoutRoot.ActualWidth - position.X;
            resizeYOffset = LayoutRoot.ActualHeight - position.Y;
            this.controlResize.CaptureMouse();
            this.resizeMouseDown = true;
        }

        private void StopResize(object sender, MouseButtonEventArgs e)
        {
            this.resizeMouseDown = false;
            this.controlResize.ReleaseMouseCapture();
        }

        #endregion        
    }
}
