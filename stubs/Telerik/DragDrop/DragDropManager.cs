// Stand-in for Telerik UI for WPF, written from this project's callers: drag and drop handed on to
// WPF's DragDrop. An element with AllowDrag starts a drag when the pressed mouse moves; its
// DragInitialize handlers give the data, which drop targets get back as DragEventArgs.Data.
using System.Windows;
using System.Windows.Input;

namespace Telerik.Windows.DragDrop
{
    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

    public delegate void DragDropCompletedEventHandler(object sender, DragDropCompletedEventArgs e);

    public static class DragDropManager
    {
        private const string PayloadFormat = "Telerik.Windows.DragDrop.Payload";

        public static readonly DependencyProperty AllowDragProperty =
            DependencyProperty.RegisterAttached("AllowDrag", typeof(bool), typeof(DragDropManager), new PropertyMetadata(false, OnAllowDragChanged));

        public static readonly RoutedEvent DragInitializeEvent =
            EventManager.RegisterRoutedEvent("DragInitialize", RoutingStrategy.Bubble, typeof(DragInitializeEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DragDropCompletedEvent =
            EventManager.RegisterRoutedEvent("DragDropCompleted", RoutingStrategy.Bubble, typeof(DragDropCompletedEventHandler), typeof(DragDropManager));

        private static readonly DependencyProperty DragStartPointProperty =
            DependencyProperty.RegisterAttached("DragStartPoint", typeof(Point?), typeof(DragDropManager), new PropertyMetadata(null));

        public static void SetAllowDrag(DependencyObject obj, bool value)
        {
            obj.SetValue(AllowDragProperty, value);
        }

        public static void AddDragOverHandler(DependencyObject target, DragEventHandler handler)
        {
            AddWpfHandler(target, UIElement.DragOverEvent, handler);
        }

        public static void AddDropHandler(DependencyObject target, DragEventHandler handler)
        {
            AddWpfHandler(target, UIElement.DropEvent, handler);
        }

        public static void AddPreviewDropHandler(DependencyObject target, DragEventHandler handler)
        {
            AddWpfHandler(target, UIElement.PreviewDropEvent, handler);
        }

        public static void AddDragLeaveHandler(DependencyObject target, DragEventHandler handler)
        {
            AddWpfHandler(target, UIElement.DragLeaveEvent, handler);
        }

        public static void AddDragInitializeHandler(DependencyObject target, DragInitializeEventHandler handler)
        {
            ((UIElement)target).AddHandler(DragInitializeEvent, handler);
        }

        public static void AddDragDropCompletedHandler(DependencyObject target, DragDropCompletedEventHandler handler)
        {
            ((UIElement)target).AddHandler(DragDropCompletedEvent, handler);
        }

        // Handled events are passed on too, since text boxes handle drag events themselves.
        private static void AddWpfHandler(DependencyObject target, RoutedEvent routedEvent, DragEventHandler handler)
        {
            ((UIElement)target).AddHandler(routedEvent, new System.Windows.DragEventHandler((sender, e) =>
            {
                var args = new DragEventArgs(e, e.Data.GetDataPresent(PayloadFormat) ? e.Data.GetData(PayloadFormat) : e.Data);
                handler(sender, args);
                if (args.Handled)
                    e.Handled = true;
            }), true);
        }

        private static void OnAllowDragChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is UIElement element)
            {
                element.PreviewMouseLeftButtonDown -= element_PreviewMouseLeftButtonDown;
                element.PreviewMouseMove -= element_PreviewMouseMove;
                if ((bool)e.NewValue)
                {
                    element.PreviewMouseLeftButtonDown += element_PreviewMouseLeftButtonDown;
                    element.PreviewMouseMove += element_PreviewMouseMove;
                }
            }
        }

        private static void element_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var element = (UIElement)sender;
            element.SetValue(DragStartPointProperty, e.GetPosition(element));
        }

        private static void element_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            var element = (UIElement)sender;
            var start = (Point?)element.GetValue(DragStartPointProperty);
            if (start == null)
                return;
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                element.ClearValue(DragStartPointProperty);
                return;
            }
            var position = e.GetPosition(element);
            if (System.Math.Abs(position.X - start.Value.X) < SystemParameters.MinimumHorizontalDragDistance
                && System.Math.Abs(position.Y - start.Value.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;

            element.ClearValue(DragStartPointProperty);
            // DragVisual and DragVisualOffset set by the handlers are never read in this stub, so
            // WPF's plain drag runs with no visual, unlike Telerik's manager, which draws the drag
            // visual next to the cursor.
            var initialize = new DragInitializeEventArgs(DragInitializeEvent, element) { RelativeStartPoint = start.Value, AllowedEffects = DragDropEffects.All };
            element.RaiseEvent(initialize);
            if (initialize.Data == null)
                return;
            System.Windows.DragDrop.DoDragDrop(element, new DataObject(PayloadFormat, initialize.Data), initialize.AllowedEffects);
            // Completion is raised without the effects that DoDragDrop returned, which Telerik's
            // DragDropCompletedEventArgs reports to its handlers.
            element.RaiseEvent(new DragDropCompletedEventArgs(DragDropCompletedEvent, element));
        }
    }

    public class DragEventArgs : RadRoutedEventArgs
    {
        private readonly System.Windows.DragEventArgs _Inner;

        internal DragEventArgs(System.Windows.DragEventArgs inner, object data) : base(inner.RoutedEvent, inner.Source)
        {
            _Inner = inner;
            Data = data;
        }

        /// <summary>The object the drag source gave as data.</summary>
        public object Data { get; }

        public DragDropEffects Effects
        {
            get { return _Inner.Effects; }
            set { _Inner.Effects = value; }
        }

        public DragDropEffects AllowedEffects
        {
            get { return _Inner.AllowedEffects; }
        }

        public Point GetPosition(IInputElement relativeTo)
        {
            return _Inner.GetPosition(relativeTo);
        }
    }

    public class DragInitializeEventArgs : RadRoutedEventArgs
    {
        internal DragInitializeEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        public Point RelativeStartPoint { get; internal set; }

        public Point DragVisualOffset { get; set; }

        public object DragVisual { get; set; }

        public DragDropEffects AllowedEffects { get; set; }

        public object Data { get; set; }

        protected override void InvokeEventHandler(System.Delegate genericHandler, object genericTarget)
        {
            ((DragInitializeEventHandler)genericHandler)(genericTarget, this);
        }
    }

    public class DragDropCompletedEventArgs : RadRoutedEventArgs
    {
        internal DragDropCompletedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        protected override void InvokeEventHandler(System.Delegate genericHandler, object genericTarget)
        {
            ((DragDropCompletedEventHandler)genericHandler)(genericTarget, this);
        }
    }
}
