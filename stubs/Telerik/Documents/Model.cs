// Stand-in for Telerik UI for WPF, written from this project's callers: the document model is a
// plain object tree that the callers build and read; RadRichTextBox and PdfFormatProvider render it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Layout;

namespace Telerik.Windows.Documents.Model
{
    public enum DocumentLayoutMode
    {
        Paged,
    }

    public enum PageOrientation
    {
        Portrait,
        Landscape,
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XamlSerializableAttribute : Attribute
    {
        public XamlSerializableAttribute(string defaultValue)
        {
        }
    }

    public abstract class DocumentElement
    {
        internal DocumentElement Parent { get; set; }

        internal virtual IEnumerable<DocumentElement> Children => Enumerable.Empty<DocumentElement>();

        internal static void SetParent(DocumentElement element, DocumentElement parent)
        {
            element.Parent = parent;
        }

        /// <summary>All descendants of type T, depth first in document order.</summary>
        public IEnumerable<T> EnumerateChildrenOfType<T>() where T : DocumentElement
        {
            foreach (var child in Children)
            {
                if (child is T match)
                    yield return match;
                foreach (var descendant in child.EnumerateChildrenOfType<T>())
                    yield return descendant;
            }
        }
    }

    public class SectionCollection : OwnedCollection<Section, DocumentElement>
    {
        internal SectionCollection(DocumentElement owner) : base(owner, DocumentElement.SetParent)
        {
        }

        public Section First => Count > 0 ? this[0] : null;
    }

    public class SpanProperties
    {
        public Color ForeColor { get; set; } = Colors.Black;
    }

    public class StyleDefinition
    {
        public SpanProperties SpanProperties { get; } = new SpanProperties();
    }

    public class RadDocument : DocumentElement
    {
        public RadDocument()
        {
            Sections = new SectionCollection(this);
        }

        public SectionCollection Sections { get; }

        internal override IEnumerable<DocumentElement> Children => Sections;

        public DocumentLayoutMode LayoutMode { get; set; }

        /// <summary>Page margin of sections that have none of their own.</summary>
        public Padding SectionDefaultPageMargin { get; set; } = new Padding(96);

        public PageOrientation SectionDefaultPageOrientation { get; set; }

        /// <summary>Page size (portrait) of sections that have none of their own; A4 by default.</summary>
        public Size SectionDefaultPageSize { get; set; } = new Size(793.7, 1122.5);

        public double ParagraphDefaultSpacingAfter { get; set; } = 12;

        public StyleDefinition Style { get; } = new StyleDefinition();

        /// <summary>The size of the document's page, turned as its first section is.</summary>
        public Size DesiredSize
        {
            get
            {
                var section = Sections.First;
                return section != null
                    ? section.ActualPageSize
                    : Section.Orient(SectionDefaultPageSize, SectionDefaultPageOrientation);
            }
        }

        /// <summary>
        /// The model keeps no layout of its own (RadRichTextBox lays it out when it shows or prints
        /// it), so this only makes sure the document has a section to write into.
        /// </summary>
        public void EnsureDocumentMeasuredAndArranged()
        {
            if (Sections.Count == 0)
                Sections.Add(new Section());
        }

        /// <summary>Appends the inline to the last paragraph of the document, adding a section and paragraph where missing.</summary>
        public void InsertInline(Inline inline)
        {
            EnsureDocumentMeasuredAndArranged();
            var section = Sections[Sections.Count - 1];
            var paragraph = section.Blocks.LastOrDefault() as Paragraph;
            if (paragraph == null)
            {
                paragraph = new Paragraph();
                section.Blocks.Add(paragraph);
            }
            paragraph.Inlines.Add(inline);
        }
    }

    public class Section : DocumentElement
    {
        private Padding? _PageMargin;
        private PageOrientation? _PageOrientation;
        private Size? _PageSize;

        public Section()
        {
            Blocks = new OwnedCollection<Block, DocumentElement>(this, SetParent);
        }

        public OwnedCollection<Block, DocumentElement> Blocks { get; }

        internal override IEnumerable<DocumentElement> Children => Blocks;

        public string Tag { get; set; }

        public double HeaderTopMargin { get; set; } = 48;

        public double FooterBottomMargin { get; set; } = 48;

        public bool HasDifferentFirstPageHeaderFooter { get; set; }

        public Headers Headers { get; } = new Headers();

        public Footers Footers { get; } = new Footers();

        private RadDocument Document => Parent as RadDocument;

        /// <summary>The section's own margin, else the document's section default.</summary>
        public Padding PageMargin
        {
            get { return _PageMargin ?? Document?.SectionDefaultPageMargin ?? new Padding(96); }
            set { _PageMargin = value; }
        }

        public Padding ActualPageMargin => PageMargin;

        public PageOrientation PageOrientation
        {
            get { return _PageOrientation ?? Document?.SectionDefaultPageOrientation ?? PageOrientation.Portrait; }
            set { _PageOrientation = value; }
        }

        /// <summary>The page size as given (portrait); see ActualPageSize for the turned page.</summary>
        public Size PageSize
        {
            get { return _PageSize ?? Document?.SectionDefaultPageSize ?? new Size(793.7, 1122.5); }
            set { _PageSize = value; }
        }

        internal Size ActualPageSize => Orient(PageSize, PageOrientation);

        internal static Size Orient(Size size, PageOrientation orientation)
        {
            bool landscape = orientation == PageOrientation.Landscape;
            return landscape == (size.Width > size.Height) ? size : new Size(size.Height, size.Width);
        }
    }

    public class Header
    {
        /// <summary>The document shown as the header; null if there is none.</summary>
        public RadDocument Body { get; set; }
    }

    public class Footer
    {
        /// <summary>The document shown as the footer; null if there is none.</summary>
        public RadDocument Body { get; set; }
    }

    public class Headers
    {
        public Header First { get; } = new Header();

        public Header Default { get; } = new Header();
    }

    public class Footers
    {
        public Footer First { get; } = new Footer();

        public Footer Default { get; } = new Footer();
    }

    public abstract class Block : DocumentElement
    {
    }

    public abstract class Inline : DocumentElement
    {
    }

    public class Paragraph : Block
    {
        internal const double DefaultFontSize = 12;

        private double? _FontSize;
        private double? _SpacingAfter;

        public Paragraph()
        {
            Inlines = new OwnedCollection<Inline, DocumentElement>(this, SetParent);
        }

        public OwnedCollection<Inline, DocumentElement> Inlines { get; }

        internal override IEnumerable<DocumentElement> Children => Inlines;

        /// <summary>The paragraph's font size; unless set, it is shown in the font size of the box showing it.</summary>
        public double FontSize
        {
            get { return _FontSize ?? DefaultFontSize; }
            set { _FontSize = value; }
        }

        internal bool HasFontSize => _FontSize.HasValue;

        /// <summary>The inlines that show: a field start stands for the inlines up to its end.</summary>
        internal IEnumerable<Inline> ShownInlines()
        {
            AnnotationRangeEnd skipTo = null;
            foreach (var inline in Inlines)
            {
                if (skipTo != null)
                {
                    if (inline == skipTo)
                        skipTo = null;
                    continue;
                }
                if (inline is FieldRangeStart fieldStart && fieldStart.Field is CodeBasedField)
                    skipTo = fieldStart.End;
                yield return inline;
            }
        }

        public RadTextAlignment TextAlignment { get; set; }

        /// <summary>Space below the paragraph; unless set, the document's ParagraphDefaultSpacingAfter.</summary>
        public double SpacingAfter
        {
            get
            {
                if (_SpacingAfter.HasValue)
                    return _SpacingAfter.Value;
                DocumentElement element = Parent;
                while (element != null && !(element is RadDocument))
                    element = element.Parent;
                return (element as RadDocument)?.ParagraphDefaultSpacingAfter ?? 0;
            }
            set { _SpacingAfter = value; }
        }
    }

    public class Span : Inline
    {
        public Span()
        {
        }

        public Span(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    /// <summary>An image; the stream's bytes are read at once, so the stream may be closed afterwards.</summary>
    public class ImageInline : Inline
    {
        public ImageInline(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                ImageData = copy.ToArray();
            }
            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.StreamSource = new MemoryStream(ImageData);
            bitmap.EndInit();
            bitmap.Freeze();
            ImageSource = bitmap;
            Width = bitmap.Width;
            Height = bitmap.Height;
        }

        internal byte[] ImageData { get; }

        internal ImageSource ImageSource { get; }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    /// <summary>Marks the start of a range; the matching end is paired with it.</summary>
    public abstract class AnnotationRangeStart : Inline
    {
        internal AnnotationRangeEnd End { get; set; }
    }

    public abstract class AnnotationRangeEnd : Inline
    {
        internal AnnotationRangeStart Start { get; private set; }

        public void PairWithStart(AnnotationRangeStart start)
        {
            Start = start;
            start.End = this;
        }
    }

    public class ReadOnlyRangeStart : AnnotationRangeStart
    {
    }

    public class ReadOnlyRangeEnd : AnnotationRangeEnd
    {
    }

    /// <summary>Starts a field; the inlines up to the paired end show the field when it is not shown as its result.</summary>
    public class FieldRangeStart : AnnotationRangeStart
    {
        public Field Field { get; set; }
    }

    public class FieldRangeEnd : AnnotationRangeEnd
    {
    }

    /// <summary>Edits a document; inserted blocks go to the end of the document.</summary>
    public class RadDocumentEditor
    {
        private readonly RadDocument _Document;

        public RadDocumentEditor(RadDocument document)
        {
            _Document = document;
        }

        public void InsertTable(Table table)
        {
            _Document.EnsureDocumentMeasuredAndArranged();
            _Document.Sections[_Document.Sections.Count - 1].Blocks.Add(table);
        }
    }
}
