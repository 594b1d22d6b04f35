/*
 * Specializes the generic context menu provider for RadChart, with Items as its XAML content.
 */
namespace Galtania.Silverlight.Extensions.Behaviors
{
	using System.Windows.Markup;
	using Telerik.Windows.Controls;

	[ContentProperty("Items")]
	public class ChartContextMenuProvider : ContextMenuProvider<RadChart>
	{
	}
}
