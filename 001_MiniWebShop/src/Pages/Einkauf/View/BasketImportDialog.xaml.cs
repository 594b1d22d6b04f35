/*
 * Runs the basket import inside an OK/Cancel dialog. The import starts once the dialog content has
 * loaded, and the OK button is switched on or off whenever the view model reports a change to
 * IsFinished.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Galtania.Framework.Windows.MVVM;
using MiniWebShop.Pages.Einkauf.ViewModel;
using Galtania.SLFramework.Windows.Dialogs;

namespace MiniWebShop.Pages.Einkauf.View
{
    public partial class BasketImportDialog : OKCancelDialogContent
    {
        public BasketImportViewModel ViewModel
        {
            get
            {
                return DataContext as BasketImportViewModel;
            }
        }

        public BasketImportDialog()
        {
            InitializeComponent();

            // ViewModel reads DataContext, so the import view model must already be the
            // DataContext once InitializeComponent has run.
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsFinished"))
            {
                IsOKButtonEnabled = ViewModel.IsFinished;
            }
        }

        private void OKCancelDialogContent_Loaded(object sender, RoutedEventArgs e)
        {
            this.ViewModel.StartImport();
        }

    }
}
