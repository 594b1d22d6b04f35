/*
 * Loads the shipping settings of one customer into the dialog, lets the user edit them and saves
 * them when the dialog closes with OK. Assigning CustomerId, directly or through the constructor,
 * starts the load only when the id changes. The completion handler stores either the service's
 * record or a new record flagged as new in the VersandDaten dependency property. On OK the edits
 * are committed with EndEdit and sent back to the service; on cancel CancelEdit reverts them. The
 * status bar's loading indicator is started before each call and stopped in each completion path
 * shown.
 */
#region Using Directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

using Galtania.SLFramework.Windows;
using Galtania.SLFramework.Windows.Dialogs;

using MiniWebShop.ShopService;

#endregion

namespace MiniWebShop.Pages.Verwaltung
{
    public partial class VersandEinstellungenDialog : OKCancelDialogContent
    {
        #region CustomerId  +

        string _CustomerId;

        public string CustomerId
        {
            get => _CustomerId;
            set
            {
                // Assigning the same id again starts no second load.
                if (_CustomerId != value)
                {
                    _CustomerId = value;
                    App.Current.StatusBar.StartLoading();
                    GetVersandData(value.ToString());
                }
            }
        }

        async void GetVersandData(string id)
        {
            // If the call fails, VersandDaten keeps whatever value it held before.
            var response = await ServiceFactory.Instance.CallWebservice(service => service.GetVersandDatenAsync(id));

            if (response.IsSuccessful)
                service_GetVersandDatenCompleted(response.Data);
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Abrufen der Versanddata", System.Windows.Media.Colors.Red, "GetVersandData");
                App.Current.StatusBar.StopLoading();
            }
        }

        #endregion CustomerId

        /// <summary>
        /// A dependency property, so replacing the record is seen by bindings; it is registered
        /// with no default value or change callback.
        /// </summary>
        public static readonly DependencyProperty VersandDatenProperty = DependencyProperty.Register("VersandDaten", typeof(VersandDaten), typeof(VersandEinstellungenDialog), null);

        public VersandDaten VersandDaten
        {
            get { return (VersandDaten)GetValue(VersandDatenProperty); }
            set { SetValue(VersandDatenProperty, value); }
        }

        /// <summary>
        /// Chained to the parameterless constructor so InitializeComponent runs before the
        /// CustomerId setter starts loading.
        /// </summary>
        public VersandEinstellungenDialog(string customerId) : this()
        {
            CustomerId = customerId;
        }

        public VersandEinstellungenDialog()
        {
            InitializeComponent();
        }


        void service_SetVersandDatenCompleted(SetVersandDatenResponse response)
        {
            // Result 0 means saved and -2 forces a logout; every other code gets an error message,
            // and loading is stopped in all three cases.
            if (response.Body.SetVersandDatenResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Versandeinstellungen gespeichert.", "service_SetVersandDatenCompleted");
            }
            else if (response.Body.SetVersandDatenResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Versandeinstellungen", "service_SetVersandDatenCompleted");
            }
            App.Current.StatusBar.StopLoading();
        }

        void service_GetVersandDatenCompleted(GetVersandDatenResponse response)
        {
            if (response.Body.GetVersandDatenResult == 0)
            {
                // A successful result with no record means the customer has no settings yet, so an
                // empty record owned by CustomerId and marked IsNewDataset is created, with
                // editing begun.
                if (response.Body.versanddaten == null)
                {
                    VersandDaten = new VersandDaten()
                    {
                        IsNewDataset = true,
                        FK_Owner = CustomerId.ToString(),
                    };
                    VersandDaten.BeginEdit();
                }
                else
                {
                    VersandDaten = response.Body.versanddaten;
                }
            }
            else if (response.Body.GetVersandDatenResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Versandeinstellungen", 
                    System.Windows.Media.Colors.Red, "service_GetVersandDatenCompleted");
                // Cleared so that closing with OK returns before attempting a save.
                VersandDaten = null;
            }
            App.Current.StatusBar.StopLoading();
        }

        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            this.btnReset.Focus();
            if (VersandDaten != null)
            {
                // Clears the comment and sets the shipping cost to 0; the change is kept or
                // reverted by the OK or cancel handling on close.
                VersandDaten.Kommentar = "";
                VersandDaten.VersandkostenDouble = 0;
            }
        }

        private async void oKCancelDialogContent_Closed(object sender, DialogResultEventArgs e)
        {
            if (e.DialogResult == DialogResults.OK)
            {
                // The OK result is set before the awaited save, so it stands even when saving
                // fails or there is nothing to save.
                DialogResult = DialogResults.OK;
                if (VersandDaten == null)
                    return;
                // Commits the pending edits to the record before it is sent to the service.
                VersandDaten.EndEdit();
                App.Current.StatusBar.StartLoading();
                var response = await ServiceFactory.Instance.CallWebservice(service => service.SetVersandDatenAsync(CustomerId.ToString(), VersandDaten));

                if (response.IsSuccessful)
                    service_SetVersandDatenCompleted(response.Data);
                else
                {
                    App.Current.StatusBar.SetStatusText("Fehler beim Speichern der Versandeinstellungen", "oKCancelDialogContent_Closed");
                    App.Current.StatusBar.StopLoading();
                }
            }
            else
            {
                DialogResult = DialogResults.Cancel;
                // Null-conditional because VersandDaten is null after a failed load.
                VersandDaten?.CancelEdit();
            }
        }
    }
}
