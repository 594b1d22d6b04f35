/*
 * An item that decides itself whether it matches the text typed into a filter box
 * (ExtendedComboBox, ExtendedRadComboBox, Selectable).
 */
namespace Galtania.Silverlight.Extensions.Assets
{
    public interface ISearchable
    {
        bool IsMatch(string searchText);
    }
}
