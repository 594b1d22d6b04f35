/*
 * Builds a paged print preview of a table document in a read-only rich text box and applies the
 * user's page, font, colour and column-width choices to that document. A caller passes the source
 * element to SetContent, which gets a document factory for it and hands the built document to
 * SetDocument. SetDocument applies the current page settings, writes title, subtitle, page number
 * and date into the header and footers, and only then attaches the document to the editor. Later
 * changes run through dependency-property callbacks that edit the document's sections or cells and
 * then refresh the editor layout; each does nothing until a document is set. Column fitting needs
 * the grid given as associated object and the factory from SetContent, and keeps the original cell
 * texts in a dictionary so cut-off columns can be filled in again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Galtania.Silverlight.Extensions.Printing;
using Galtania.Silverlight.Extensions.TypeExtensions;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.RichTextBoxUI;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.FormatProviders.Pdf;
using Telerik.Windows.Documents.Layout;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.UI;

namespace Galtania.Silverlight.Extensions.Controls
{
    public partial class PrintPreviewDialog : RadWindow
    {
        #region Constructor

        /// <summary>
        /// Selects the Normal margin and A4 size gallery items before any document exists, so their
        /// change callbacks do nothing yet; SetDocument reads these selections later through
        /// PageMargins and PageSize.
        /// </summary>
        public PrintPreviewDialog()
        {
            this.InitializeComponent();

            SelectedPageMargin = this.defaultPageMarginItem;
            SelectedPageSize = this.defaultPageSizeItem;

            // The editor gets the window's font size and the default font family directly, because
            // the TextFontSize and TextFontFamily callbacks only act once a document is set.
            this.rtbPreview.FontSize = this.FontSize;
            this.rtbPreview.FontFamily = this.TextFontFamily;
            this.rtbPreview.DocumentInheritsDefaultStyleSettings = true;

            // Checking the box raises Checked and so calls ResetColumnsWidths, which returns at
            // once while Document is null; this only sets the starting state, in which columns are
            // fitted to the page.
            this.chSpaltenbreiteAnpassen.IsChecked = true;
        }

        /// <summary>
        /// Chains to the default constructor first, so the page defaults and the checked box are in
        /// place before the caller's font size and source element are stored.
        /// </summary>
        public PrintPreviewDialog(double fontSize, FrameworkElement associatedObject) : this()
        {
            // A size not in the list is added and the list sorted again, so the combo box stays in
            // ascending order and the A+ and A- buttons, which step by index, move to the next
            // larger or smaller size; for example 13 lands between 12 and 14.
            if (!this._TextFontSizes.Contains(fontSize))
                this._TextFontSizes.Add(fontSize);
            this._TextFontSizes.Sort();

            // TextFontSize's callback does nothing without a document, so the editor font size is
            // also set on the next line.
            this.TextFontSize = fontSize;
            this.rtbPreview.FontSize = fontSize;

            // The column-width checkbox is enabled only for a RadGridView source, since
            // ResetColumnsWidths needs the grid's columns.
            this.CanSpaltenbreiteAnpassen = associatedObject is RadGridView;

            this.AssociatedObject = associatedObject;
        }

        #endregion Constructor

        #region Static Properties

        public const PageOrientation DefaultPageOrientation = PageOrientation.Portrait;

        public static readonly Size PageSizeA4 = new Size(793.7, 1122.5); // 210 x 297 mm
        public static readonly Size PageSizeA5 = new Size(PageSizeA4.Height / 2, PageSizeA4.Width);
        public static readonly Size PageSizeA3 = new Size(PageSizeA4.Height, PageSizeA4.Width * 2); // 297 x 420 mm - 11.69" x 16.54"
        public static readonly Size PageSizeA2 = new Size(PageSizeA4.Width * 2, PageSizeA4.Height * 2);
        public static readonly Size PageSizeA1 = new Size(PageSizeA4.Height * 2, PageSizeA4.Width * 4);
        public static readonly Size PageSizeA0 = new Size(PageSizeA4.Width * 4, PageSizeA4.Height * 4);
        public static readonly Size DefaultPageSize = PageSizeA4;

        /// <summary>
        /// Returns a new Padding on every call; PageMargins uses it for the Normal item.
        /// </summary>
        public static Padding DefaultPageMargins
        {
            get
            {
                return new Padding(96, 96, 96, 96); // 1 Inch in Pixels @ 96 DPI
            }
        }

        #endregion Static Properties

        #region TextFontSizes

        /// <summary>
        /// Backing list for the font size combo box; it must stay sorted because the font size
        /// buttons step through it by index.
        /// </summary>
        private readonly List<double> _TextFontSizes = new List<double> { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };

        public ICollection<double> TextFontSizes
        {
            get
            {
                return this._TextFontSizes;
            }
        }

        #endregion TextFontSizes

        #region DocumentFactory

        /// <summary>
        /// Set only by SetContent; ResetColumnsWidths needs it to be a
        /// TelerikGridViewDocumentFactory for the percentage column weights, so a document given
        /// straight to SetDocument cannot be column-fitted.
        /// </summary>
        private PrintingRadDocumentFactory DocumentFactory { get; set; }

        #endregion DocumentFactory

        #region TextFontFamily

        private readonly System.Windows.Media.FontFamily[] _TextFontFamilies = new System.Windows.Media.FontFamily[]
                                                                                {
                                                                                    new System.Windows.Media.FontFamily("Arial"),
                                                                                    new System.Windows.Media.FontFamily("Calibri"),
                                                                                    new System.Windows.Media.FontFamily("Tahoma"),
                                                                                    new System.Windows.Media.FontFamily("Verdana"),
                                                                                    new System.Windows.Media.FontFamily("Times New Roman"),
                                                                                    new System.Windows.Media.FontFamily("Cambria"),
                                                                                    new System.Windows.Media.FontFamily("Georgia"),
                                                                                    new System.Windows.Media.FontFamily("Courier New"),
                                                                                    new System.Windows.Media.FontFamily("Lucida Sans Unicode")
                                                                                };

        public System.Windows.Media.FontFamily[] TextFontFamilies
        {
            get
            {
                return this._TextFontFamilies;
            }
        }

        #endregion TextFontFamily

        #region PageOrientations

        private PageOrientation[] _PageOrientations = new[]
                                                      {
                                                          PageOrientation.Portrait,
                                                          PageOrientation.Landscape,
                                                      };

        public PageOrientation[] PageOrientations
        {
            get
            {
                return this._PageOrientations;
            }
        }

        #endregion PageOrientations

        #region Document

        /// <summary>
        /// Set by SetDocument; every change callback checks it for null and returns early, so
        /// settings chosen before a document is set are only read when SetDocument applies them.
        /// </summary>
        public RadDocument Document { get; private set; }

        #endregion Document

        #region DocumentTitle

        public string DocumentTitle { get; private set; }

        #endregion DocumentTitle

        #region DocumentSubtitle

        public string DocumentSubtitle { get; private set; }

        #endregion DocumentSubtitle

        #region NewsScale

        /// <summary>
        /// Bound two-way to the scale slider; the default of 0.75 lies inside the slider's range of
        /// 0.1 to 3.
        /// </summary>
        public static readonly DependencyProperty NewsScaleProperty =
            DependencyProperty.Register(
                "NewsScale", typeof(double), typeof(PrintPreviewDialog), new PropertyMetadata(0.75));

        public double NewsScale
        {
            get { return (double) this.GetValue(NewsScaleProperty); }
            set { this.SetValue(NewsScaleProperty, value); }
        }
        #endregion NewsScale

        #region AssociatedObject

        /// <summary>
        /// Read by ResetColumnsWidths as a GridViewDataControl to get the visible, printable
        /// columns and their on-screen widths when columns are not fitted.
        /// </summary>
        public FrameworkElement AssociatedObject { get; set; }

        #endregion AssociatedObject

        #region CanSpaltenbreiteAnpassen

        /// <summary>
        /// Bound to the IsEnabled of the column-width checkbox.
        /// </summary>
        public static readonly DependencyProperty CanSpaltenbreiteAnpassenProperty =
            DependencyProperty.Register(
                "CanSpaltenbreiteAnpassen", typeof(bool), typeof(PrintPreviewDialog), new PropertyMetadata(false));


        public bool CanSpaltenbreiteAnpassen
        {
            get { return (bool)this.GetValue(CanSpaltenbreiteAnpassenProperty); }
            set { this.SetValue(CanSpaltenbreiteAnpassenProperty, value); }
        }
        #endregion CanSpaltenbreiteAnpassen

        #region StatusMessage

        /// <summary>
        /// Shown in the status bar; SetDocument copies it from a RadTableDocument and clears it for
        /// any other document type.
        /// </summary>
        public static readonly DependencyProperty StatusMessageProperty =
            DependencyProperty.Register(
                "StatusMessage", typeof(string), typeof(PrintPreviewDialog), new PropertyMetadata(null));

        public string StatusMessage
        {
            get
            {
                return (string) this.GetValue(StatusMessageProperty);
            }

            set
            {
                this.SetValue(StatusMessageProperty, value);
            }
        }
        #endregion StatusMessage

        #region HeaderBGColor

        /// <summary>
        /// Defaults to light grey; SetDocument also applies this colour to the header cells, so a
        /// colour picked before the document arrives still takes effect.
        /// </summary>
        public static readonly DependencyProperty HeaderBGColorProperty =
            DependencyProperty.Register(
                "HeaderBGColor",
                typeof(System.Windows.Media.Color),
                typeof(PrintPreviewDialog),
                new PropertyMetadata(
                    System.Windows.Media.Colors.LightGray,
                    OnHeaderBGColorChanged));

        private static void OnHeaderBGColorChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((PrintPreviewDialog)o).OnHeaderBGColorChanged();
        }

        /// <summary>
        /// Only a RadTableDocument has header cells to recolour; any other document leaves the
        /// change without visible effect.
        /// </summary>
        private void OnHeaderBGColorChanged()
        {
            var item = this.Document as RadTableDocument;
            if (item != null)
            {
                var color = this.HeaderBGColor;
                item.TableHeaderCells.ForEach(i => i.Background = color);

                this.updateEditor();
            }
        }

        public System.Windows.Media.Color HeaderBGColor
        {
            get { return (System.Windows.Media.Color) this.GetValue(HeaderBGColorProperty); }
            set { this.SetValue(HeaderBGColorProperty, value); }
        }
        #endregion HeaderBGColor

        #region FontColor

        public static readonly DependencyProperty FontColorProperty =
            DependencyProperty.Register(
                "FontColor",
                typeof(System.Windows.Media.Color),
                typeof(PrintPreviewDialog),
                new PropertyMetadata(
                    System.Windows.Media.Colors.Black,
                    OnFontColorChanged));


        public System.Windows.Media.Color FontColor
        {
            get { return (System.Windows.Media.Color) this.GetValue(FontColorProperty); }
            set { this.SetValue(FontColorProperty, value); }
        }

        private static void OnFontColorChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((PrintPreviewDialog)o).OnFontColorChanged();
        }

        /// <summary>
        /// Sets the foreground colour in the document's default span style, so text without its own
        /// colour follows the picked colour.
        /// </summary>
        private void OnFontColorChanged()
        {
            if (this.Document != null)
            {
                this.Document.Style.SpanProperties.ForeColor = this.FontColor;
                this.updateEditor();
            }
        }

        #endregion FontColor

        #region TextFontSize

        public static readonly DependencyProperty TextFontSizeProperty =
            DependencyProperty.Register(
                "TextFontSize",
                typeof(double),
                typeof(PrintPreviewDialog),
                new PropertyMetadata(
                    (double)11,
                    OnTextFontSizeChanged));

        public double TextFontSize
        {
            get { return (double) this.GetValue(TextFontSizeProperty); }
            set { this.SetValue(TextFontSizeProperty, value); }
        }

        private static void OnTextFontSizeChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((PrintPreviewDialog)o).OnTextFontSizeChanged();
        }

        /// <summary>
        /// Changes the editor's font size rather than the document's styles.
        /// </summary>
        private void OnTextFontSizeChanged()
        {
            if (this.Document != null)
            {
                this.rtbPreview.FontSize = this.TextFontSize;
            }
        }

        #endregion TextFontSize

        #region TextFontFamily

        public static readonly DependencyProperty TextFontFamilyProperty =
            DependencyProperty.Register(
                "TextFontFamily",
                typeof (System.Windows.Media.FontFamily),
                typeof(PrintPreviewDialog),
                new PropertyMetadata(
                    new System.Windows.Media.FontFamily("Arial"),
                    OnTextFontFamilyChanged ));

        public System.Windows.Media.FontFamily TextFontFamily
        {
            get { return (System.Windows.Media.FontFamily) this.GetValue(TextFontFamilyProperty); }
            set { this.SetValue(TextFontFamilyProperty, value); }
        }

        private static void OnTextFontFamilyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((PrintPreviewDialog)o).OnTextFontFamilyChanged();
        }

        /// <summary>
        /// A null font family is ignored, so the editor keeps its last font.
        /// </summary>
        private void OnTextFontFamilyChanged()
        {
            if (this.Document != null && this.TextFontFamily != null)
                this.rtbPreview.FontFamily = this.TextFontFamily;
        }

        #endregion TextFontFamily

        #region SelectedPageOrientation

        public static readonly DependencyProperty SelectedPageOrientationProperty =
            DependencyProperty.Register(
                "SelectedPageOrientation",
                typeof(PageOrientation),
                typeof(PrintPreviewDialog),
                new PropertyMetadata(
                    PageOrientation.Portrait,
                    OnSelectedPageOrientationChanged));

        public PageOrientation SelectedPageOrientation
        {
            get
            {
                return (PageOrientation) this.GetValue(SelectedPageOrientationProperty);
            }

            set
            {
                this.SetValue(SelectedPageOrientationProperty, value);
            }
        }

        private static void OnSelectedPageOrientationChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((PrintPreviewDialog)o).OnSelectedPageOrientationChanged();
        }

        /// <summary>
        /// Applies the orientation to every section, then runs StretchImages on the document before
        /// the editor layout is refreshed so the preview shows the new page shape.
        /// </summary>
        private void OnSelectedPageOrientationChanged()
        {
            if (this.Document != null)
            {
                foreach (var section in this.Document.Sections)
                {
                    section.PageOrientation = this.SelectedPageOrientation;
                }

                this.Document.StretchImages();

                this.updateEditor();
            }
        }

        #endregion SelectedPageOrientation

        #region SelectedPageMargin

        public static readonly DependencyProperty SelectedPageMarginProperty =
            DependencyProperty.Register(
                "SelectedPageMargin",
                typeof(RadGalleryItem),
                typeof(PrintPreviewDialog),
                new PropertyMetadata(
                    OnSelectedPageMarginChanged));


        public RadGalleryItem SelectedPageMargin
        {
            get
            {
                return (RadGalleryItem) this.GetValue(SelectedPageMarginProperty);
            }

            set
            {
                this.SetValue(SelectedPageMarginProperty, value);
            }
        }

        private static void OnSelectedPageMarginChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((PrintPreviewDialog)o).OnSelectedPageMarginChanged();
        }

        /// <summary>
        /// Reads the margins once and applies them to every section; the header's top and footer's
        /// bottom margins match the page margins, so with Wide the header starts 148 pixels from
        /// the top edge.
        /// </summary>
        private void OnSelectedPageMarginChanged()
        {
            if (this.Document != null)
            {
                Padding pad = this.PageMargins;
                foreach (var section in this.Document.Sections)
                {
                    section.HeaderTopMargin = pad.Top;
                    section.FooterBottomMargin = pad.Bottom;
                    section.PageMargin = pad;
                }

                this.Document.StretchImages();

                this.updateEditor();
            }
        }

        #endregion SelectedPageMargin

        #region SelectedPageSize

        public static readonly DependencyProperty SelectedPageSizeProperty =
            DependencyProperty.Register(
                "SelectedPageSize",
                typeof(RadGalleryItem),
                typeof(PrintPreviewDialog),
                new PropertyMetadata(
                    OnSelectedPageSizeChanged));


        public RadGalleryItem SelectedPageSize
        {
            get
            {
                return (RadGalleryItem) this.GetValue(SelectedPageSizeProperty);
            }

            set
            {
                this.SetValue(SelectedPageSizeProperty, value);
            }
        }

        private static void OnSelectedPageSizeChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((PrintPreviewDialog)o).OnSelectedPageSizeChanged();
        }

        /// <summary>
        /// Same pattern as the orientation callback: sets each section's page size, runs
        /// StretchImages, then refreshes the editor.
        /// </summary>
        private void OnSelectedPageSizeChanged()
        {
            if (this.Document != null)
            {
                foreach (var section in this.Document.Sections)
                {
                    section.PageSize = this.PageSize;
                }

                this.Document.StretchImages();

                this.updateEditor();
            }
        }

        /// <summary>
        /// Maps the selected gallery item's Tag to a page size, e.g. Tag "A3" gives PageSizeA3; an
        /// unknown tag or no selection gives A4. A selected item whose Tag is null makes ToString
        /// throw a NullReferenceException.
        /// </summary>
        private Size PageSize
        {
            get
            {
                if (this.SelectedPageSize != null)
                {
                    switch (this.SelectedPageSize.Tag.ToString())
                    {
                        case "A0":
                            return PageSizeA0;
                        case "A1":
                            return PageSizeA1;
                        case "A2":
                            return PageSizeA2;
                        case "A3":
                            return PageSizeA3;
                        case "A4":
                            return PageSizeA4;
                        case "A5":
                            return PageSizeA5;
                        default:
                            return DefaultPageSize;
                    }
                }

                return DefaultPageSize;
            }
        }

        /// <summary>
        /// Maps the selected margin item's Tag to equal margins on all four sides: Normal 96,
        /// Narrow 10, Moderate 32, Wide 148 pixels.
        /// </summary>
        private Padding PageMargins
        {
            get
            {
                if (this.SelectedPageMargin != null)
                {
                    switch (this.SelectedPageMargin.Tag.ToString())
                    {
                        case "Normal":
                            return DefaultPageMargins;
                        case "Narrow":
                            return new Padding(10, 10, 10, 10);
                        case "Moderate":
                            return new Padding(32, 32, 32, 32);
                        case "Wide":
                            return new Padding(148, 148, 148, 148);
                        // An unknown tag or no selection gives zero margins, not the Normal
                        // default.
                        default:
                            return Telerik.Windows.Documents.Layout.Padding.Empty;
                    }
                }

                return Telerik.Windows.Documents.Layout.Padding.Empty;
            }
        }

        #endregion SelectedPageSize

        #region SetContent

        /// <summary>
        /// The factory is kept because ResetColumnsWidths later needs its column weights; the
        /// document it builds then goes through SetDocument like any other.
        /// </summary>
        public void SetContent(FrameworkElement sourceTable, string documentTitle, string subtitle)
        {
            this.DocumentFactory = PrintingRadDocumentFactory.Create(sourceTable);

            this.SetDocument(this.DocumentFactory.CreateDocument(sourceTable), documentTitle, subtitle);
        }

        /// <summary>
        /// Maps each table cell to its original text before columns were cut off; filled once by
        /// SaveTruncatedData and read by RestoreTruncatedData.
        /// </summary>
        private readonly Dictionary<TableCell, string> _DataForUpdate = new Dictionary<TableCell, string>();

        /// <summary>
        /// Expects a document with at least one section, since the header and footer code reads
        /// Sections.First without a check.
        /// </summary>
        public void SetDocument(RadDocument document, string documentTitle, string subtitle)
        {
            this.Document = document;
            // Paged layout makes the editor show real pages, so page size, margins, orientation,
            // headers and footers are visible in the preview.
            this.Document.LayoutMode = DocumentLayoutMode.Paged;

            // Section defaults take the current gallery and orientation selections so sections
            // created from now on get the same page settings.
            this.Document.SectionDefaultPageMargin = this.PageMargins;
            this.Document.SectionDefaultPageOrientation = this.SelectedPageOrientation;
            this.Document.SectionDefaultPageSize = this.PageSize;

            #region DocumentTitle

            this.DocumentTitle = documentTitle;

            #endregion

            #region DocumentSubtitle

            this.DocumentSubtitle = subtitle;

            #endregion

            // Existing sections only get their header and footer distances here, taken from the
            // selected margins.
            foreach (var section in this.Document.Sections)
            {
                section.HeaderTopMargin = this.PageMargins.Top;
                section.FooterBottomMargin = this.PageMargins.Bottom;
            }

            #region StatusMessage

            // Only a RadTableDocument carries a status message; any other document clears the old
            // one.
            var tableDocument = Document as RadTableDocument;
            if (tableDocument != null)
            {
                this.StatusMessage = tableDocument.StatusMessage;
            }
            else
            {
                this.StatusMessage = null;
            }

            #endregion StatusMessage

            #region SetHeadersFooters
            
            // Zero spacing after paragraphs keeps table rows compact.
            this.Document.ParagraphDefaultSpacingAfter = 0;

            // With a separate first-page header and footer, the title and subtitle written below
            // into the first-page header appear only on page one.
            this.Document.Sections.First.HasDifferentFirstPageHeaderFooter = true;

            // Missing header and footer bodies are created and measured before RadDocumentEditor
            // is used on them.
            if (this.Document.Sections.First.Footers.First.Body == null)
            {
                this.Document.Sections.First.Footers.First.Body = new RadDocument();
                this.Document.Sections.First.Footers.First.Body.EnsureDocumentMeasuredAndArranged();
            }

            if (this.Document.Sections.First.Footers.Default.Body == null)
            {
                this.Document.Sections.First.Footers.Default.Body = new RadDocument();
                this.Document.Sections.First.Footers.Default.Body.EnsureDocumentMeasuredAndArranged();
            }

            if (this.Document.Sections.First.Headers.First.Body == null)
            {
                this.Document.Sections.First.Headers.First.Body = new RadDocument();
                this.Document.Sections.First.Headers.First.Body.EnsureDocumentMeasuredAndArranged();
            }

            // Both the first-page and the default footer get the page number and date table, so it
            // appears on every page; one timestamp is taken so both footers show the same time.
            var firstFooterEditor = new RadDocumentEditor(this.Document.Sections.First.Footers.First.Body);
            var defaultFooterEditor = new RadDocumentEditor(this.Document.Sections.First.Footers.Default.Body);
            var date = DateTime.Now;
            firstFooterEditor.InsertTable(CreateFooterTable(date));
            defaultFooterEditor.InsertTable(CreateFooterTable(date));

            var headerDocument = this.Document.Sections.First.Headers.First.Body;
            var headerSection = headerDocument.Sections.First;
            // Clearing the header blocks first means calling SetDocument again on the same
            // document does not stack a second title.
            headerSection.Blocks.Clear();

            headerDocument.ParagraphDefaultSpacingAfter = 0;

            // A subtitle is written only together with a title; a subtitle without a title is left
            // out of the header.
            if (!string.IsNullOrEmpty(documentTitle))
            {
                var paragraph = new Paragraph();
                paragraph.Inlines.Add(new Span
                                      {
                                          Text = documentTitle,

                                      });

                headerSection.Blocks.Add(paragraph);

                if (!string.IsNullOrEmpty(subtitle))
                {
                    // The subtitle is set two points smaller than the title paragraph's font size.
                    var subtitleparagraph = new Paragraph
                                         {
                                             FontSize = paragraph.FontSize - 2,
                                         };
                    subtitleparagraph.Inlines.Add(new Span
                    {
                        Text = subtitle,

                    });

                    headerSection.Blocks.Add(subtitleparagraph);
                }
            }

            #endregion

            // Applies the current header colour, since the colour callback only acts when the
            // colour changes.
            if (this.Document is RadTableDocument)
            {
                var color = this.HeaderBGColor;
                ((RadTableDocument) Document).TableHeaderCells.ForEach(i => i.Background = color);
            }

            // The editor gets the document only after all settings, header and footers are in
            // place, so the first layout already shows them.
            this.rtbPreview.Document = this.Document;
        }

        /// <summary>
        /// Builds a one-row table with two cells: the left one holds a page number field, the right
        /// one the right-aligned date and time.
        /// </summary>
        private static Table CreateFooterTable(DateTime date)
        {
            var footerTable = new Table();

            var footerRow = new TableRow();
            var footerCell = new TableCell();
            var footerCellParagraph = new Paragraph();

            // The field range markers are paired and the PageField set to show its result, so the
            // cell shows the current page number; a single-space span sits between the markers.
            var rangeStart = new FieldRangeStart();
            var rangeEnd = new FieldRangeEnd();
            rangeEnd.PairWithStart(rangeStart);
            rangeStart.Field = new PageField {DisplayMode = FieldDisplayMode.Result};

            footerCellParagraph.Inlines.Add(rangeStart);
            footerCellParagraph.Inlines.Add(new Span(" "));
            footerCellParagraph.Inlines.Add(rangeEnd);

            footerCell.Blocks.Add(footerCellParagraph);
            footerRow.Cells.Add(footerCell);

            footerCell = new TableCell();
            footerCellParagraph = new Paragraph
                                  {
                                      TextAlignment = Telerik.Windows.Documents.Layout.RadTextAlignment.Right
                                  };

            // Formats day, month and year with dots, then hours and minutes in 24-hour form.
            footerCellParagraph.Inlines.Add(new Span(date.ToString("dd.MM.yyyy HH:mm", CultureInfo.CurrentCulture)));

            footerCell.Blocks.Add(footerCellParagraph);
            footerRow.Cells.Add(footerCell);

            footerTable.Rows.Add(footerRow);

            return footerTable;
        }

        #endregion SetContent

        #region updateEditor

        /// <summary>
        /// Refreshes the editor layout after the model has been changed directly, since those
        /// changes do not redraw the preview on their own.
        /// </summary>
        private void updateEditor()
        {
            this.rtbPreview.UpdateEditorLayout();
        }

        #endregion updateEditor

        #region OnEventHandler

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            // Prints the previewed document with the system print dialog, using "Dokument" as the
            // print job name.
            this.rtbPreview.Print("Dokument", PrintMode.Native);
        }

        private void miPrint_Click(object sender, RadRoutedEventArgs e)
        {
            this.btnPrint_Click(sender, e);
        }

        /// <summary>
        /// Does nothing without a document or when the save dialog is cancelled; otherwise the
        /// current document, with all page settings applied, is exported and the using block closes
        /// the stream.
        /// </summary>
        private void miPdf_Click(object sender, RadRoutedEventArgs e)
        {
            if (this.Document != null)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "*.pdf";
                dialog.Filter = "Adobe PDF Dokument (*.pdf)|*.pdf";
                if (dialog.ShowDialog() == true)
                {
                    var pdfFormatProvider = new PdfFormatProvider();
                    using (Stream stream = dialog.OpenFile())
                    {
                        pdfFormatProvider.Export(this.Document, stream);
                    }
                }
            }
        }

        /// <summary>
        /// Steps the combo box selection one item up; its SelectedItem is bound to TextFontSize,
        /// whose callback updates the editor. At the largest size nothing happens; the decrease
        /// button below stops at the smallest size the same way.
        /// </summary>
        private void btnIncreaseFontSize_Click(object sender, RoutedEventArgs e)
        {
            if (this.cmbFontSize.SelectedIndex < this.cmbFontSize.Items.Count - 1)
            {
                this.cmbFontSize.SelectedIndex++;
            }
        }

        private void btnDecreaseFontSize_Click(object sender, RoutedEventArgs e)
        {
            if (this.cmbFontSize.SelectedIndex > 0)
            {
                this.cmbFontSize.SelectedIndex--;
            }
        }

        #region UpdateTableCellOnChecked

        /// <summary>
        /// Handles both Checked and Unchecked; the checkbox has two states, so IsChecked always
        /// holds a value here.
        /// </summary>
        private void OnSpaltenbreiteAnpassen(object sender, RoutedEventArgs e)
        {
            var chk = sender as CheckBox;
            if (chk != null)
                this.ResetColumnsWidths(chk.IsChecked.Value);
        }

        /// <summary>
        /// When checked, sets the columns of the document's table to the factory's weights as
        /// percentages; when unchecked, to the grid's on-screen pixel widths, cutting off columns
        /// that do not fit the page.
        /// </summary>
        private void ResetColumnsWidths(bool isSpaltenbreiteAnpassen)
        {
            if (this.Document == null)
            {
                return;
            }

            // Needs a section tagged "table", compared ordinally, whose first block is a Table;
            // otherwise nothing changes.
            var section = this.Document.Sections.FirstOrDefault(item => string.Equals(item.Tag, "table", StringComparison.Ordinal));
            if (section == null)
                return;

            var table = section.Blocks.FirstOrDefault() as Table;
            if (table == null)
                return;

            // Column widths come from the grid and the weights from the grid factory, so both must
            // be present.
            var gridViewDataControl = this.AssociatedObject as GridViewDataControl;
            var factory = this.DocumentFactory as TelerikGridViewDocumentFactory;
            if (gridViewDataControl == null || factory == null)
                return;

            // Pixel widths come from visible columns marked printable, ordered by display
            // position, so index i matches table column i; a fresh list is built on each call.
            var columns =
                ((!isSpaltenbreiteAnpassen)
                    ? gridViewDataControl.Columns.OfType<Telerik.Windows.Controls.GridViewColumn>()
                        .Where(column => column.IsVisible &&
                            Behaviors.GridViewContextMenuBehavior.GetIsPrintable(column))
                        .OrderBy(column => column.DisplayIndex).Select(column => column.ActualWidth).ToList()
                    : factory.ColumnsWeights);

            // The same cells are used to save texts, blank cut-off columns and restore texts.
            var truncatedCellModels = table.EnumerateChildrenOfType<TableCell>();

            // Texts must be saved before resizing, because resizing in pixel mode overwrites the
            // text of cells in columns that do not fit.
            this.SaveTruncatedData(isSpaltenbreiteAnpassen, truncatedCellModels);

            // The usable width is the document's width minus the first table section's left and
            // right margins; a width of 793.7 with Normal margins leaves 601.7.
            var widthToFit = this.Document.DesiredSize.Width - section.ActualPageMargin.Left - section.ActualPageMargin.Right;
            widthToFit = this.ResizeColumnsWidthsForPrint(isSpaltenbreiteAnpassen, 
                table,
                columns,
                truncatedCellModels, 
                widthToFit);

            // After switching back to fitted widths, every cell gets its original text back.
            this.RestoreTruncatedData(isSpaltenbreiteAnpassen, truncatedCellModels);
            // Gives all table cells a padding of 2 pixels.
            this.rtbPreview.ChangeTableCellPadding(new Padding(2));
        }

        /// <summary>
        /// In percent mode every column gets its weight as a percentage. In pixel mode the
        /// remaining width is reduced column by column; the first column after the first that does
        /// not fit is blanked and set to width 0, and its left neighbour is widened to take up the
        /// leftover space.
        /// </summary>
        private double ResizeColumnsWidthsForPrint(
            bool isSpaltenbreiteAnpassen, 
            Table table,
            IList<double> originalColumnsWidths, 
            IEnumerable<TableCell> cells,
            double widthToFit)
        {
            for (var i = 0; i < originalColumnsWidths.Count; i++)
            {
                if (!isSpaltenbreiteAnpassen)
                {
                    // Example with 600 pixels and widths 250, 300, 100: 350 remain after column 0
                    // and 50 after column 1; column 2 needs 100, so column 1 becomes 300 + 50 + 5
                    // = 355 and column 2 is blanked.
                    if (widthToFit < originalColumnsWidths[i] && i > 0)
                    {
                        // If the first column alone is wider than the page the remaining width is
                        // negative, so the next column is dropped without widening its neighbour.
                        if (widthToFit >= 0)
                        {
                            this.rtbPreview.ChangeTableGridColumnWidth(
                                table,
                                i - 1,
                                new TableWidthUnit(originalColumnsWidths[i - 1] + widthToFit + 5));
                        }

                        // Only the first span of each cell in the column is replaced by a space;
                        // the original text stays in _DataForUpdate.
                        var tempCells = cells.Where(item => item.GridColumnIndex == i);
                        foreach (var spanText in tempCells.Select(cell => cell.EnumerateChildrenOfType<Span>().FirstOrDefault()))
                        {
                            if (spanText != null)
                                spanText.Text = " ";
                        }

                        // Only the pixel list built for this call is changed, so the factory's
                        // weights are never altered.
                        originalColumnsWidths[i] = 0;
                        // With nothing left, every later column with a positive width also fails
                        // the check and is blanked.
                        widthToFit = 0;
                    }
                    else
                    {
                        widthToFit -= originalColumnsWidths[i];
                    }
                }

                this.rtbPreview.ChangeTableGridColumnWidth(
                    table,
                    i,
                    (isSpaltenbreiteAnpassen)
                        ? new TableWidthUnit(TableWidthUnitType.Percent, originalColumnsWidths[i])
                        : new TableWidthUnit(originalColumnsWidths[i]));
            }

            return widthToFit;
        }

        /// <summary>
        /// Only acts when switching to fitted widths. Every cell that has a span must have been
        /// saved by SaveTruncatedData, since the dictionary indexer throws KeyNotFoundException for
        /// a cell it does not hold.
        /// </summary>
        private void RestoreTruncatedData(bool isSpaltenbreiteAnpassen, IEnumerable<TableCell> cells)
        {
            if (isSpaltenbreiteAnpassen)
            {
                foreach (var cell in cells)
                {
                    var spanText = cell.EnumerateChildrenOfType<Span>().FirstOrDefault();
                    if (spanText != null)
                        spanText.Text = this._DataForUpdate[cell];
                }
            }
        }

        /// <summary>
        /// Saves texts only on the first switch to pixel widths; after that the dictionary is not
        /// empty, so texts already blanked are never saved over the originals.
        /// </summary>
        private void SaveTruncatedData(bool isSpaltenbreiteAnpassen, IEnumerable<TableCell> cells)
        {
            if (!isSpaltenbreiteAnpassen && this._DataForUpdate.Count == 0)
            {
                foreach (var cell in cells)
                {
                    var spanText = cell.EnumerateChildrenOfType<Span>().FirstOrDefault();
                    if (spanText != null)
                        this._DataForUpdate.Add(cell, spanText.Text);
                }
            }
        }
        #endregion UpdateTableCellOnChecked

        #endregion OnEventHandler

        #region nested classes
        /// <summary>
        /// A document field with type name "TITLE" whose result is its Title text.
        /// </summary>
        private class TitleField : CodeBasedField
        {
            public const string FieldType = "TITLE";

            /// <summary>
            /// Registers the field type with the field factory so that "TITLE" field codes create
            /// this class; this runs once, when the type is first used.
            /// </summary>
            static TitleField()
            {
                CodeBasedFieldFactory.RegisterFieldType(FieldType, () => new TitleField());
            }

            public override string FieldTypeName
            {
                get
                {
                    return FieldType;
                }
            }

            /// <summary>
            /// The field argument becomes the title; with no argument the title is null.
            /// </summary>
            protected override void CopyPropertiesFromCodeExpression(Telerik.Windows.Documents.Model.Fields.CodeExpressions.FieldCodeExpression fieldCodeExpression)
            {
                if (fieldCodeExpression.FieldArgumentNode != null)
                {
                    this.Title = fieldCodeExpression.FieldArgumentNode.Text;
                }
                else
                {
                    this.Title = null;
                }
            }

            /// <summary>
            /// Writes the title as the field argument only when it is not empty, so an empty title
            /// reads back as null.
            /// </summary>
            protected override void BuildCodeOverride()
            {
                if (!string.IsNullOrEmpty(this.Title))
                {
                    base.CodeBuilder.SetFieldArgument(new Telerik.Windows.Documents.Model.Fields.FieldProperty(this, new Telerik.Windows.Documents.Model.Fields.FieldPropertyDefinition(this.Title)));
                }
            }

            public override void CopyPropertiesFrom(Field fromField)
            {
                base.CopyPropertiesFrom(fromField);

                // The cast throws InvalidCastException if the source field is not a TitleField.
                var typedField = (TitleField)fromField;
                this.Title = typedField.Title;
            }

            /// <summary>
            /// The field's displayed result is the title text.
            /// </summary>
            protected override DocumentFragment GetResultFragment()
            {
                return base.CreateFragmentFromText(this.Title);

            }

            public override Field CreateInstance()
            {
                return new TitleField();
            }

            private string _Title;

            [Telerik.Windows.Documents.Model.XamlSerializable("")]
            public string Title
            {
                get
                {
                    return this._Title;
                }
                set
                {
                    // The code is marked out of date only when the title really changes, so
                    // setting the same value does not rebuild it.
                    if (this._Title != value)
                    {
                        this._Title = value;
                        this.InvalidateCode();
                    }
                }
            }
        }
        #endregion
    }
}
