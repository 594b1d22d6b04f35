/*
 * Edits the mail template of one customer at a time. Load starts two service calls that fill the
 * customer and placeholder collections, which the constructor binds to the combo box and toolbar.
 * Choosing a customer loads that customer's template into the text box, and toolbar buttons insert
 * placeholder names at the caret. The enabled state of the save button doubles as the
 * unsaved-changes flag, which Unload checks before the page is left. Every service result uses
 * return code 0 for success, and -2 additionally logs the user out.
 */
using MiniWebShop.ShopService;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MiniWebShop.Pages.Verwaltung
{
    public partial class MailTemplates : BaseMiniWebShopPanel
    {
        #region Members

        /// <summary>
        /// Liste aller Kunden
        /// </summary>
        private readonly ObservableCollection<CustomerProfile> allCustomers = new ObservableCollection<CustomerProfile>();

        /// <summary>
        /// Liste aller Platzhalter
        /// </summary>
        private readonly ObservableCollection<MailPlaceholder> allPlaceholders = new ObservableCollection<MailPlaceholder>();

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Ctor
        /// </summary>
        public MailTemplates()
        {
            InitializeComponent();
            // The collections are bound once here, so later Clear and Add calls update the combo
            // box and toolbar without reassigning ItemsSource.
            this.cboTarget.ItemsSource = this.allCustomers;
            this.toolbar.ItemsSource = this.allPlaceholders;
        }

        #endregion

        #region Webservice-Methoden

        /// <summary>
        /// Ruft das Webservice auf, um eine Mail-Vorlage zu speichern.
        /// </summary>
        private async void WS_SetEmailTemplate(string targetUser, string templateText)
        {
            // If the user name or the text is null or empty, nothing happens at all: no status
            // text and no loading indicator.
            if (!string.IsNullOrEmpty(targetUser) && !string.IsNullOrEmpty(templateText))
            {
                App.Current.StatusBar.SetStatusText("Vorlage wird gespeichert...", "WS_SetEmailTemplate");
                App.Current.StatusBar.StartLoading();

                AsyncWSResult<SetEmailTemplateResponse> result = await ServiceFactory.Instance.CallWebservice(
                    service => service.SetEmailTemplateAsync(targetUser, templateText));

                // On success the callback stops the loading indicator itself, so only the error
                // branch has to stop it here.
                if (result.IsSuccessful)
                    this.WSCompl_SetEmailTemplate(result.Data);
                else
                {
                    App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Vorlage: " + result.Error.Message, Colors.Red, "WS_SetEmailTemplate");
                    App.Current.StatusBar.StopLoading();
                }
            }
        }


        /// <summary>
        /// Callback für die Ausführung des WS_SetEmailTemplate-Webservice
        /// </summary>
        private void WSCompl_SetEmailTemplate(SetEmailTemplateResponse response)
        {
            // Disabling the save button after a successful save marks the text as unchanged, so
            // Unload will not prompt for it again.
            if (response.Body.SetEmailTemplateResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Vorlage gespeichert", "WSCompl_SetEmailTemplate");
                this.bordTemplate.Visibility = Visibility.Visible;
                this.noCustomerInfo.Visibility = Visibility.Collapsed;
                this.btSave.IsEnabled = false;
            }
            else
            {
                // Return code -2 logs the user out, but the error text is still written to the
                // status bar afterwards.
                if (response.Body.SetEmailTemplateResult == -2)
                    Page.Current.LogoutUser();

                App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Vorlage: Return Code" + response.Body.SetEmailTemplateResult.ToString(), Colors.Red, "WSCompl_SetEmailTemplate");
            }

            // Runs on both branches, so the indicator started in WS_SetEmailTemplate is stopped
            // whatever the return code.
            App.Current.StatusBar.StopLoading();
        }


        /// <summary>
        /// Ruft das Webservice auf, um eine Mail-Vorlage aufzurufen.
        /// </summary>
        private async void WS_GetEamilTemplate(string targetUsername)
        {
            if (!string.IsNullOrEmpty(targetUsername))
            {
                App.Current.StatusBar.SetStatusText("Vorlage wird geladen...", "WS_GetEamilTemplate");
                App.Current.StatusBar.StartLoading();

                AsyncWSResult<GetEmailTemplateResponse> result = await ServiceFactory.Instance.CallWebservice(
                    service => service.GetEmailTemplateAsync(targetUsername));

                // Discards responses that arrive after the selection has changed. For example, if
                // customer A is chosen and then customer B, and A's response arrives last, A does
                // not equal B, so A's template never overwrites B's text.
                CustomerProfile current = this.cboTarget.SelectedItem as CustomerProfile;
                if (current == null || current.Username != targetUsername)
                {
                    App.Current.StatusBar.StopLoading();
                    return;
                }

                if (result.IsSuccessful)
                    this.WSCompl_GetEmailTemplate(result.Data);
                else
                {
                    App.Current.StatusBar.SetStatusText("Fehler beim Laden der Vorlage: " + result.Error.Message, "WS_GetEamilTemplate");
                    App.Current.StatusBar.StopLoading();
                }
            }
        }


        /// <summary>
        /// Callback für die Ausführung des WS_GetEmailTemplate-Webservice
        /// </summary>
        private void WSCompl_GetEmailTemplate(GetEmailTemplateResponse response)
        {
            // On code 0 the loaded text replaces the editor contents, and the save button is
            // disabled because nothing has been edited yet.
            if (response.Body.GetEmailTemplateResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Vorlage ist geladen", "WSCompl_GetEmailTemplate");

                this.txtTemplate.Text = response.Body.templateText;

                this.bordTemplate.Visibility = Visibility.Visible;
                this.noCustomerInfo.Visibility = Visibility.Collapsed;
                this.btSave.IsEnabled = false;
            }
            else
            {
                // On any non-zero code the editor is hidden and the no-customer info is shown, so
                // a failed load cannot be edited and saved over.
                this.bordTemplate.Visibility = Visibility.Collapsed;
                this.noCustomerInfo.Visibility = Visibility.Visible;
                this.btSave.IsEnabled = false;

                if (response.Body.GetEmailTemplateResult == -2)
                    Page.Current.LogoutUser();

                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Vorlage: Return Code" + response.Body.GetEmailTemplateResult.ToString(), "WSCompl_GetEmailTemplate");
            }

            App.Current.StatusBar.StopLoading();
        }


        /// <summary>
        /// Ruft das Webservice auf, um Mail-Platzhalter abzurufen
        /// </summary>
        private async void WS_GetPlaceholders()
        {
            // Unlike the other calls, this one starts no loading indicator, and failures only
            // change the status text.
            AsyncWSResult<GetEmailTemplatePlaceholdersResponse> result = await ServiceFactory.Instance.CallWebservice(
                service => service.GetEmailTemplatePlaceholdersAsync());

            if (result.IsSuccessful)
                this.WSCompl_GetEmailTemplatePlaceholders(result.Data);
            else
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Platzhalter: " + result.Error.Message, "WS_GetPlaceholders");
        }


        /// <summary>
        /// Ruft das Webservice auf, um Kunden abzurufen
        /// </summary>
        private async void WS_GetCustomers()
        {
            App.Current.StatusBar.SetStatusText("Kundenliste wird geladen...", "WS_GetCustomers");
            App.Current.StatusBar.StartLoading();

            AsyncWSResult<GetCustomerProfilesResponse> result = await ServiceFactory.Instance.CallWebservice(
                service => service.GetCustomerProfilesAsync());

            if (result.IsSuccessful)
                this.WSCompl_GetCustomerProfiles(result.Data);
            else
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Kunden: " + result.Error.Message, "WS_GetCustomers");

            // Runs after the callback on both branches, so the indicator also stops when the call
            // itself fails.
            App.Current.StatusBar.StopLoading();
        }


        /// <summary>
        /// Callback für die Ausführung des <c>WS_GetCustomers</c>-Webservice
        /// </summary>
        private void WSCompl_GetCustomerProfiles(GetCustomerProfilesResponse response)
        {
            // The list is cleared before the result code is checked, so a failed load leaves the
            // combo box empty rather than showing the old customers.
            this.allCustomers.Clear();

            if (response.Body.GetCustomerProfilesResult == 0)
            {
                // For example, a result holding 12 profiles shows "12 Kunden geladen" before the
                // items are added.
                App.Current.StatusBar.SetStatusText(response.Body.customers.Count.ToString() + " Kunden geladen", "WSCompl_GetCustomerProfiles");
                foreach (var item in response.Body.customers)
                {
                    this.allCustomers.Add(item);
                }
            }
            else
            {
                if (response.Body.GetCustomerProfilesResult == -2)
                    Page.Current.LogoutUser();

                App.Current.StatusBar.SetStatusText("Die Kunden konnte nicht geladen werden.", Colors.Red, "WSCompl_GetCustomerProfiles");
            }

            App.Current.StatusBar.StopLoading();
        }


        /// <summary>
        /// Callback für die Ausführung des WS_GetEmailTemplatePlaceholders-Webservice
        /// </summary>
        private void WSCompl_GetEmailTemplatePlaceholders(GetEmailTemplatePlaceholdersResponse response)
        {
            // As with the customers, any non-zero code leaves the toolbar with no placeholders.
            this.allPlaceholders.Clear();
            if (response.Body.GetEmailTemplatePlaceholdersResult == 0)
            {
                foreach (var item in response.Body.placeholders)
                {
                    this.allPlaceholders.Add(item);
                }
            }
            else
            {
                if (response.Body.GetEmailTemplatePlaceholdersResult == -2)
                    Page.Current.LogoutUser();

                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Platzhalter: Return Code" + response.Body.GetEmailTemplatePlaceholdersResult.ToString(), "WSCompl_GetEmailTemplatePlaceholders");
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Toolbar-Button geklickt
        /// </summary>
        private void btToolbar_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button carries its placeholder in Tag. A Tag that is null or not a
            // MailPlaceholder makes the click do nothing.
            MailPlaceholder data = (sender as Button).Tag as MailPlaceholder;
            if (data != null)
            {
                // The text is inserted at the selection start and any selected text is kept. For
                // example, with text "Hallo ," and the caret at 6, inserting "{Name}" gives "Hallo
                // {Name},".
                int position = this.txtTemplate.SelectionStart;
                this.txtTemplate.Select(position, 0);
                this.txtTemplate.Text = this.txtTemplate.Text.Insert(position, data.Name);

                // The save button has to be enabled here because a programmatic text change does
                // not raise KeyUp.
                this.btSave.IsEnabled = true;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Titel der Ansicht, auf der die Aktion ausgeführt ist.
        /// </summary>
        public override string Title => "Mail-Vorlagen";

        #endregion

        #region ZK-Stuff

        // Beim Aufruf
        public override void Load()
        {
            // Both methods are async void, so Load returns at once and the two requests run side
            // by side in no fixed order.
            this.WS_GetCustomers();
            this.WS_GetPlaceholders();
        }


        // Beim Abruf
        public override bool Unload()
        {
            // An enabled save button is treated as unsaved changes.
            if (this.btSave.IsEnabled)
            {
                // The dialog answer arrives later through the callback, and only Yes triggers a
                // save, through btSave_Click with null event args.
                Page.Current.ShowConfirmDialog("Ungespeicherte Änderungen", "Es liegen noch ungespeicherte Änderungen vor. Wollen Sie diese speichern?", (sender, e) =>
                {
                    bool allowDispose = e.DialogResult == Galtania.SLFramework.Windows.DialogResults.Yes;
                    if (allowDispose)
                        this.btSave_Click(this.btSave, null);
                });
            }

            // The result is true whether or not the dialog was shown, so leaving the page never
            // waits for the user's answer.
            return true;
        }

        #endregion

        private void txtTemplate_KeyUp(object sender, KeyEventArgs e)
        {
            // Saving is allowed only for lengths from 1 to 8887. Any key, including arrow keys,
            // re-evaluates this, so a length of 5 enables the button and 8888 disables it.
            this.btSave.IsEnabled = this.txtTemplate.Text.Length > 0 && this.txtTemplate.Text.Length < 8888;
        }

        private void cboTarget_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared, for example after the customer
            // list is cleared.
            CustomerProfile customer = this.cboTarget.SelectedItem as CustomerProfile;
            if (customer == null)
            {
                this.noCustomerInfo.Visibility = Visibility.Visible;
                this.bordTemplate.Visibility = Visibility.Collapsed;
                this.btSave.IsEnabled = false;
                return;
            }
            // Each selection change starts a new request. Overlapping responses are filtered by
            // the selection check in WS_GetEamilTemplate.
            this.WS_GetEamilTemplate(customer.Username);
        }


        /// <summary>
        /// Eine Vorlage wird gespeichert
        /// </summary>
        private void btSave_Click(object sender, RoutedEventArgs e)
        {
            // The type test also covers a null selection, which goes to the "Bitte wählen"
            // message.
            if (this.cboTarget.SelectedItem is CustomerProfile)
            {
                // Vorlage-Text setzen
                string templateText = this.txtTemplate.Text;

                // Empty text is rejected here with a message, before any service call is made.
                if (string.IsNullOrEmpty(templateText))
                {
                    App.Current.StatusBar.SetStatusText("Sie müssen einen Vorlagentext eingeben", "btSave_Click");
                    return;
                }
                else // Kunde setzen und Vorlage speichern
                {
                    CustomerProfile targetCustomer = this.cboTarget.SelectedItem as CustomerProfile;
                    // WS_SetEmailTemplate itself silently ignores an empty user name, so a profile
                    // without a Username saves nothing and shows no message.
                    this.WS_SetEmailTemplate(targetCustomer.Username, templateText);
                }
            }
            else
                App.Current.StatusBar.SetStatusText("Bitte wählen Sie zunächst einen Kunden aus", "btSave_Click");
        }
    }
}
