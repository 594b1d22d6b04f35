/*
 * Gives XAML a non-generic wrapper over object, whose nested content fills Content.
 */
namespace Galtania.Silverlight.Extensions.ControlHelpers
{
	using System.Windows.Markup;

	[ContentProperty("Content")]
	public class DisplayedItemWrapper : DisplayedItemWrapper<object>
	{
		public DisplayedItemWrapper()
			: base()
		{
		}
	}
}
