/*
 * Code-behind that only loads the XAML layout; the photo list, camera toggle and overlay have no
 * logic in this class.
 */
using Galtania.Framework.Windows.MVVM;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MiniWebShop.Pages.Einkauf.View
{
  /// <summary>
  /// Verwendung für das Einscannen und Bearbeiten eines Rezeptfotos
  /// </summary>
  public partial class RezeptfotoDialog : UserControl
  {
    public RezeptfotoDialog()
    {
      InitializeComponent();
    }
  }
}
