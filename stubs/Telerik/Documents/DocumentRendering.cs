// Stand-in for Telerik UI for WPF, written from this project's callers: lays the document model out
// through WPF's FlowDocument, in pages with the first section's page size and margins, headers and
// footers (with page numbers).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Telerik.Windows.Documents.Layout;
using Telerik.Windows.Documents.Model;
using WBlock = System.Windows.Documents.Block;
using WParagraph = System.Windows.Documents.Paragraph;
using WTable = System.Windows.Documents.Table;
using WTableCell = System.Windows.Documents.TableCell;
using WTableRow = System.Windows.Documents.TableRow;

namespace Telerik.Windows.Documents.UI
{
    internal static class FlowDocumentRenderer
    {
        /// <summary>Converts the document's sections into one FlowDocument; fields show as on the given page.</summary>
        internal static FlowDocument CreateFlowDocument(RadDocument document, FontFamily fontFamily, double fontSize, int pageNumber)
        {
            var flow = new FlowDocument
            {
                FontFamily = fontFamily,
                FontSize = fontSize,
                Foreground = new SolidColorBrush(document.Style.SpanProperties.ForeColor),
                Background = Brushes.White,
            };
            foreach (var section in document.Sections)
            {
                bool firstBlock = true;
                foreach (var block in section.Blocks)
                {
                    var flowBlock = CreateBlock(block, pageNumber);
                    // Every section after the first starts on a new page.
                    if (firstBlock && flow.Blocks.Count > 0)
                        flowBlock.BreakPageBefore = true;
                    flow.Blocks.Add(flowBlock);
                    firstBlock = false;
                }
            }
            return flow;
        }

        private static WBlock CreateBlock(Model.Block block, int pageNumber)
        {
            if (block is Model.Paragraph paragraph)
                return CreateParagraph(paragraph, pageNumber);
            if (block is Model.Table table)
                return CreateTable(table, pageNumber);
            return new WParagraph();
        }

        private static WParagraph CreateParagraph(Model.Paragraph paragraph, int pageNumber)
        {
            var result = new WParagraph
            {
                TextAlignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), paragraph.TextAlignment.ToString()),
                Margin = new Thickness(0, 0, 0, paragraph.SpacingAfter),
            };
            if (paragraph.HasFontSize)
                result.FontSize = paragraph.FontSize;
            foreach (var inline in paragraph.ShownInlines())
            {
                switch (inline)
                {
                    case Model.Span span:
                        result.Inlines.Add(new Run(span.Text ?? string.Empty));
                        break;
                    case ImageInline image:
                        result.Inlines.Add(new InlineUIContainer(new Image { Source = image.ImageSource, Width = image.Width, Height = image.Height, Stretch = Stretch.Fill }));
                        break;
                    case FieldRangeStart fieldStart when fieldStart.Field is CodeBasedField field:
                        result.Inlines.Add(new Run(field.GetDisplayText(pageNumber)));
                        break;
                }
            }
            return result;
        }

        private static WTable CreateTable(Model.Table table, int pageNumber)
        {
            var result = new WTable { CellSpacing = 0 };
            for (int i = 0; i < table.GridColumnCount; i++)
            {
                var width = table.GetGridColumnWidth(i);
                // Auto or missing widths get an equal star share instead of being sized to their
                // content as in Telerik. Percent widths also become star shares of the whole table
                // width, so columns of 30% and 20% split the full width 3:2 (60% and 40%). Telerik
                // gives a percent column that share of the available width.
                result.Columns.Add(new TableColumn
                {
                    Width = width == null || width.Type == TableWidthUnitType.Auto
                        ? new GridLength(1, GridUnitType.Star)
                        : new GridLength(Math.Max(0, width.Value), width.Type == TableWidthUnitType.Percent ? GridUnitType.Star : GridUnitType.Pixel),
                });
            }
            var border = table.Borders?.All;
            var rowGroup = new TableRowGroup();
            foreach (var row in table.Rows)
            {
                var flowRow = new WTableRow();
                foreach (var cell in row.Cells)
                {
                    var flowCell = new WTableCell
                    {
                        ColumnSpan = Math.Max(1, cell.ColumnSpan),
                        Padding = new Thickness(table.CellPadding.Left, table.CellPadding.Top, table.CellPadding.Right, table.CellPadding.Bottom),
                    };
                    if (cell.Background.A > 0)
                        flowCell.Background = new SolidColorBrush(cell.Background);
                    // Only the table's All border is drawn, as one pixel between cells whatever
                    // its width. Telerik's table borders also keep separate outer sides and inside
                    // borders.
                    if (border != null && border.Style != BorderStyle.None)
                    {
                        // Half a pixel on each cell gives one pixel between neighbouring cells.
                        flowCell.BorderBrush = new SolidColorBrush(border.Color);
                        flowCell.BorderThickness = new Thickness(0.5);
                    }
                    foreach (var block in cell.Blocks)
                        flowCell.Blocks.Add(CreateBlock(block, pageNumber));
                    flowRow.Cells.Add(flowCell);
                }
                rowGroup.Rows.Add(flowRow);
            }
            result.RowGroups.Add(rowGroup);
            return result;
        }

        /// <summary>A generous estimate of the height the blocks take, one line per paragraph.</summary>
        internal static double EstimateHeight(IEnumerable<Model.Block> blocks, double fontSize)
        {
            double height = 0;
            foreach (var block in blocks)
            {
                if (block is Model.Paragraph paragraph)
                    height += (paragraph.HasFontSize ? paragraph.FontSize : fontSize) * 1.5 + paragraph.SpacingAfter;
                else if (block is Model.Table table)
                    height += table.Rows.Sum(row => row.Cells.Select(cell => EstimateHeight(cell.Blocks, fontSize)).DefaultIfEmpty(0).Max()
                        + table.CellPadding.Top + table.CellPadding.Bottom + 1);
            }
            return height;
        }

        internal static double EstimateHeight(RadDocument document, double fontSize)
        {
            return document == null ? 0 : EstimateHeight(document.Sections.SelectMany(section => section.Blocks), fontSize);
        }
    }

    /// <summary>Pages of a RadDocument: the body laid out by a FlowDocument, with header and footer drawn on each page.</summary>
    internal sealed class RadDocumentPaginator : DocumentPaginator
    {
        private readonly FontFamily _FontFamily;
        private readonly double _FontSize;
        private readonly Model.Section _Section;
        private readonly Padding _Margin;
        private readonly double _HeaderHeight;
        private readonly double _FooterHeight;
        private readonly DocumentPaginator _Body;
        private Size _PageSize;

        internal RadDocumentPaginator(RadDocument document, FontFamily fontFamily, double fontSize)
        {
            _FontFamily = fontFamily;
            _FontSize = fontSize;
            _Section = document.Sections.First ?? new Model.Section();
            _Margin = _Section.ActualPageMargin;
            _PageSize = document.DesiredSize;
            _HeaderHeight = Math.Max(FlowDocumentRenderer.EstimateHeight(_Section.Headers.First.Body, fontSize), FlowDocumentRenderer.EstimateHeight(_Section.Headers.Default.Body, fontSize));
            _FooterHeight = Math.Max(FlowDocumentRenderer.EstimateHeight(_Section.Footers.First.Body, fontSize), FlowDocumentRenderer.EstimateHeight(_Section.Footers.Default.Body, fontSize));

            // The body starts below the header and ends above the footer where they reach past the margins.
            double top = Math.Max(_Margin.Top, _HeaderHeight > 0 ? _Section.HeaderTopMargin + _HeaderHeight : 0);
            double bottom = Math.Max(_Margin.Bottom, _FooterHeight > 0 ? _Section.FooterBottomMargin + _FooterHeight : 0);
            var flow = FlowDocumentRenderer.CreateFlowDocument(document, fontFamily, fontSize, 1);
            flow.PageWidth = _PageSize.Width;
            flow.PageHeight = _PageSize.Height;
            flow.ColumnWidth = _PageSize.Width;
            flow.PagePadding = new Thickness(_Margin.Left, top, _Margin.Right, bottom);
            _Body = ((IDocumentPaginatorSource)flow).DocumentPaginator;
            _Body.PageSize = _PageSize;
        }

        public override bool IsPageCountValid => _Body.IsPageCountValid;

        public override int PageCount => _Body.PageCount;

        public override Size PageSize
        {
            get { return _PageSize; }
            set
            {
                _PageSize = value;
                _Body.PageSize = value;
            }
        }

        public override IDocumentPaginatorSource Source => _Body.Source;

        public override void ComputePageCount()
        {
            _Body.ComputePageCount();
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            var page = _Body.GetPage(pageNumber);
            if (page == DocumentPage.Missing)
                return page;
            var visual = new ContainerVisual();
            visual.Children.Add(page.Visual);
            bool firstPage = pageNumber == 0 && _Section.HasDifferentFirstPageHeaderFooter;
            AddBand(visual, firstPage ? _Section.Headers.First.Body : _Section.Headers.Default.Body, _Section.HeaderTopMargin, _HeaderHeight, pageNumber + 1);
            AddBand(visual, firstPage ? _Section.Footers.First.Body : _Section.Footers.Default.Body,
                _PageSize.Height - _Section.FooterBottomMargin - _FooterHeight, _FooterHeight, pageNumber + 1);
            return new DocumentPage(visual, _PageSize, new Rect(_PageSize), page.ContentBox);
        }

        private void AddBand(ContainerVisual page, RadDocument body, double top, double height, int pageNumber)
        {
            if (body == null || height <= 0)
                return;
            var flow = FlowDocumentRenderer.CreateFlowDocument(body, _FontFamily, _FontSize, pageNumber);
            flow.Background = null;
            flow.PageWidth = _PageSize.Width;
            flow.PageHeight = height;
            flow.ColumnWidth = _PageSize.Width;
            flow.PagePadding = new Thickness(_Margin.Left, 0, _Margin.Right, 0);
            var paginator = ((IDocumentPaginatorSource)flow).DocumentPaginator;
            paginator.PageSize = new Size(_PageSize.Width, height);
            var band = new ContainerVisual { Transform = new TranslateTransform(0, top) };
            band.Children.Add(paginator.GetPage(0).Visual);
            page.Children.Add(band);
        }
    }
}
