/*
 * The fields of the CustomerProfile in the DataContext, used by ProfilePanel and Kundenverwaltung:
 * each field shows the profile's own validation (IDataErrorInfo), a section with errors is marked,
 * an edit sets HasChanged, and "Speichern" (enabled by IsValid) sends the profile through
 * UpdateCustomerProfile. Result code -2 logs the user out.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using MiniWebShop.ShopService;

namespace MiniWebShop.Controls
{
    public partial class CustomerProfileForm : UserControl
    {
        public CustomerProfileForm()
        {
            InitializeComponent();
        }

        private void Field_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            ((CustomerProfile)DataContext).HasChanged = true;
        }

        private void btSave_Click(object sender, RoutedEventArgs e)
        {
            WS_UpdateCustomerProfile((CustomerProfile)DataContext);
        }

        internal async void WS_UpdateCustomerProfile(CustomerProfile profile)
        {
            App.Current.StatusBar.SetStatusText("Profil wird gespeichert...", "WS_UpdateCustomerProfile");
            App.Current.StatusBar.StartLoading();

            AsyncWSResult<UpdateCustomerProfileResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.UpdateCustomerProfileAsync(profile));
            if (!result.IsSuccessful)
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_UpdateCustomerProfile");
            }
            else if (result.Data.Body.UpdateCustomerProfileResult == 0)
            {
                profile.HasChanged = false;
                App.Current.StatusBar.SetStatusText("Profil von " + profile.Username + " gespeichert.", "WS_UpdateCustomerProfile");
            }
            else if (result.Data.Body.UpdateCustomerProfileResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Speichern des Profils.", Colors.Red, "WS_UpdateCustomerProfile");
            }
            App.Current.StatusBar.StopLoading();
        }
    }
}
