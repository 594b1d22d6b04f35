/*
 * Edits a patient's master data bound through the DataContext and fills the delivery-method combo
 * box from Patient.AlleLieferarten. A failure while building the control is logged and then
 * rethrown.
 */
using MiniWebShop.ShopService;
using Galtania.Framework.Logging;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MiniWebShop.Controls
{
    public partial class PatientenStammdaten : UserControl
    {
        public PatientenStammdaten()
        {
            try
            {
                InitializeComponent();

                cboLieferart.ItemsSource = Patient.AlleLieferarten;
            }
            catch (Exception ex)
            {
                Logger.Instance.LogException(ex);

                App.Current.StatusBar.AddLog("Exception in PatientenStammdaten: " + ex.Message);
                App.Current.StatusBar.AddLog(ex.StackTrace);

                throw;
            }
        }

        /// <summary>
        /// Pushes each keystroke into the bound Vorname or Nachname at once, instead of waiting for
        /// focus to leave the box.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((sender as TextBox).GetBindingExpression(TextBox.TextProperty)).UpdateSource();
        }
    }
}
