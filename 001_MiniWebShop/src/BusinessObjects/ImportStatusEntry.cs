/*
 * Client-side import state that PriceImportResult carries next to its wire data (not serialized).
 */
namespace MiniWebShop.BusinessObjects
{
    public class ImportStatusEntry
    {
    }
}
