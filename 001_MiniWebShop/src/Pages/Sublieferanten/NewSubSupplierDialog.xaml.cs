using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Text.RegularExpressions;

namespace MiniWebShop.Pages.Sublieferanten
{
  public partial class NewSubSupplierDialog : Galtania.SLFramework.Windows.Dialogs.OKCancelDialogContent
  {
    public NewSubSupplierDialog()
    {
      InitializeComponent();
      SetOkButtonEnabledState(); // initial Button Enabled State; 
    }

    private void txtUsername_KeyUp(object sender, KeyEventArgs e)
    {
      SetOkButtonEnabledState();
    }

    private void txtName_KeyUp(object sender, KeyEventArgs e)
    {
      SetOkButtonEnabledState();
    }

    private void SetOkButtonEnabledState()
    {
      // checks for validity as well as min length and that it starts with 
      // a number or chartacter

      // Minimum length is 3
      // Maximum length is 21
      // First character must be a letter or a number
      // After first character the name can contain letters, numbers, dots, spaces, hyphens and underscores
      // The name is not case sensetive
      bool checkUserName = Regex.IsMatch(txtUsername.Text, @"^[a-zA-Z0-9][ a-zA-Z0-9_\.-]{2,20}$");
      // only checks for length
      bool checkName = Regex.IsMatch(txtName.Text, @"^.{3,100}$");

      if (checkUserName && checkName)
      {
        IsOKButtonEnabled = true;
      }
      else
      {
        IsOKButtonEnabled = false;
      }
    }
  }
}
