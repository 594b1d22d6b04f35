/*
 * Makes a toggle button whose checked state always mirrors IsCheckedEx. A user click cannot change
 * it on its own; only the bound value can.
 */
using Telerik.Windows.Controls;
using System.Windows;

namespace Galtania.Silverlight.Extensions.Controls
{
	public class OneWayToggleButton : RadToggleButton
	{
		public static readonly DependencyProperty IsCheckedExProperty = DependencyProperty.Register("IsCheckedEx", typeof(bool), typeof(OneWayToggleButton), new PropertyMetadata(false, OnIsCheckedExChanged));
		public bool IsCheckedEx
		{
			get
			{
				return (bool)GetValue(IsCheckedExProperty);
			}
			set
			{
				SetValue(IsCheckedExProperty, value);
			}
		}
		private static void OnIsCheckedExChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			((OneWayToggleButton)o).updateState();
		}
		/// <summary>
		/// Whatever checked state the base click produced is overwritten right away with
		/// IsCheckedEx. The click still reaches any bound command.
		/// </summary>
		protected override void OnClick()
		{
			base.OnClick();
			this.updateState();
		}
		private void updateState()
		{
			this.IsChecked = this.IsCheckedEx;
		}
	}
}
