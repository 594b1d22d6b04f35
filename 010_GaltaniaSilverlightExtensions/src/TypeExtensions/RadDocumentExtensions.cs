using System;
using System.Windows;
using Telerik.Windows.Documents.Model;

namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    /// <summary>
    /// Erweiterung von <see cref="RadDocument"/>
    /// </summary>
    public static class RadDocumentExtensions
    {
        /// <summary>
        /// Passt jedes Bild (z.B. ein gedrucktes Diagramm) an den Textbereich der Seite seines
        /// Abschnitts an, vergrößernd wie verkleinernd und mit gleichem Seitenverhältnis; nach einem
        /// Wechsel von Seitengröße, Ausrichtung oder Rändern also erneut aufzurufen.
        /// </summary>
        public static void StretchImages(this RadDocument document)
        {
            foreach (Section section in document.Sections)
            {
                Size page = section.PageSize;
                if ((section.PageOrientation == PageOrientation.Landscape) != (page.Width > page.Height))
                    page = new Size(page.Height, page.Width);
                double width = page.Width - section.PageMargin.Left - section.PageMargin.Right;
                double height = page.Height - section.PageMargin.Top - section.PageMargin.Bottom;

                foreach (ImageInline image in section.EnumerateChildrenOfType<ImageInline>())
                {
                    double scale = Math.Min(width / image.Width, height / image.Height);
                    image.Width *= scale;
                    image.Height *= scale;
                }
            }
        }
    }
}
