/*
 * Declares template selection that is based on a value alone, with no container argument.
 */
using System.Windows;
namespace Galtania.Silverlight.Extensions.Selectors
{
    public interface IDataTemplateSelector
    {
        DataTemplate SelectTemplate(object value);
    }
}
