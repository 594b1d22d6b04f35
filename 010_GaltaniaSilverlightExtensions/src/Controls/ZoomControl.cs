using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Galtania.Silverlight.Extensions.Controls
{
	/// <summary>
	/// Eine Steuerelement, das anderen Steuerelementen Zoom-Funktionalität gibt.
	/// </summary>
	[TemplatePart(Name = "pnlLayoutRoot", Type = typeof(FrameworkElement))]
	public class ZoomControl : ContentControl
	{
		private FrameworkElement pnlLayoutRoot;
		/// <summary>
		/// Erstellt ein neues Zoom-Control.
		/// </summary>
		public ZoomControl()
		{
			DefaultStyleKey = typeof(ZoomControl);
			Clip = clipGeometry;
		}

#region IsFitToSize

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob der Inhalt des Zoom-Controls
		/// automatisch skaliert wird, so dass er in das Zoom-Control hinein
		/// passt. 
		/// </summary>
		public static readonly DependencyProperty IsFitToSizeProperty =
			DependencyProperty.Register("IsFitToSize", typeof(bool), typeof(ZoomControl), new PropertyMetadata(false, isFitToSize_Changed));

		private static void isFitToSize_Changed(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ZoomControl zc = (ZoomControl)o;
			if (zc.IsFitToSize)
			{
				zc.OffsetX = 0;
				zc.OffsetY = 0;
				if (zc._Invalidate)
				{
					zc.InvalidateMeasure();
					zc.UpdateLayout();
				}
			}
		}

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob der Inhalt des Zoom-Controls
		/// automatisch skaliert wird, so dass er in das Zoom-Control hinein
		/// passt. 
		/// </summary>
		public bool IsFitToSize
		{
			get { return (bool)GetValue(IsFitToSizeProperty); }
			set { SetValue(IsFitToSizeProperty, value); }
		}
#endregion IsFitToSize

#region AutoFitToSize

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob der Zoomfaktor im Falle der Eigenschaft IsFitToView automatisch 
		/// angepasst wird.
		/// </summary>
		public static readonly DependencyProperty AutoFitToSizeProperty =
				DependencyProperty.Register("AutoFitToSize", typeof(bool), typeof(ZoomControl), new PropertyMetadata(true));

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob der Zoomfaktor im Falle der Eigenschaft IsFitToView automatisch 
		/// angepasst wird.
		/// </summary>
		public bool AutoFitToSize {
			get { return (bool)GetValue(AutoFitToSizeProperty); }
			set { SetValue(AutoFitToSizeProperty, value); }
		}
#endregion AutoFitToSize

#region Zoom

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Zoomfaktor angibt. Ein Wert im Bereich
		/// zwischen 0 und 1 stellt ein "herauszoomen" dar, ein Wert gröeßer als 1
		/// ein "hineinzoomen".
		/// </summary>
		public static readonly DependencyProperty ZoomProperty =
				DependencyProperty.Register("Zoom", typeof(double), typeof(ZoomControl), new PropertyMetadata(1.0, zoom_Changed));

		private static void zoom_Changed(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ZoomControl zc = (ZoomControl)o;
			if (zc.Zoom < zc.MinZoom)
				zc.Zoom = zc.MinZoom;
			else if (zc.Zoom > zc.MaxZoom)
				zc.Zoom = zc.MaxZoom;
			else
			{
				zc.PixelOffsetX = -(zc.OffsetX * zc.Zoom);
				zc.PixelOffsetY = -(zc.OffsetY * zc.Zoom);
				if (zc._Invalidate)
				{
					if (zc.AutoFitToSize)
					{
						zc._Invalidate = false;
						zc.IsFitToSize = zc.Zoom == zc.MinZoom;
						zc._Invalidate = true;
					}
					zc.InvalidateMeasure();
					zc.UpdateLayout();
				}
				else
				{
					if (zc.AutoFitToSize)
						zc.IsFitToSize = zc.Zoom == zc.MinZoom;
				}
			}
		}

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Zoomfaktor angibt. Ein Wert im Bereich
		/// zwischen 0 und 1 stellt ein "herauszoomen" dar, ein Wert gröeßer als 1
		/// ein "hineinzoomen".
		/// </summary>
		public double Zoom
		{
			get { return (double)GetValue(ZoomProperty); }
			set { SetValue(ZoomProperty, value); }
		}
#endregion Zoom

#region OffsetX

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Offset in x-Richtung angibt.
		/// </summary>
		public static readonly DependencyProperty OffsetXProperty =
				DependencyProperty.Register("OffsetX", typeof(double), typeof(ZoomControl), new PropertyMetadata(0.0, offsetX_Changed));

		private static void offsetX_Changed(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ZoomControl zc = (ZoomControl)o;
			double min = zc.MinOffsetX;
			double max = zc.MaxOffsetX;
			if (zc.OffsetX < min)
				zc.OffsetX = min;
			else if (zc.OffsetX > max)
				zc.OffsetX = max;
			else
				zc.PixelOffsetX = -(zc.OffsetX * zc.Zoom);
		}

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Offset in x-Richtung angibt.
		/// </summary>
		public double OffsetX
		{
			get { return (double)GetValue(OffsetXProperty); }
			set { SetValue(OffsetXProperty, value); }
		}
#endregion OffsetX

#region PixelOffsetX

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Offset in x-Richtung in Pixel angibt.
		/// </summary>
		private static readonly DependencyProperty PixelOffsetXProperty =
				DependencyProperty.Register("PixelOffsetX", typeof(double), typeof(ZoomControl), new PropertyMetadata(0.0));

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Offset in x-Richtung in Pixel angibt.
		/// </summary>
		public double PixelOffsetX
		{
			get { return (double)GetValue(PixelOffsetXProperty); }
			private set { SetValue(PixelOffsetXProperty, value); }
		}
#endregion PixelOffsetX

#region OffsetY

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Offset in y-Richtung angibt.
		/// </summary>
		public static readonly DependencyProperty OffsetYProperty =
				DependencyProperty.Register("OffsetY", typeof(double), typeof(ZoomControl), new PropertyMetadata(0.0, offsetY_Changed));

		private static void offsetY_Changed(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ZoomControl zc = (ZoomControl)o;
			double min = zc.MinOffsetY;
			double max = zc.MaxOffsetY;
			if (zc.OffsetY < min)
				zc.OffsetY = min;
			else if (zc.OffsetY > max)
				zc.OffsetY = max;
			else
				zc.PixelOffsetY = -(zc.OffsetY * zc.Zoom);
		}

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Offset in y-Richtung angibt.
		/// </summary>
		public double OffsetY
		{
			get { return (double)GetValue(OffsetYProperty); }
			set { SetValue(OffsetYProperty, value); }
		}
#endregion OffsetY

#region PixelOffsetY

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Offset in y-Richtung in Pixel angibt.
		/// </summary>
		private static readonly DependencyProperty PixelOffsetYProperty =
				DependencyProperty.Register("PixelOffsetY", typeof(double), typeof(ZoomControl), new PropertyMetadata(0.0));

		/// <summary>
		/// Eine WPF-Eigenschaft, die den Offset in y-Richtung in Pixel angibt.
		/// </summary>
		public double PixelOffsetY
		{
			get { return (double)GetValue(PixelOffsetYProperty); }
			private set { SetValue(PixelOffsetYProperty, value); }
		}
#endregion PixelOffsetY

#region CanDoubleClickZoom

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob per Doppelklick gezoomt werden kann.
		/// </summary>
		public static readonly DependencyProperty CanDoubleClickZoomProperty =
				DependencyProperty.Register("CanDoubleClickZoom", typeof(bool), typeof(ZoomControl), new PropertyMetadata(true));

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob per Doppelklick gezoomt werden kann.
		/// </summary>
		public bool CanDoubleClickZoom
		{
			get { return (bool)GetValue(CanDoubleClickZoomProperty); }
			set { SetValue(CanDoubleClickZoomProperty, value); }
		}
#endregion CanDoubleClickZoom

#region CanPan

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob der Ausschnitt durch das Ziehen mit der
		/// Maus geändert werden kann.
		/// </summary>
		public static readonly DependencyProperty CanPanProperty =
				DependencyProperty.Register("CanPan", typeof(bool), typeof(ZoomControl), new PropertyMetadata(true));

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob der Ausschnitt durch das Ziehen mit der
		/// Maus geändert werden kann.
		/// </summary>
		public bool CanPan
		{
			get { return (bool)GetValue(CanPanProperty); }
			set { SetValue(CanPanProperty, value); }
		}
#endregion CanPan

#region CanZoom

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob per Mausrad gezoomt werden kann.
		/// </summary>
		public static readonly DependencyProperty CanZoomProperty =
				DependencyProperty.Register("CanZoom", typeof(bool), typeof(ZoomControl), new PropertyMetadata(true));

		/// <summary>
		/// Eine WPF-Eigenschaft, die angibt, ob per Mausrad gezoomt werden kann.
		/// </summary>
		public bool CanZoom
		{
			get { return (bool)GetValue(CanZoomProperty); }
			set { SetValue(CanZoomProperty, value); }
		}
#endregion CanZoom

#region ViewportWidth

		/// <summary>
		/// Eine WPF-Eigenschaft, die die aktuelle Breite des Viewports angibt.
		/// </summary>
		private static readonly DependencyProperty ViewportWidthProperty =
				DependencyProperty.Register("ViewportWidth", typeof(double), typeof(ZoomControl), new PropertyMetadata(0.0));

		/// <summary>
		/// Eine WPF-Eigenschaft, die die aktuelle Breite des Viewports angibt.
		/// </summary>
		public double ViewportWidth
		{
			get { return (double)GetValue(ViewportWidthProperty); }
			private set { SetValue(ViewportWidthProperty, value); }
		}
#endregion ViewportWidth

#region ViewportHeight

		/// <summary>
		/// Eine WPF-Eigenschaft, die die aktuelle Höhe des Viewports angibt.
		/// </summary>
		private static readonly DependencyProperty ViewportHeightProperty =
				DependencyProperty.Register("ViewportHeight", typeof(double), typeof(ZoomControl), new PropertyMetadata(0.0));

		/// <summary>
		/// Eine WPF-Eigenschaft, die die aktuelle Höhe des Viewports angibt.
		/// </summary>
		public double ViewportHeight
		{
			get { return (double)GetValue(ViewportHeightProperty); }
			private set { SetValue(ViewportHeightProperty, value); }
		}
#endregion ViewportHeight

#region MaxOffsetX

		/// <summary>
		/// Eine WPF-Eigenschaft, die den maximalen Offset in x-Richtung angibt.
		/// </summary>
		private static readonly DependencyProperty MaxOffsetXProperty =
				DependencyProperty.Register("MaxOffsetX", typeof(double), typeof(ZoomControl), new PropertyMetadata(double.MaxValue, maxOffsetX_Changed));

		private static void maxOffsetX_Changed(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ZoomControl zc = (ZoomControl)o;
			if (zc.OffsetX > zc.MaxOffsetX)
				zc.OffsetX = Math.Max(zc.MinOffsetX, zc.MaxOffsetX);
		}

		/// <summary>
		/// Eine WPF-Eigenschaft, die den maximalen Offset in x-Richtung angibt.
		/// </summary>
		public double MaxOffsetX
		{
			get { return (double)GetValue(MaxOffsetXProperty); }
			private set { SetValue(MaxOffsetXProperty, value); }
		}
#endregion MaxOffsetX

#region MaxOffsetY

		/// <summary>
		/// Eine WPF-Eigenschaft, die den maximalen Offset in y-Richtung angibt.
		/// </summary>
		private static readonly DependencyProperty MaxOffsetYProperty =
				DependencyProperty.Register("MaxOffsetY", typeof(double), typeof(ZoomControl), new PropertyMetadata(double.MaxValue, maxOffsetY_Changed));

		private static void maxOffsetY_Changed(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ZoomControl zc = (ZoomControl)o;
			if (zc.OffsetY > zc.MaxOffsetY)
				zc.OffsetY = Math.Max(zc.MinOffsetY, zc.MaxOffsetY);
		}

		/// <summary>
		/// Eine WPF-Eigenschaft, die den maximalen Offset in y-Richtung angibt.
		/// </summary>
		public double MaxOffsetY
		{
			get { return (double)GetValue(MaxOffsetYProperty); }
			private set { SetValue(MaxOffsetYProperty, value); }
		}
#endregion MaxOffsetY

#region MinOffsetX
		/// <summary>
		/// Eine WPF-Eigenschaft, die den minimalen Offset in x-Richtung angibt.
		/// </summary>
		public double MinOffsetX
		{
			get { return 0; }
		}
#endregion MinOffsetX

#region MinOffsetY
		/// <summary>
		/// Eine WPF-Eigenschaft, die den minimalen Offset in y-Richtung angibt.
		/// </summary>
		public double MinOffsetY
		{
			get { return 0; }
		}
#endregion MinOffsetY

#region MinZoom

		/// <summary>
		/// Eine WPF-Eigenschaft, die der minimalen Zoomfaktor angibt.
		/// </summary>
		private static readonly DependencyProperty MinZoomProperty =
				DependencyProperty.Register("MinZoom", typeof(double), typeof(ZoomControl), new PropertyMetadata(0.0, minZoom_Changed));

		private static void minZoom_Changed(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ZoomControl zc = (ZoomControl)o;
			if (zc.Zoom < zc.MinZoom)
				zc.Zoom = zc.MinZoom;
		}

		/// <summary>
		/// Eine WPF-Eigenschaft, die der minimalen Zoomfaktor angibt.
		/// </summary>
		public double MinZoom
		{
			get { return (double)GetValue(MinZoomProperty); }
			private set { SetValue(MinZoomProperty, value); }
		}
#endregion MinZoom

#region MaxZoom

		/// <summary>
		/// Eine WPF-Eigenschaft, die der maximalen Zoomfaktor angibt.
		/// </summary>
		public static readonly DependencyProperty MaxZoomProperty =
				DependencyProperty.Register("MaxZoom", typeof(double), typeof(ZoomControl), new PropertyMetadata(50.0, maxZoom_Changed));

		private static void maxZoom_Changed(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ZoomControl zc = (ZoomControl)o;
			if (zc.Zoom > zc.MaxZoom)
				zc.Zoom = zc.MaxZoom;
		}

		/// <summary>
		/// Eine WPF-Eigenschaft, die der maximalen Zoomfaktor angibt.
		/// </summary>
		public double MaxZoom
		{
			get { return (double)GetValue(MaxZoomProperty); }
			set { SetValue(MaxZoomProperty, value); }
		}
#endregion MaxZoom

		/// <summary>
		/// Sorgt dafür, dass der Inhalt des Controls auf die Größe des Controls
		/// angepasst wird.
		/// </summary>
		public void FitToSize() {
			if (!IsFitToSize) {
				Zoom = MinZoom;
			}
		}

		#region Protected members

		private bool _Invalidate = true;

		/// <summary>
		/// Überschreibt Measure().
		/// </summary>
		/// <param name="availableSize"></param>
		/// <returns></returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			_Invalidate = false;
			pnlLayoutRoot.Measure(new Size(double.MaxValue, double.MaxValue));
			if ((availableSize.Width < 10000 && pnlLayoutRoot.DesiredSize.Width > 0) ||
					(availableSize.Height < 10000 && pnlLayoutRoot.DesiredSize.Height > 0))
			{
				MinZoom = Math.Min(availableSize.Width / pnlLayoutRoot.DesiredSize.Width,
						availableSize.Height / pnlLayoutRoot.DesiredSize.Height);
			}
			else
			{
				MinZoom = 0.0;
			}
			if (IsFitToSize && (!double.IsPositiveInfinity(availableSize.Width) || !double.IsPositiveInfinity(availableSize.Height))) {
				Zoom = MinZoom;
			}
			Size result = new Size(Math.Min(availableSize.Width, pnlLayoutRoot.DesiredSize.Width * Zoom),
					Math.Min(availableSize.Height, pnlLayoutRoot.DesiredSize.Height * Zoom));
			ViewportWidth = result.Width / Zoom;
			ViewportHeight = result.Height / Zoom;
			MaxOffsetX = Math.Max(MinOffsetX, pnlLayoutRoot.DesiredSize.Width - ViewportWidth);
			MaxOffsetY = Math.Max(MinOffsetY, pnlLayoutRoot.DesiredSize.Height - ViewportHeight);
			_Invalidate = true;
			return result;
		}

		private readonly System.Windows.Media.RectangleGeometry clipGeometry = new RectangleGeometry();
		/// <summary>
		/// Überschreibt Arrange().
		/// </summary>
		/// <param name="finalSize"></param>
		/// <returns></returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			clipGeometry.Rect = new Rect(0, 0, finalSize.Width, finalSize.Height);
			pnlLayoutRoot.Arrange(new Rect(new Point(0, 0), pnlLayoutRoot.DesiredSize));
			return new Size(Math.Min(finalSize.Width, pnlLayoutRoot.DesiredSize.Width * Zoom),
				Math.Min(finalSize.Height, pnlLayoutRoot.DesiredSize.Height * Zoom));
		}

		/// <summary>
		/// Überschreibt OnApplyTemplate().
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			pnlLayoutRoot = (FrameworkElement)GetTemplateChild("pnlLayoutRoot");
		}

		/// <summary>
		/// Überschreibt OnMouseWheel().
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!e.Handled && CanZoom)
			{
				double zoomSpeed = Math.Max(0.05, Math.Floor(Zoom) / 10);
				double zoomDifference = 0.0;
				if (e.Delta > 0)
				{
					zoomDifference = zoomSpeed;
				}
				else
					if (e.Delta < 0)
					{
						zoomDifference = -zoomSpeed;
					}
				ZoomToPoint(e.GetPosition(pnlLayoutRoot), zoomDifference);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Überschreibt OnMouseLeftButtonDown().
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			if (!e.Handled && (CanPan || CanDoubleClickZoom))
			{
				if (CanPan)
				{
					if (CaptureMouse())
					{
						lastDragPos = e.GetPosition(this);
					}
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Überschreibt OnMouseMove().
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (lastDragPos != null)
			{
				Point mousePos = e.GetPosition(this);
				Point dragDelta = new Point(mousePos.X - lastDragPos.Value.X, mousePos.Y - lastDragPos.Value.Y);
				OffsetX -= dragDelta.X / Zoom;
				OffsetY -= dragDelta.Y / Zoom;
				lastDragPos = mousePos;
			}
		}

		/// <summary>
		/// Überschreibt OnLostMouseCapture().
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLostMouseCapture(MouseEventArgs e)
		{
			base.OnLostMouseCapture(e);
			lastDragPos = null;
		}

		/// <summary>
		/// Überschreibt OnMouseLeftButtonUp().
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			if (!e.Handled && (CanPan || CanDoubleClickZoom))
			{
				ReleaseMouseCapture();
				lastDragPos = null;
				if (CanDoubleClickZoom)
				{
					DateTime now = DateTime.Now;
					if (now - lastClickTime < TimeSpan.FromMilliseconds(300))
					{
						ZoomToPoint(e.GetPosition(pnlLayoutRoot), Zoom);
					}
					else
					{
						lastClickTime = now;
					}
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Zoomt einen Punkt des Controls relativ zu seinem Mittelpunkt, das heißt wenn der Punkt
		/// in der Mitte des Controls liegt, steht er nach 
		/// dem Zoom auch dort. Der Punkt
		/// liegt wie in 
		/// UIElement.GetRelativePosition() 
		/// verstanden. Das heißt es ist
		/// ein Vektor relativ zum Koordinatenursprung. Um das Zentrum des Controls zu zoomen,
		/// muesste also (ViewportWidth / 2, ViewportHeight / 2) uebergeben werden.
		/// </summary>
		/// <param name="point"></param>
		/// <param name="zoomDifference"></param>
		public void ZoomToPoint(Point point, double zoomDifference)
		{
			if (zoomDifference != 0)
			{
				Point visLoc = pnlLayoutRoot.TransformToVisual(this).Transform(point);
				double newZoom = Zoom + zoomDifference;
				double zoomStep = Math.Max(0.05, Math.Floor(Zoom) / 10);
				newZoom = Math.Round(newZoom / zoomStep) * zoomStep;
				if (newZoom - zoomStep > Zoom)
				{
					newZoom -= zoomStep;
				}
				newZoom = Math.Min(MaxZoom, Math.Max(MinZoom, newZoom));
				if (newZoom != Zoom)
				{
					double newX = point.X - (visLoc.X / newZoom);
					double newY = point.Y - (visLoc.Y / newZoom);
					Zoom = newZoom;
					OffsetX = newX;
					OffsetY = newY;
				}
			}
		}
		#endregion Protected members

		#region Private members

		private Point? lastDragPos;
		private DateTime lastClickTime;

		#endregion Private members
	}
}
