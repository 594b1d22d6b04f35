/*
 * Customer management of the pharmacy. Load fetches the customers from the web service and the
 * rights list of the embedded RechteVerwaltung; choosing a customer shows its rights there, and
 * saving writes them into the profile (DoWriteBack) and sends them to the service. New customers
 * are created in NewUserDialog, which returns to this panel, and the shipping settings of the
 * chosen customer open in VersandEinstellungenDialog. The chosen customer's data are edited and
 * saved in CustomerProfileForm; "jetzt entsperren" unlocks a locked customer, and the customer can
 * be deleted (after a confirm dialog) or sent the login data again. Result code -2 logs the user out.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Galtania.SLFramework.Windows;
using MiniWebShop.ShopService;

namespace MiniWebShop.Pages.Verwaltung
{
    public partial class Kundenverwaltung : BaseMiniWebShopPanel
    {
        public Kundenverwaltung()
        {
            InitializeComponent();
        }

        public override string Title => "Kundenverwaltung";

        /// <summary>
        /// Loads the rights list first, then starts the customer query. WS_GetCustomerProfiles is
        /// async void, so Load returns when that call reaches its first await, before the customers
        /// arrive.
        /// </summary>
        public override void Load()
        {
            rechteVerwaltung.Load();
            WS_GetCustomerProfiles();
        }

        /// <summary>
        /// Shows a status text and the loading indicator, then awaits the service and takes exactly
        /// one branch. A failed call shows its error in red, code 0 fills the list, -2 logs the
        /// user out, and any other code shows a generic red error. StopLoading follows every
        /// branch, so the StartLoading here is always matched. The three other service methods
        /// below follow the same pattern.
        /// </summary>
        async void WS_GetCustomerProfiles()
        {
            // Each status call in this method passes the method's own name as its trailing text.
            App.Current.StatusBar.SetStatusText("Kunden werden geladen...", "WS_GetCustomerProfiles");
            App.Current.StatusBar.StartLoading();

            AsyncWSResult<GetCustomerProfilesResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.GetCustomerProfilesAsync());
            if (!result.IsSuccessful)
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_GetCustomerProfiles");
            }
            else if (result.Data.Body.GetCustomerProfilesResult == 0)
            {
                // The list is ordered by DisplayName: customers Weber and Adler show as Adler,
                // then Weber. The count in the status text is taken from the unsorted collection,
                // which has the same number of entries.
                lbKunden.ItemsSource = result.Data.Body.customers.OrderBy(profile => profile.DisplayName).ToList();
                App.Current.StatusBar.SetStatusText(result.Data.Body.customers.Count + " Kunden geladen.", "WS_GetCustomerProfiles");
            }
            else if (result.Data.Body.GetCustomerProfilesResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Kunden.", Colors.Red, "WS_GetCustomerProfiles");
            }
            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// Sends the profile's Rights under its Key as they stand when the request is built.
        /// btSave_Click calls DoWriteBack first, so the rights edited in the embedded control are
        /// the ones sent.
        /// </summary>
        async void WS_SetRightsForUser(CustomerProfile profile)
        {
            App.Current.StatusBar.SetStatusText("Rechte werden gespeichert...", "WS_SetRightsForUser");
            App.Current.StatusBar.StartLoading();

            AsyncWSResult<SetRightsForUserResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.SetRightsForUserAsync(profile.Key, profile.Rights));
            if (!result.IsSuccessful)
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_SetRightsForUser");
            }
            else if (result.Data.Body.SetRightsForUserResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Rechte von " + profile.Username + " gespeichert.", "WS_SetRightsForUser");
            }
            else if (result.Data.Body.SetRightsForUserResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Rechte.", Colors.Red, "WS_SetRightsForUser");
            }
            App.Current.StatusBar.StopLoading();
        }

        async void WS_RemoveCustomer(CustomerProfile profile)
        {
            App.Current.StatusBar.SetStatusText("Kunde wird gelöscht...", "WS_RemoveCustomer");
            App.Current.StatusBar.StartLoading();

            // The customer is deleted by Key, while the status texts name it by Username.
            AsyncWSResult<RemoveCustomerResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.RemoveCustomerAsync(profile.Key));
            if (!result.IsSuccessful)
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_RemoveCustomer");
            }
            else if (result.Data.Body.RemoveCustomerResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Kunde " + profile.Username + " gelöscht.", "WS_RemoveCustomer");
                // On success the whole list is fetched again. That call runs at once up to its own
                // await, so its loading text replaces the deletion message before StopLoading
                // below runs.
                WS_GetCustomerProfiles();
            }
            else if (result.Data.Body.RemoveCustomerResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Löschen des Kunden.", Colors.Red, "WS_RemoveCustomer");
            }
            App.Current.StatusBar.StopLoading();
        }

        async void WS_SendCustomerLogin(CustomerProfile profile)
        {
            App.Current.StatusBar.SetStatusText("Zugangsdaten werden gesendet...", "WS_SendCustomerLogin");
            App.Current.StatusBar.StartLoading();

            // This call identifies the customer by Username, not by Key as the others do.
            AsyncWSResult<SendCustomerLoginResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.SendCustomerLoginAsync(profile.Username));
            if (!result.IsSuccessful)
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_SendCustomerLogin");
            }
            else if (result.Data.Body.SendCustomerLoginResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Zugangsdaten an " + profile.Username + " gesendet.", "WS_SendCustomerLogin");
            }
            else if (result.Data.Body.SendCustomerLoginResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Senden der Zugangsdaten.", Colors.Red, "WS_SendCustomerLogin");
            }
            App.Current.StatusBar.StopLoading();
        }

        private void lbKunden_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The as cast yields null when nothing is selected. That null goes to the rights
            // control and the data form alike.
            CustomerProfile profile = lbKunden.SelectedItem as CustomerProfile;
            rechteVerwaltung.Profile = profile;
            customerData.DataContext = profile;
            // Each button that acts on one customer is enabled only while one is selected. btNew
            // is not touched here and stays usable without a selection.
            customerData.IsEnabled = profile != null;
            btSave.IsEnabled = profile != null;
            btVersand.IsEnabled = profile != null;
            btSendLogin.IsEnabled = profile != null;
            btDelete.IsEnabled = profile != null;
        }

        /// <summary>
        /// "jetzt entsperren": unlocks the customer and saves it at once when its data are valid.
        /// </summary>
        private void Unlock_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a selected customer. When IsValid is false, the cleared lock
            // and HasChanged stay only on the object in the list until it is saved.
            if (lbKunden.SelectedItem is CustomerProfile profile)
            {
                profile.IsLocked = false;
                profile.LockText = null;
                profile.HasChanged = true;
                if (profile.IsValid)
                    customerForm.WS_UpdateCustomerProfile(profile);
            }
        }

        private void btDelete_Click(object sender, RoutedEventArgs e)
        {
            if (lbKunden.SelectedItem is CustomerProfile profile)
            {
                // The callback captures the profile, so the customer removed is the one selected
                // at the click, even if the selection changes while the dialog is open. Any result
                // other than Yes leaves the customer in place.
                Page.Current.ShowConfirmDialog("Kunde löschen?", "Wollen Sie den Kunden " + profile.DisplayName + " wirklich löschen?", (dlg, dlgE) =>
                {
                    if (dlgE.DialogResult == DialogResults.Yes)
                        WS_RemoveCustomer(profile);
                });
            }
        }

        private void btSendLogin_Click(object sender, RoutedEventArgs e)
        {
            if (lbKunden.SelectedItem is CustomerProfile profile)
            {
                WS_SendCustomerLogin(profile);
            }
        }

        private void btNew_Click(object sender, RoutedEventArgs e)
        {
            // Needs no selection; the dialog receives this panel.
            OnNavigationNeeded(new NewUserDialog(this));
        }

        private void btVersand_Click(object sender, RoutedEventArgs e)
        {
            if (lbKunden.SelectedItem is CustomerProfile profile)
            {
                // The dialog gets only the customer's Key; the Username is used just for its
                // title.
                new VersandEinstellungenDialog(profile.Key) { Title = "Versandeinstellungen " + profile.Username }.Show();
            }
        }

        private void btSave_Click(object sender, RoutedEventArgs e)
        {
            // Takes the profile from the rights control rather than the list. SelectionChanged
            // sets both to the same object, and null means nothing is selected.
            CustomerProfile profile = rechteVerwaltung.Profile;
            if (profile != null)
            {
                // The write-back must come first, because WS_SetRightsForUser sends profile.Rights
                // as they are when it is called.
                rechteVerwaltung.DoWriteBack();
                WS_SetRightsForUser(profile);
            }
        }
    }
}
