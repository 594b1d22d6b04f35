/*
 * Declares an item that produces a CSV header line and its own CSV line.
 */
using System.Windows;

namespace Galtania.Silverlight.Extensions.Structures
{
    public interface ICsvExportable
    {
        string CsvHeaderString();
        string ToCsvString();
    }
}
