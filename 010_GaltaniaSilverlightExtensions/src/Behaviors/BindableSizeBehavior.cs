/*
 * Mirrors an element's rendered size into two attached properties so that other code can read it.
 * On attach, the behavior copies ActualWidth and ActualHeight onto the associated element, then
 * copies them again on every SizeChanged event until detaching removes the handler. The setters
 * and the property fields are private, so the values are written only here; others read them
 * through GetWidth and GetHeight.
 */
namespace Galtania.Silverlight.Extensions.Behaviors
{
	using System.Windows;
	using Microsoft.Xaml.Behaviors;

	public class BindableSizeBehavior : Behavior<FrameworkElement>
	{
		public static double GetWidth(FrameworkElement obj)
		{
			return (double)obj.GetValue(WidthProperty);
		}

		private static void SetWidth(FrameworkElement obj, double value)
		{
			obj.SetValue(WidthProperty, value);
		}

		public static double GetHeight(FrameworkElement obj)
		{
			return (double)obj.GetValue(HeightProperty);
		}

		private static void SetHeight(FrameworkElement obj, double value)
		{
			obj.SetValue(HeightProperty, value);
		}


		// Using a DependencyProperty as the backing store for Width.  This enables animation, styling, binding, etc...
		private static readonly DependencyProperty WidthProperty =
			DependencyProperty.RegisterAttached("Width", typeof(double), typeof(BindableSizeBehavior), new PropertyMetadata(0.0));

		// Using a DependencyProperty as the backing store for Height.  This enables animation, styling, binding, etc...
		private static readonly DependencyProperty HeightProperty =
			DependencyProperty.RegisterAttached("Height", typeof(double), typeof(BindableSizeBehavior), new PropertyMetadata(0.0));

		protected override void OnAttached()
		{
			base.OnAttached();
			// Copies the size at once, so the properties do not stay at their 0.0 default until
			// the first SizeChanged.
			updateSize();
			AssociatedObject.SizeChanged += associatedObject_SizeChanged;
		}

		protected override void OnDetaching()
		{
			base.OnDetaching();
			AssociatedObject.SizeChanged -= associatedObject_SizeChanged;
		}

		private void associatedObject_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			updateSize();
		}

		private void updateSize()
		{
			SetWidth(AssociatedObject, AssociatedObject.ActualWidth);
			SetHeight(AssociatedObject, AssociatedObject.ActualHeight);
		}
	}
}
