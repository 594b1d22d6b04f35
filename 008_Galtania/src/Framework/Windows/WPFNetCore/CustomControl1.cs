/*
 * Template-only control whose static constructor keys its default style to its own type, so its
 * look comes from a theme style.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galtania.Framework.Windows.WPFNetCore
{
	public class CustomControl1 : Control
	{
		static CustomControl1()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
		}
	}
}
