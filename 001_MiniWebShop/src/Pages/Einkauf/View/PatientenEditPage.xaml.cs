/*
 * Code-behind for a patient-editing page that reads its view model from DataContext and clears the
 * selected patient on unload.
 */
using Galtania.Framework.Windows.MVVM;
using MiniWebShop.Pages.Einkauf.ViewModel;

namespace MiniWebShop.Pages.Einkauf.View
{
  public partial class PatientenEditPage : BaseMiniWebShopPanel
  {
    private PatientenEditpageViewModel ViewModel
    {
      // The 'as' cast gives null when DataContext is unset or of another type.
      get { return DataContext as PatientenEditpageViewModel; }
    }

    public PatientenEditPage()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Clears the selection first, then returns true so the page may close.
    /// </summary>
    public override bool Unload()
    {
      ViewModel.SelectedPatient = null;

      return (true);
    }

    public override string Title
    {
      get { return ("Patienten bearbeiten"); }
    }
  }
}
