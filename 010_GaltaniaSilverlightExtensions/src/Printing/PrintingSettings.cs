/*
 * Registers the attached PrintTitleProvider property, so any DependencyObject can carry an
 * IPrintTitleProvider. Get and Set read and write it, and because no metadata is passed, an unset
 * value reads as null.
 */
namespace Galtania.Silverlight.Extensions.Printing
{
	using Galtania.Silverlight.Extensions.Printing;

	using System.Windows;
	using System.Windows.Controls;

	public static class PrintingSettings
	{
		#region Attached DepdendencyProperty PrintTitleProvider

		public static readonly DependencyProperty PrintTitleProviderProperty =
			DependencyProperty.RegisterAttached("PrintTitleProvider", typeof(IPrintTitleProvider), typeof(PrintingSettings), null);

		public static IPrintTitleProvider GetPrintTitleProvider(DependencyObject obj)
		{
			return (IPrintTitleProvider)obj.GetValue(PrintTitleProviderProperty);
		}

		public static void SetPrintTitleProvider(DependencyObject obj, IPrintTitleProvider value)
		{
			obj.SetValue(PrintTitleProviderProperty, value);
		}

		#endregion

	}

}
