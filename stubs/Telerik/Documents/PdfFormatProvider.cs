// Stand-in for Telerik UI for WPF, written from this project's callers: writes the document model
// as PDF through MigraDoc/PDFsharp (package PDFsharp-MigraDoc).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using PdfSharp.Fonts;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.UI;
using MColor = MigraDoc.DocumentObjectModel.Color;
using MParagraph = MigraDoc.DocumentObjectModel.Paragraph;
using Model = Telerik.Windows.Documents.Model;

namespace Telerik.Windows.Documents.FormatProviders.Pdf
{
    public class PdfFormatProvider
    {
        // Device-independent pixels (1/96 inch) to points (1/72 inch).
        private const double PointsPerPixel = 0.75;

        static PdfFormatProvider()
        {
            // PDFsharp's Core build takes the standard fonts from Windows when no font resolver is set.
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.UseWindowsFontsUnderWindows = true;
        }

        /// <summary>Writes the document to the stream as PDF, section by section with their page setup, headers and footers.</summary>
        public void Export(RadDocument document, Stream output)
        {
            var pdf = new Document();
            var normal = pdf.Styles[StyleNames.Normal];
            // Every paragraph is set in Arial and only the document's default fore color is
            // applied here, whereas Telerik's own PDF export takes the font family and color of
            // each run from the document.
            normal.Font.Name = "Arial";
            normal.Font.Size = Unit.FromPoint(Model.Paragraph.DefaultFontSize * PointsPerPixel);
            var color = document.Style.SpanProperties.ForeColor;
            normal.Font.Color = MColor.FromArgb(color.A, color.R, color.G, color.B);

            foreach (var section in document.Sections)
            {
                var pdfSection = pdf.AddSection();
                var size = section.ActualPageSize;
                var margin = section.ActualPageMargin;
                double headerHeight = Math.Max(FlowDocumentRenderer.EstimateHeight(section.Headers.First.Body, Model.Paragraph.DefaultFontSize),
                    FlowDocumentRenderer.EstimateHeight(section.Headers.Default.Body, Model.Paragraph.DefaultFontSize));
                double footerHeight = Math.Max(FlowDocumentRenderer.EstimateHeight(section.Footers.First.Body, Model.Paragraph.DefaultFontSize),
                    FlowDocumentRenderer.EstimateHeight(section.Footers.Default.Body, Model.Paragraph.DefaultFontSize));
                var setup = pdfSection.PageSetup;
                setup.PageWidth = Points(size.Width);
                setup.PageHeight = Points(size.Height);
                setup.LeftMargin = Points(margin.Left);
                setup.RightMargin = Points(margin.Right);
                setup.TopMargin = Points(Math.Max(margin.Top, headerHeight > 0 ? section.HeaderTopMargin + headerHeight : 0));
                setup.BottomMargin = Points(Math.Max(margin.Bottom, footerHeight > 0 ? section.FooterBottomMargin + footerHeight : 0));
                setup.HeaderDistance = Points(section.HeaderTopMargin);
                setup.FooterDistance = Points(section.FooterBottomMargin);
                setup.DifferentFirstPageHeaderFooter = section.HasDifferentFirstPageHeaderFooter;

                double contentWidth = size.Width - margin.Left - margin.Right;
                AddBlocks(pdfSection.Headers.FirstPage.Elements, section.Headers.First.Body, contentWidth);
                AddBlocks(pdfSection.Headers.Primary.Elements, section.Headers.Default.Body, contentWidth);
                AddBlocks(pdfSection.Footers.FirstPage.Elements, section.Footers.First.Body, contentWidth);
                AddBlocks(pdfSection.Footers.Primary.Elements, section.Footers.Default.Body, contentWidth);
                AddBlocks(pdfSection.Elements, section.Blocks, contentWidth);
            }

            var renderer = new PdfDocumentRenderer { Document = pdf };
            renderer.RenderDocument();
            renderer.PdfDocument.Save(output, false);
        }

        private static Unit Points(double pixels)
        {
            return Unit.FromPoint(pixels * PointsPerPixel);
        }

        private static void AddBlocks(DocumentElements elements, RadDocument body, double width)
        {
            if (body != null)
                AddBlocks(elements, body.Sections.SelectMany(section => section.Blocks), width);
        }

        private static void AddBlocks(DocumentElements elements, IEnumerable<Block> blocks, double width)
        {
            foreach (var block in blocks)
            {
                if (block is Model.Paragraph paragraph)
                    AddParagraph(elements, paragraph);
                else if (block is Model.Table table)
                    AddTable(elements, table, width);
            }
        }

        private static void AddParagraph(DocumentElements elements, Model.Paragraph paragraph)
        {
            var pdfParagraph = elements.AddParagraph();
            pdfParagraph.Format.Alignment = (ParagraphAlignment)Enum.Parse(typeof(ParagraphAlignment), paragraph.TextAlignment.ToString());
            pdfParagraph.Format.SpaceAfter = Points(paragraph.SpacingAfter);
            if (paragraph.HasFontSize)
                pdfParagraph.Format.Font.Size = Points(paragraph.FontSize);
            foreach (var inline in paragraph.ShownInlines())
            {
                // Inlines of any other kind, such as line breaks, are dropped without output in
                // this stub, while Telerik's export lays them out.
                switch (inline)
                {
                    case Model.Span span:
                        // Only the span's text is written; its weight, style, size and color are
                        // not carried over, unlike Telerik's export, which keeps span formatting.
                        pdfParagraph.AddText(span.Text ?? string.Empty);
                        break;
                    case ImageInline image:
                        var pdfImage = pdfParagraph.AddImage("base64:" + Convert.ToBase64String(image.ImageData));
                        pdfImage.Width = Points(image.Width);
                        pdfImage.Height = Points(image.Height);
                        break;
                    case FieldRangeStart fieldStart when fieldStart.Field is CodeBasedField field:
                        AddField(pdfParagraph, field);
                        break;
                }
            }
        }

        private static void AddField(MParagraph paragraph, CodeBasedField field)
        {
            // The page number is left to the PDF renderer, which knows the page.
            if (field is PageField && field.DisplayMode == FieldDisplayMode.Result)
                paragraph.AddPageField();
            else
                paragraph.AddText(field.GetDisplayText(1));
        }

        private static void AddTable(DocumentElements elements, Model.Table table, double width)
        {
            int columnCount = table.GridColumnCount;
            if (columnCount == 0)
                return;
            var pdfTable = elements.AddTable();
            pdfTable.LeftPadding = Points(table.CellPadding.Left);
            pdfTable.TopPadding = Points(table.CellPadding.Top);
            pdfTable.RightPadding = Points(table.CellPadding.Right);
            pdfTable.BottomPadding = Points(table.CellPadding.Bottom);
            var border = table.Borders?.All;
            if (border != null && border.Style != Model.BorderStyle.None)
            {
                // Every bordered table gets the same 0.5 pt line here, whatever the border,
                // whereas a Telerik Border carries a thickness of its own that its export uses.
                pdfTable.Borders.Width = 0.5;
                pdfTable.Borders.Color = MColor.FromArgb(border.Color.A, border.Color.R, border.Color.G, border.Color.B);
            }

            foreach (var columnWidth in GetColumnWidths(table, columnCount, width))
                pdfTable.AddColumn(Points(columnWidth));

            foreach (var row in table.Rows)
            {
                var pdfRow = pdfTable.AddRow();
                foreach (var cell in row.Cells)
                {
                    int index = cell.GridColumnIndex;
                    if (index >= columnCount)
                        break;
                    var pdfCell = pdfRow.Cells[index];
                    int span = Math.Min(Math.Max(1, cell.ColumnSpan), columnCount - index);
                    if (span > 1)
                        pdfCell.MergeRight = span - 1;
                    if (cell.Background.A > 0)
                        pdfCell.Shading.Color = MColor.FromArgb(cell.Background.A, cell.Background.R, cell.Background.G, cell.Background.B);
                    AddBlocks(pdfCell.Elements, cell.Blocks, width);
                }
            }
        }

        /// <summary>Column widths in pixels: fixed ones as given, percentages of the width, the rest share what is left.</summary>
        private static double[] GetColumnWidths(Model.Table table, int columnCount, double width)
        {
            var widths = new double[columnCount];
            var unset = new List<int>();
            for (int i = 0; i < columnCount; i++)
            {
                var unit = table.GetGridColumnWidth(i);
                if (unit == null || unit.Type == TableWidthUnitType.Auto)
                    unset.Add(i);
                else
                    widths[i] = Math.Max(0, unit.Type == TableWidthUnitType.Percent ? width * unit.Value / 100 : unit.Value);
            }
            double rest = Math.Max(0, width - widths.Sum());
            foreach (int i in unset)
                widths[i] = rest / unset.Count;
            return widths;
        }
    }
}
