/*
 * Edits AppSettingsViewModel.Instance in a dialog behind the ⚙ menu. OK saves the settings and
 * applies a changed log level; Abbrechen restores the stored values.
 */
using System.Windows.Controls;
using Galtania.SLFramework.Windows;
using Galtania.SLFramework.Windows.Dialogs;
using MiniWebShop;

namespace MiniWebShopNetCore.Controls.Settings
{
    public partial class AppSettingsView : UserControl
    {
        /// <summary>
        /// This is the shared instance itself, so bound edits change it at once. A cancel relies on
        /// Reload to undo them.
        /// </summary>
        private readonly AppSettingsViewModel settings = AppSettingsViewModel.Instance;

        public AppSettingsView()
        {
            InitializeComponent();
            DataContext = settings;
            // The password box is filled by hand, and its value is copied back by hand on OK.
            txtProxyPassword.Password = settings.ProxyPassword;
        }

        public static void ShowDialog()
        {
            var view = new AppSettingsView();
            var dialog = new OKCancelDialogContent("Einstellungen", view);
            dialog.Closed += view.Dialog_Closed;
            dialog.Show();
        }

        private void Dialog_Closed(object sender, DialogResultEventArgs e)
        {
            if (e.DialogResult == DialogResults.Ok)
            {
                settings.ProxyPassword = txtProxyPassword.Password;
                settings.Save();
                // Runs after Save, which has already raised SettingsChanged and written the file.
                App.Current.ChangeErrorLevel();
            }
            else
            {
                // Any result other than Ok reads the file again, replacing all edited fields. The
                // password box text is then dropped along with the view.
                settings.Reload();
            }
        }
    }
}
