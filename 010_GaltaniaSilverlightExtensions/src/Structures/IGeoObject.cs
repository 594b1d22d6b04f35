/*
 * Exposes an address through PLZ, Ort and Strasse, plus a combined AddressString. It also has a
 * settable optional GeoPoint, a settable brush, and a display name.
 */
using System.Windows;
using System.Windows.Media;
namespace Galtania.Silverlight.Extensions.Structures
{
    public interface IGeoObject
    {
        int? PLZ { get; }
        string Ort { get; }
        string Strasse { get; }
        Point? GeoPoint { get; set; }
        string AddressString { get; }
        Brush DisplayBrush { get; set; }
        string DisplayName { get; }
    }
}
