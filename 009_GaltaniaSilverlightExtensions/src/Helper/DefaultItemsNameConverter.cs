using System.Collections;
using System.Linq;

namespace Galtania.Silverlight.Extensions.Helper
{
    /// <summary>
    /// Standard-Konverter für das Anzeigen von ausgewählten Elementen mit mehrzahl-
    /// und einzahl-Bezeichnungen.
    /// </summary>
    public class DefaultItemsNameConverter : ISelectedItemsNameConverter
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DefaultItemsNameConverter"/>-Klasse.
        /// </summary>
        public DefaultItemsNameConverter()
        {
            DetailsItemCount = 1;
        }

        /// <summary>
        /// Einzahl-Bezeichnung.
        /// </summary>
        /// <value>
        /// Kunde
        /// </value>
        public string Singular { get; set; }

        /// <summary>
        /// Mehrzahl-Bezeichnung.
        /// </summary>
        /// <value>
        /// Kunden
        /// </value>
        public string Plural { get; set; }

        /// <summary>
        /// Einzahl-Bezeichnung ist weiblich.
        /// </summary>
        /// <value>
        /// <c>true</c> falls Einzahl weiblich ist, andernfalls <c>false</c>.
        /// </value>
        public bool IsFeminine { get; set; }

        /// <summary>
        /// Bis zu welcher Anzahl sollen die ausgewählten Elemente einzeln angezeigt werden.
        /// </summary>
        public int DetailsItemCount { get; set; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <param name="selectedItems">The selected items.</param>
        /// <param name="itemCount">The item count.</param>
        public string GetText(IList selectedItems, int itemCount)
        {
            string result;
            if (selectedItems.Count == 0)
            {
                result = "Kein" + (IsFeminine ? "e " : " ") + Singular + " ausgewählt";
            }
            else if (selectedItems.Count == itemCount)
            {
                result = "Alle " + Plural + " ausgewählt";
            }
            else if (selectedItems.Count > DetailsItemCount)
            {
                result = selectedItems.Count + " " + Plural + " ausgewählt";
            }
            else
            {
                result = string.Join(", ", selectedItems.Cast<object>().Select(item => item is IDisplayable ? ((IDisplayable)item).VisibleName : item.ToString()).ToArray());
            }

            return result;
        }
    }
}
