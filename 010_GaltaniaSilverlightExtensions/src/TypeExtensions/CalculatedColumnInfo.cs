/*
 * Declares hooks for building a grid column from a CalculatedColumnInfo and for reacting before
 * and after that column is added to or removed from a data control. StringFormatMode lists the
 * format choices Keine, Zahl, Währung, Prozent and Benutzerdefiniert.
 */
using System.Linq.Expressions;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    /// <summary>
    /// A column the user defined by a formula over other columns ("[Umsatz] - [Einkauf]"), with
    /// its header, menu category and number format.
    /// </summary>
    public class CalculatedColumnInfo
    {
        public string Header { get; set; }
        public string Formula { get; set; }
        public string Category { get; set; }
        public StringFormatMode FormatMode { get; set; }
        public string FormatString { get; set; }
    }

    public interface ICalculatedColumnController
    {
        GridViewColumn CreateColumn(GridViewDataControl dataControl, CalculatedColumnInfo columnInfo);
        void OnColumnAdding(GridViewDataControl dataControl, GridViewColumn column);
        void OnColumnAdded(GridViewDataControl dataControl, GridViewColumn column);
        void OnColumnRemoving(GridViewDataControl dataControl, GridViewColumn column);
        void OnColumnRemoved(GridViewDataControl dataControl, GridViewColumn column);
    }

    public enum StringFormatMode
    {
        Keine,
        Zahl,
        Währung,
        Prozent,
        Benutzerdefiniert
    }
}
