/*
 * Loads order statistics rows for a chosen date span from the shop web service, shows them as the
 * page's data, and opens the prescription photos attached to a row's order. Load fills the date
 * pickers with a default span. The search button passes both dates to WS_GetApoBestellstatistik,
 * which awaits the service and hands a successful response to WSCompl_GetApoBestellstatistik. That
 * method reads the result code: 0 binds the rows, -2 logs the user out, and any other code shows
 * an error in the status bar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MiniWebShop.ShopService;
using MiniWebShop.Pages.Einkauf.View;
using MiniWebShop.Pages.Einkauf.ViewModel;
using Galtania.SLFramework.Windows.Dialogs;

namespace MiniWebShop.Pages.Apostatistik
{
    public partial class ApoBestellstatistik : BaseMiniWebShopPanel
    {
        #region Methods

        public ApoBestellstatistik()
        {
            InitializeComponent();
        }

        #region Webservice-Methods       

        private async void WS_GetApoBestellstatistik(DateTime startDate, DateTime endDate)
        {
            App.Current.StatusBar.StartLoading();
            searchIcon.StartAnim();
            // Widens the span to whole days, so an end date of 15 March 14:30 becomes 15 March
            // 23:59:59 and later orders that day are included.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
            var res = await ServiceFactory.Instance.CallWebservice(service => service.GetApoBestellstatistikAsync(startDate, endDate));
            if (res.IsSuccessful)
            {
                WSCompl_GetApoBestellstatistik(res.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Statistikdaten", Colors.Red, "WS_GetApoBestellstatistik");
                App.Current.StatusBar.StopLoading();
            }
            searchIcon.StopAnim();
        }

        private void WSCompl_GetApoBestellstatistik(GetApoBestellstatistikResponse response)
        {
            // The service reports its outcome as a result code in the response body, separately
            // from whether the call itself succeeded.
            if (response.Body.GetApoBestellstatistikResult == 0)
            {
                App.Current.StatusBar.SetStatusText(response.Body.orderRows.Count + " Statistikzeilen geladen", "WSCompl_GetApoBestellstatistik");
                // Replacing DataContext rebinds the page to the newly loaded rows.
                DataContext = response.Body.orderRows;
            }
            else if (response.Body.GetApoBestellstatistikResult == -2)  //Noch nicht eingeloggt
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Statistikdaten", Colors.Red, "WSCompl_GetApoBestellstatistik");
            }
            App.Current.StatusBar.StopLoading();            
        }
        #endregion
        #endregion

        #region Properties (Overridden)

        public override string Title
        {
            get
            {
                return "Bestellstatistik";
            }
        }
        #endregion


        #region Methods (public)
        public override void Load()
        {
            // Month-to-date default: on the 17th the span runs from the 1st to today.
            dteStart.SelectedDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dteEnd.SelectedDate = DateTime.Now;
        }

        #endregion

        #region Event Handlers

        #region Button-Events

        private void btSearch_Click(object sender, RoutedEventArgs e)
        {
            // Both pickers must hold a date, because the casts fail on an empty selection.
            if (!dteStart.SelectedDate.HasValue || !dteEnd.SelectedDate.HasValue)
            {
                return;
            }
            WS_GetApoBestellstatistik((DateTime)dteStart.SelectedDate, (DateTime)dteEnd.SelectedDate);
        }

        #endregion

        #endregion

        private void btShowRezeptfotos_Click(object sender, RoutedEventArgs e)
        {
            // The row travels in the clicked element's Tag, and anything else is ignored.
            var datum = (sender as FrameworkElement)?.Tag as ApoBestellStatistikZeile;
            if (datum != null)
            {
                showRezeptfotoDialog(datum.WarenkorbID);
            }
        }

        private static void showRezeptfotoDialog(string orderId)
        {
            var content = new RezeptfotoDialog();
            var dialog = new OKCancelDialogContent("Angeheftete Rezeptfotos", content);
            dialog.CanCancel = false;
            dialog.OkButtonContent = "Schließen";
            dialog.Width = 600;

            // The dialog content supplies its own view model, which gets the order id and
            // read-only mode before the dialog is shown.
            var rezeptfotoVm = (RezeptfotoViewModel)content.DataContext;
            rezeptfotoVm.FK_Warenkorb = orderId;
            rezeptfotoVm.IsReadonly = true;

            dialog.Show();
        }
    }
}
