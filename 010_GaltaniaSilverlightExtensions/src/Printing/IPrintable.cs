/*
 * Declares a single parameterless print operation.
 */
using System.Windows.Controls;
namespace Galtania.Silverlight.Extensions.Printing
{
    public interface IPrintable
    {
        void Print();
    }
}
