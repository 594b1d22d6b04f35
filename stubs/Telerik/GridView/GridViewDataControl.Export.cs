// Stand-in for Telerik UI for WPF, written from this project's callers (not from the maker's code):
// the grid's export of its visible columns and its items as ExcelML, CSV, tab-separated text or
// HTML. ElementExporting is raised for every cell, so a handler may turn a value into its text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace Telerik.Windows.Controls.GridView
{
    public partial class GridViewDataControl
    {
        public void Export(Stream stream, GridViewExportOptions options)
        {
            CultureInfo culture = options.Culture ?? CultureInfo.CurrentCulture;
            List<GridViewColumn> columns = Columns.Where(column => column.IsVisible).OrderBy(column => column.DisplayIndex).ToList();

            // ShowColumnFooters and ShowGroupFooters are never read here, so no footer rows are
            // written. Telerik exports column and group footers when these options are set.
            var rows = new List<string[]>();
            if (options.ShowColumnHeaders)
                rows.Add(columns.Select(column => GetExportText(column, column.Header, culture)).ToArray());
            foreach (object item in Items)
            {
                rows.Add(columns.Select(column => GetExportText(column,
                    column is IExportableColumn exportable ? exportable.GetCellContent(item) : column.GetExportValue(item), culture)).ToArray());
            }

            Encoding encoding = options.Encoding ?? Encoding.UTF8;
            using (var writer = new StreamWriter(stream, encoding, 1024, true))
            {
                switch (options.Format)
                {
                    case ExportFormat.Csv:
                        string delimiter = (options as GridViewCsvExportOptions)?.ColumnDelimiter ?? ",";
                        foreach (string[] row in rows)
                            writer.WriteLine(string.Join(delimiter, row.Select(text => QuoteCsv(text, delimiter))));
                        break;
                    case ExportFormat.Text:
                        foreach (string[] row in rows)
                            writer.WriteLine(string.Join("\t", row));
                        break;
                    case ExportFormat.Html:
                        writer.WriteLine($"<html><head><meta charset=\"{encoding.WebName}\"></head><body><table border=\"1\">");
                        for (int i = 0; i < rows.Count; i++)
                        {
                            string tag = i == 0 && options.ShowColumnHeaders ? "th" : "td";
                            writer.WriteLine("<tr>" + string.Concat(rows[i].Select(text => $"<{tag}>{WebUtility.HtmlEncode(text)}</{tag}>")) + "</tr>");
                        }
                        writer.WriteLine("</table></body></html>");
                        break;
                    default:
                        WriteExcelML(writer, rows);
                        break;
                }
            }
        }

        /// <summary>
        /// In this stub the event is raised only for header and data cells, with the column as
        /// context. Telerik also raises it for the table and the rows and names the element kind in
        /// its arguments.
        /// </summary>
        private string GetExportText(GridViewColumn column, object value, CultureInfo culture)
        {
            var args = new GridViewElementExportingEventArgs(value, column);
            ElementExporting?.Invoke(this, args);
            return Convert.ToString(args.Value, culture) ?? string.Empty;
        }

        private static string QuoteCsv(string text, string delimiter)
        {
            if (text.Contains(delimiter) || text.Contains('"') || text.Contains('\n') || text.Contains('\r'))
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }

        /// <summary>Writes the rows as an Excel XML spreadsheet (SpreadsheetML) with text cells.</summary>
        private static void WriteExcelML(TextWriter writer, List<string[]> rows)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            using (XmlWriter xml = XmlWriter.Create(writer, new XmlWriterSettings { Indent = true }))
            {
                xml.WriteStartDocument();
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("Workbook", ss);
                xml.WriteAttributeString("xmlns", "ss", null, ss);
                xml.WriteStartElement("Worksheet", ss);
                xml.WriteAttributeString("Name", ss, "Export");
                xml.WriteStartElement("Table", ss);
                foreach (string[] row in rows)
                {
                    xml.WriteStartElement("Row", ss);
                    foreach (string text in row)
                    {
                        xml.WriteStartElement("Cell", ss);
                        xml.WriteStartElement("Data", ss);
                        xml.WriteAttributeString("Type", ss, "String");
                        xml.WriteString(text);
                        xml.WriteEndElement();
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndDocument();
            }
        }
    }
}
