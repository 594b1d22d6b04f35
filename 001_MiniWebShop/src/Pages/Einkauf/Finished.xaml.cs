/*
 * Builds the closing panel of the purchase flow, which offers two actions for the order named by
 * OrderedBasketId. Print calls the PrintWarenkorb service and opens the returned document URL
 * through the system. The Rezept button loads the full order through GetCustomerOrder, stores it
 * in OrderedBasket and shows it in a RezeptViewer dialog. Each service call sets status text and
 * starts the loading indicator, and its completion handler stops it again. In both handlers,
 * result code 0 means success, -2 logs the user out, and any other code shows an error text. The
 * caller must set CanPrintRezept to true before Load runs, because Load can only keep the Rezept
 * button visible, never reveal it.
 */
using Galtania.Framework.Logging;
using System;
using System.Windows;
using System.Windows.Controls;
using MiniWebShop;
using MiniWebShop.ShopService;
using MiniWebShop.Controls;
using MiniWebShop.Controls.RezeptViews;
using Galtania.SLFramework.Windows.Dialogs;
using System.Windows.Media;

namespace MiniWebShop.Pages.Einkauf
{
	public partial class Finished : BaseMiniWebShopPanel
    {
        /// <summary>
        /// Only a successful GetCustomerOrder completion fills this property. ShowRezeptViewer then
        /// reads it right away to feed the viewer.
        /// </summary>
        internal Order OrderedBasket { get; set;}

        /// <summary>
        /// Set from outside the panel. Both buttons send this id to the service, one for the print
        /// call and one for the order lookup.
        /// </summary>
        public string OrderedBasketId { get; set; }

        #region "sonstiges"
        public Finished()
		{
			// This call is required by the Windows.Presentation Designer.
			InitializeComponent();
            // The Rezept button starts hidden, so the panel offers only Print until a caller sets
            // this to true.
            CanPrintRezept = false;
		}
		#endregion

        #region "Eigenschaften"
        /// <summary>
        /// This property has no field behind it. Its state is the visibility of the Rezept button,
        /// so reading it returns whatever Load or the setter last applied.
        /// </summary>
        public bool CanPrintRezept
        {
            get
            {
                return this.btPrintRezept.Visibility == Visibility.Visible;
            }
            set
            {
                this.btPrintRezept.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        #region "Aufrufe der zentralen API (REST)"

        private async void WS_PrintWarenkorb(string orderId)
        {
            // If the id is an empty string, the method sets no status and makes no call, so
            // pressing Print does nothing.
            if (orderId != string.Empty)
            {
                App.Current.StatusBar.SetStatusText("Druckansicht wird erzeugt...", "WS_PrintWarenkorb");
                App.Current.StatusBar.StartLoading();
                // The method is async void, so the click handler returns at once. If the transport
                // fails, the error message appears in red and the loading indicator stops; the
                // success path leaves stopping to the completion handler.
                var response = await ServiceFactory.Instance.CallWebservice<PrintWarenkorbResponse>(
                service => service.PrintWarenkorbAsync(orderId.ToString()));
                
                if (response.IsSuccessful)
                {
                    WSCompl_PrintWarenkorb(response.Data);
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Fehler: " + response.Error.Message, Colors.Red, "WS_PrintWarenkorb");
                    App.Current.StatusBar.StopLoading();
                }
            }
        }

        /// <summary>
        /// Unlike the print call, this one does not check for an empty id.
        /// </summary>
        private async void WS_GetCustomerOrder(string id)
        {
            App.Current.StatusBar.SetStatusText("Druckdaten werden geladen...", "WS_GetCustomerOrder");
            App.Current.StatusBar.StartLoading();
            var response = await ServiceFactory.Instance.CallWebservice<GetCustomerOrderResponse>(
                service => service.GetCustomerOrderAsync(id.ToString()));

            if (response.IsSuccessful)
            {
                WSCompl_GetCustomerOrder(response.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + response.Error.Message, Colors.Red, "WS_GetCustomerOrder");
                App.Current.StatusBar.StopLoading();
            }
        }
        #endregion


        #region "Callbacks der zentralen API (REST)"

        private void WSCompl_GetCustomerOrder(GetCustomerOrderResponse response)
        {
            // The code 0 means success. The order is kept and the viewer opens at once, still
            // inside this handler.
            if (response.Body.GetCustomerOrderResult == 0) // Sesion OK -> weiter
            {
                App.Current.StatusBar.SetStatusText("Druckdaten bereit.", "WSCompl_GetCustomerOrder");
                this.OrderedBasket = response.Body.order;
                this.ShowRezeptViewer();
            }
            else
            {
                // Only -2 logs the user out; any other nonzero code just shows the error text.
                if (response.Body.GetCustomerOrderResult == -2)
                {
                    // Ungültiger SessionKey
                   Page.Current.LogoutUser();
                }
                this.txtPrint.Text = "Fehler beim Laden der Bestellungsdaten";
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Bestellungsdaten", Colors.Red, "WSCompl_GetCustomerOrder");
                App.Current.StatusBar.StopLoading();
            }
            // This line runs on both branches, so the loading indicator also stops after a
            // successful load.
            App.Current.StatusBar.StopLoading();
        }

        private void WSCompl_PrintWarenkorb(PrintWarenkorbResponse response)
        {
            if (response.Body.PrintWarenkorbResult == 0) // Sesion OK -> weiter
            {
                // A success code without a URL is treated like a failed print.
                if (!string.IsNullOrEmpty(response.Body.documentUrl))
                {
                    // Aufruf in PDF-Anwendung (falls installiert)
                    try
                    {
                        // On runtimes where shell execution is off by default, starting a URL
                        // directly throws Win32Exception. The catch below retries the same URL
                        // with UseShellExecute set to true.
                        System.Diagnostics.Process.Start(response.Body.documentUrl);
                        App.Current.StatusBar.SetStatusText("Druckansicht erfolgreich erzeugt", "WSCompl_PrintWarenkorb");
                        App.Current.StatusBar.StopLoading();
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(response.Body.documentUrl)
                        {
                            UseShellExecute = true
                        };
                        System.Diagnostics.Process.Start(psi);
                        App.Current.StatusBar.SetStatusText("Druckansicht erfolgreich erzeugt", "WSCompl_PrintWarenkorb");
                        App.Current.StatusBar.StopLoading();
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and only reported in the status bar. The
                        // text on the panel stays as it was.
                        Logger.Instance.LogException(ex);
                        App.Current.StatusBar.SetStatusText("Fehler beim Aufruf einer externen Url", Colors.Red, "WSCompl_PrintWarenkorb");
                        App.Current.StatusBar.StopLoading();
                    }
                }
                else
                {
                    this.txtPrint.Text = "Fehler beim erzeugen der Druckansicht";
                    App.Current.StatusBar.SetStatusText("Fehler beim erzeugen der Druckansicht", Colors.Red, "WSCompl_PrintWarenkorb");
                    App.Current.StatusBar.StopLoading();
                }
            }
            else
            {
                if (response.Body.PrintWarenkorbResult == -2)
                {
                    // Ungültiger SessionKey
                    Page.Current.LogoutUser();
                }
                this.txtPrint.Text = "Fehler beim erzeugen der Druckansicht";
                App.Current.StatusBar.SetStatusText("Fehler beim erzeugen der Druckansicht", Colors.Red, "WSCompl_PrintWarenkorb");
                App.Current.StatusBar.StopLoading();
            }
        }
        #endregion

        /// <summary>
        /// wird aufgerufen, wenn das Panel in den Fokus geht (ab Framework 3.2)
        /// </summary>
        public override void Load()
        {
            // The button stays visible only if the user has the REZEPTDRUCK right and the button
            // is already visible. Example: with CanPrintRezept false, the result is Collapsed even
            // when the user has that right.
            this.btPrintRezept.Visibility = App.Current.User.Profile.HasRight("REZEPTDRUCK") && this.CanPrintRezept ? Visibility.Visible : Visibility.Collapsed;
        }

        public override string Title
        {
            get { return "Abschluss"; }
        }

        #region "Ereignisbehandlung"

        private void btPrint_Click(object sender, RoutedEventArgs e)
        {
            this.WS_PrintWarenkorb(this.OrderedBasketId);
        }

        private void btPrintRezept_Click(object sender, RoutedEventArgs e)
        {
            this.WS_GetCustomerOrder(this.OrderedBasketId);
        }

        private void ShowRezeptViewer()
        {
            // The viewer dialog has a fixed size of 700 by 550. Cancel is turned off, so the OK
            // button, labelled Schließen, is the only way to close it.
            OKCancelDialogContent Rezeptcontent = new OKCancelDialogContent();
            Rezeptcontent.Height = 550;
            Rezeptcontent.Width = 700;
            RezeptViewer rezeptViewer = new RezeptViewer();
            rezeptViewer.OrderAsRezeptContent = OrderedBasket;
            Rezeptcontent.Content = rezeptViewer;
            Rezeptcontent.CanCancel = false;
            Rezeptcontent.OkButtonContent = "Schließen";
            Rezeptcontent.Show();
        }


        #endregion
    }
}
