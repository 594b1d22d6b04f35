// Stand-in for Telerik UI for WPF, written from this project's callers: shows a RadDocument in pages
// (laid out through WPF's FlowDocument, see Documents/DocumentRendering.cs) and prints it.
using System;
using System.IO;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Xps.Packaging;
using Telerik.Windows.Documents.Layout;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.UI;

namespace Telerik.Windows.Controls
{
    [TemplatePart(Name = "PART_Viewer", Type = typeof(DocumentViewer))]
    public class RadRichTextBox : Control
    {
        public static readonly DependencyProperty DocumentProperty =
            DependencyProperty.Register("Document", typeof(RadDocument), typeof(RadRichTextBox), new PropertyMetadata(null, OnLayoutPropertyChanged));

        private DocumentViewer _Viewer;
        private XpsDocument _ShownXps;
        private Uri _ShownPackageUri;
        private bool _IsLayoutPending;

        static RadRichTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadRichTextBox), new FrameworkPropertyMetadata(typeof(RadRichTextBox)));
            FontSizeProperty.OverrideMetadata(typeof(RadRichTextBox), new FrameworkPropertyMetadata(OnLayoutPropertyChanged));
            FontFamilyProperty.OverrideMetadata(typeof(RadRichTextBox), new FrameworkPropertyMetadata(OnLayoutPropertyChanged));
        }

        public RadDocument Document
        {
            get { return (RadDocument)GetValue(DocumentProperty); }
            set { SetValue(DocumentProperty, value); }
        }

        /// <summary>The stand-in only shows documents, so this is kept but does not change what the box does.</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>Kept only: the box always shows text without a font size of its own in its FontSize and FontFamily.</summary>
        public bool DocumentInheritsDefaultStyleSettings { get; set; }

        private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadRichTextBox)d).UpdateEditorLayout();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _Viewer = GetTemplateChild("PART_Viewer") as DocumentViewer;
            UpdateEditorLayout();
        }

        /// <summary>Lays the document out again after it was changed; several calls in a row are done once.</summary>
        public void UpdateEditorLayout()
        {
            if (_IsLayoutPending)
                return;
            _IsLayoutPending = true;
            Dispatcher.BeginInvoke(DispatcherPriority.Background, (Action)LayoutDocument);
        }

        private void LayoutDocument()
        {
            _IsLayoutPending = false;
            if (_Viewer == null)
                return;
            XpsDocument xps = null;
            Uri packageUri = null;
            if (Document != null)
            {
                // The pages are written to an XPS package in memory, exactly as they would be printed.
                packageUri = new Uri("pack://radrichtextbox" + Guid.NewGuid().ToString("N") + ".xps");
                var package = Package.Open(new MemoryStream(), FileMode.Create, FileAccess.ReadWrite);
                PackageStore.AddPackage(packageUri, package);
                xps = new XpsDocument(package, CompressionOption.NotCompressed, packageUri.AbsoluteUri);
                XpsDocument.CreateXpsDocumentWriter(xps).Write(CreatePaginator());
            }
            _Viewer.Document = xps?.GetFixedDocumentSequence();
            if (_ShownXps != null)
            {
                _ShownXps.Close();
                PackageStore.RemovePackage(_ShownPackageUri);
            }
            _ShownXps = xps;
            _ShownPackageUri = packageUri;
        }

        private RadDocumentPaginator CreatePaginator()
        {
            return new RadDocumentPaginator(Document, FontFamily, FontSize);
        }

        /// <summary>Asks for a printer with the system print dialog and prints the document's pages.</summary>
        public void Print(string documentName, PrintMode printMode)
        {
            if (Document == null)
                return;
            var dialog = new PrintDialog();
            if (dialog.ShowDialog() == true)
                dialog.PrintDocument(CreatePaginator(), documentName);
        }

        /// <summary>Gives every table of the document the cell padding.</summary>
        public void ChangeTableCellPadding(Padding padding)
        {
            if (Document == null)
                return;
            foreach (var table in Document.EnumerateChildrenOfType<Table>())
                table.CellPadding = padding;
            UpdateEditorLayout();
        }

        public void ChangeTableGridColumnWidth(Table table, int gridColumnIndex, TableWidthUnit width)
        {
            table.SetGridColumnWidth(gridColumnIndex, width);
            UpdateEditorLayout();
        }
    }
}
