/*
 * Declares a source of a title and a subtitle for printing a given element.
 */
using System.Windows;

namespace Galtania.Silverlight.Extensions.Printing
{
    public interface IPrintTitleProvider
    {
        string GetPrintTitle(FrameworkElement element);
        string GetPrintSubTitle(FrameworkElement element);  
    }
}
