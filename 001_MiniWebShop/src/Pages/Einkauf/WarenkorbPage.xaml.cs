/*
 * Backs the shopping-cart page. It binds the grid and totals to the shared basket held by
 * WSData.Instance, follows that singleton's basket, shipping-data and pickup-location events, and
 * sends every local change back to the web service. Item edits and removals send the whole basket
 * through WS_SetWarenkorb. The free text is saved after a five-second typing pause or when the box
 * loses focus, and the delivery date and time are saved when the calendar closes or a time is
 * selected. All service calls share the IsSaving flag, so a call that arrives while another one
 * runs does nothing. Ordering checks the delivery date first, may then ask for a pickup location,
 * and on success clears the basket and moves to the finished panel.
 */
using Microsoft.Win32;
using MiniWebShop.BusinessObjects;
using MiniWebShop.Controls;
using MiniWebShop.Controls.RezeptViews;
using MiniWebShop.Pages.Einkauf.View;
using MiniWebShop.Pages.Einkauf.ViewModel;
using MiniWebShop.ShopService;
using Galtania.Framework.Logging;
using Galtania.Silverlight.Extensions;
using Galtania.Silverlight.Extensions.Behaviors;
using Galtania.Silverlight.Extensions.Controls;
using Galtania.SLFramework.Windows;
using Galtania.SLFramework.Windows.Dialogs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace MiniWebShop.Pages.Einkauf
{
    public partial class WarenkorbPage : BaseMiniWebShopPanel
    {
        #region Members

        private const double DATA_GRID_BORDER = 42;
        // Höhe des DataGrids anpassen, auch wenn nichts im Warenkorb steht       
        private const double DATA_GRID_BORDER_NO_DATA = 45;

        /// <summary>
        /// Tab separates item number and quantity in the S3000 format. Semicolon does so in the
        /// A3000 format and in the generic fallback. CsvImportBasket picks the format from the file
        /// content.
        /// </summary>
        private const char CSV_IMPORT_TRENNZEICHEN_S3000 = '\t';
        private const char CSV_IMPORT_TRENNZEICHEN_A3000 = ';';

        /// <summary>
        /// Debounce timer for the free text. Each key press restarts it, and its tick saves the
        /// comment once typing has paused for FREITEXT_UPDATE_TIMER_SECONDS.
        /// </summary>
        private DispatcherTimer tmrFreitext;
        private const int FREITEXT_UPDATE_TIMER_SECONDS = 5;

        /// <summary>
        /// Holds a fresh Guid while an order call is in flight and is set back to null after
        /// WSCompl_OrderWarenkorb has handled the result.
        /// </summary>
        private Object lastOrderWarenkorbCall = null;

        /// <summary>
        /// True between Load and Unload. WS_SetWarenkorbSupplyDate only calls the service while it
        /// is set, so date or time changes raised while the page is not loaded are not saved.
        /// </summary>
        private bool isTopMost;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Shared busy flag for all service calls. Each WS_ method returns without doing anything
        /// while it is true, so calls are dropped, not queued.
        /// </summary>
        public static readonly DependencyProperty IsSavingProperty = DependencyProperty.Register("IsSaving", typeof(bool), typeof(WarenkorbPage), null);

        public bool IsSaving
        {
            get { return (bool)GetValue(IsSavingProperty); }
            // The side effects below run only when this CLR setter is used, not when the property
            // is set through SetValue or a binding. Starting a save also stops the free-text
            // timer, so a pending comment save cannot fire during the call.
            set
            {
                SetValue(IsSavingProperty, value);
                if (value)
                {
                    App.Current.StatusBar.StartLoading();
                    tmrFreitext.Stop();
                }
                else
                {
                    App.Current.StatusBar.StopLoading();
                    App.Current.StatusBar.SetStatusText(String.Empty, "IsSaving");
                }
            }
        }

        /// <summary>
        /// Points at the most recently constructed page and is set in the constructor.
        /// </summary>
        public static WarenkorbPage Current
        {
            get;
            private set;
        }

        public static readonly DependencyProperty VersandDatenProperty = DependencyProperty.Register("VersandDaten", typeof(VersandDaten), typeof(WarenkorbPage),
            new PropertyMetadata(VersandDaten_ValueChanged));
        /// <summary>
        /// Set from WSData's shipping-data event. Every assignment recomputes HasVersandDaten
        /// through VersandDaten_ValueChanged.
        /// </summary>
        public VersandDaten VersandDaten
        {
            get { return (VersandDaten)GetValue(VersandDatenProperty); }
            set
            {
                SetValue(VersandDatenProperty, value);
            }
        }

        /// <summary>
        /// Derives HasVersandDaten from the new shipping data: it is true when the shipping cost is
        /// above zero or the comment is not blank. For example, cost 0 with the comment "  " gives
        /// false, cost 4.90 with no comment gives true, and null data gives false.
        /// </summary>
        private static void VersandDaten_ValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var page = (WarenkorbPage)o;
            bool hasVersandDaten = false;

            VersandDaten versandDaten = e.NewValue as VersandDaten;

            if (versandDaten != null)
            {
                if ((versandDaten.Versandkosten > 0) || !String.IsNullOrWhiteSpace(versandDaten.Kommentar))
                {
                    hasVersandDaten = true;
                }
            }

            page.HasVersandDaten = hasVersandDaten;
        }

        public static readonly DependencyProperty HasVersandDatenProperty = DependencyProperty.Register("HasVersandDaten", typeof(bool), typeof(WarenkorbPage), null);
        public bool HasVersandDaten
        {
            get { return (bool)GetValue(HasVersandDatenProperty); }
            set
            {
                SetValue(HasVersandDatenProperty, value);
            }
        }



        #endregion


        // Panel welches nach Bestellung aufpoppt, und man zur weiteren Aktion die Wahl 
        // zwischen Startpath oder Suchseite hat.
        Finished finishedPanel = new Finished();


        /// <summary>
        /// Binds the grid to the basket's position collection and the page's DataContext to the
        /// basket itself. The XAML bindings for GesamtMenge, GesamtPreis, SupplyDate and HasPatient
        /// resolve against that basket.
        /// </summary>
        public WarenkorbPage()
        {
            Current = this;
            InitializeComponent();

            this.tmrFreitext = new DispatcherTimer();
            tmrFreitext.Interval = new TimeSpan(0, 0, FREITEXT_UPDATE_TIMER_SECONDS);
            tmrFreitext.Tick += new EventHandler(tmrFreitext_Tick);

            this.dgPositions.ItemsSource = WSData.Instance.Warenkorb.Positionen;
            this.DataContext = WSData.Instance.Warenkorb;

            // These handlers keep the page in step with the singleton: basket changes drive the
            // patient picker and the print button, shipping data feeds VersandDaten, and pickup
            // locations switch the order button.
            WSData.Instance.WarenkorbChanged += Instance_WarenkorbChanged;
            WSData.Instance.VersanddatenChanged += Instance_VersanddatenChanged;
            WSData.Instance.AbholorteChanged += Instance_AbholorteChanged;
        }

        /// <summary>
        /// Swaps the plain order button for the split button once pickup locations exist. The check
        /// that btOrder is still visible makes the swap happen only once. Each drop-down entry is a
        /// Button whose Tag is its Abholort, which btnOrderSpecialPlace_Click reads back.
        /// </summary>
        private void Instance_AbholorteChanged(object sender, EventArgs e)
        {
            if (WSData.Instance.Abholorte != null && WSData.Instance.Abholorte.Count > 0 && this.btOrder.Visibility == Visibility.Visible)
            {
                this.btOrder.Visibility = Visibility.Collapsed;
                this.btOrderMulti.Visibility = Visibility.Visible;
                this.btOrderMultiDropDownContent.ItemsSource = WSData.Instance.Abholorte;
                this.btOrderMulti.IsEnabled = this.btOrderMulti.IsEnabled;
            }
        }

        private void Instance_VersanddatenChanged(object sender, EventArgs e)
        {
            VersandDaten = WSData.Instance.Versanddaten;
        }

        /// <summary>
        /// When the basket has a patient, slides the patient picker open if its width is still zero
        /// and enables prescription printing. Otherwise printing is disabled. The picker is never
        /// hidden from here.
        /// </summary>
        private void Instance_WarenkorbChanged(object sender, EventArgs e)
        {
            if (WSData.Instance.Warenkorb != null && WSData.Instance.Warenkorb.HasPatient)
            {
                if (patientPicker.Width == 0)
                {
                    Storyboard sb = this.Resources["animShowPatientPicker"] as Storyboard;
                    sb.Begin();
                }

                btnPrintRezept.IsEnabled = true;
            }
            else
                btnPrintRezept.IsEnabled = false;
        }

        #region Event Handling        

        /// <summary>
        /// Stopping first makes each tick a one-shot. Only the next key press starts the timer
        /// again.
        /// </summary>
        private void tmrFreitext_Tick(object sender, EventArgs e)
        {
            tmrFreitext.Stop();
            WS_SetWarenkorbComment();
        }
        #endregion

        #region Helper

        /// <summary>
        /// Protects enabled state of order button after changinge ordering set enabled state again
        /// because it might be disabled when IsSaving = true
        /// </summary>
        public bool OrderButtonEnabled
        {
            get
            {
                return btOrder != null && btOrder.IsEnabled;
            }

            // Sets both buttons together, so the collapsed plain button's IsEnabled keeps matching
            // the split button. btOrder_Click reads btOrder.IsEnabled even when the split button
            // was clicked.
            set
            {
                if (btOrder != null)
                {
                    btOrder.IsEnabled = value;
                }

                if (btOrderMulti != null)
                {
                    btOrderMulti.IsEnabled = value;
                }
            }
        }

        public void UpdateOrderButtonEnabled()
        {
            // Ordering is enabled only with the IsOrderAllowed right and at least one item. An
            // empty basket (GesamtMenge 0) always disables it.
            OrderButtonEnabled = App.Current.User.Profile.HasRight("IsOrderAllowed") && WSData.Instance.Warenkorb.GesamtMenge > 0;
        }

        #endregion

        #region Webservice Calling


        private void WS_SetWarenkorb()
        {
            WS_SetWarenkorb(null);
        }

        /// <summary>
        /// Sends the whole local basket, converted with WarenkorbObject.ToWsdl, and lets
        /// WSCompl_SetWarenkorb apply the server's copy. executeAfter runs only when the server
        /// answers with result 0.
        /// </summary>
        private async void WS_SetWarenkorb(Action executeAfter)
        {
            if (!this.IsSaving)
            {
                App.Current.StatusBar.StartLoading();
                this.IsSaving = true;

                var result = await ServiceFactory.Instance.CallWebservice<SetWarenkorbResponse>(service =>
                  service.SetWarenkorbAsync(WarenkorbObject.ToWsdl(WSData.Instance.Warenkorb)));

                // On a transport failure IsSaving is reset here, because the completion method
                // that normally resets it is never reached.
                if (result.IsSuccessful)
                {
                    WSCompl_SetWarenkorb(result.Data, executeAfter);
                }
                else
                {
                    this.IsSaving = false;
                    App.Current.StatusBar.SetStatusText("Fehler beim Warenkorb Update. ErrorCode " + result.Error.Message, Colors.Red, "WS_SetWarenkorb");
                }
            }
        }

        /// <summary>
        /// Saves the text box content as it is when the call starts. A save skipped because
        /// IsSaving was set is not retried on its own; only the next typing pause or loss of focus
        /// tries again.
        /// </summary>
        private async void WS_SetWarenkorbComment()
        {
            if (!this.IsSaving)
            {
                App.Current.StatusBar.SetStatusText("Freitext wird gespeichert...", "WS_SetWarenkorbComment");
                this.IsSaving = true;

                var result = await ServiceFactory.Instance.CallWebservice<SetWarenkorbCommentResponse>(service =>
                  service.SetWarenkorbCommentAsync(this.txtFreitext.Text));

                if (result.IsSuccessful)
                {
                    WSCompl_SetWarenkorbComment(result.Data);
                }
                else
                {
                    this.IsSaving = false;
                    App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_SetWarenkorbComment");
                }
            }
        }

        /// <summary>
        /// Sends the picker's date, which may be null, together with the selected time value.
        /// SelectedValue is passed as null when it is not a string.
        /// </summary>
        private async void WS_SetWarenkorbSupplyDate()
        {
            if (!this.IsSaving && isTopMost)
            {
                App.Current.StatusBar.SetStatusText("Lieferdatum wird gespeichert...", "WS_SetWarenkorbSupplyDate");
                this.IsSaving = true;

                var result = await ServiceFactory.Instance.CallWebservice<SetWarenkorbLieferdatumResponse>(service =>
                  service.SetWarenkorbLieferdatumAsync(this.dteLieferdatum.SelectedDate, this.cboLieferzeitpunkt.SelectedValue as string));

                if (result.IsSuccessful)
                {
                    WSCompl_SetWarenkorbLieferdatum(result.Data);
                }
                else
                {
                    this.IsSaving = false;
                    App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_SetWarenkorbSupplyDate");
                }
            }
        }

        /// <summary>
        /// Erzeuge die WS-Methode zum Auslösen der Bestellung
        /// </summary>
        private async void WS_OrderWarenkorb()
        {
            if (!this.IsSaving)
            {
                this.IsSaving = true;

                lastOrderWarenkorbCall = Guid.NewGuid();

                // The basket's LastUpdateDate is sent with the order, and a result of -23 is
                // handled as the basket having been changed in the meantime. The pickup location
                // is null when none was chosen.
                var result = await ServiceFactory.Instance.CallWebservice<OrderWarenkorbResponse>(service =>
                  service.OrderWarenkorbAsync(WSData.Instance.Warenkorb.LastUpdateDate, WSData.Instance.Warenkorb.Abholort));

                if (result.IsSuccessful)
                {
                    WSCompl_OrderWarenkorb(result.Data);
                }
                else
                {
                    this.IsSaving = false;
                    App.Current.StatusBar.SetStatusText("Fehler beim Bestellen: " + result.Error.Message, Colors.Red, "WS_OrderWarenkorb");
                }
            }
        }

        #endregion

        #region WebService Completings

        /// <summary>
        /// Result codes: 0 applies the server's basket and then runs executeAfter; -2 logs the user
        /// out; -23 tells the user that someone else changed the basket; any other code shows a red
        /// status text. executeAfter runs while IsSaving is still true. IsSaving is cleared at the
        /// end for every code.
        /// </summary>
        private void WSCompl_SetWarenkorb(SetWarenkorbResponse response, System.Action executeAfter)
        {
            if (response.Body.SetWarenkorbResult == 0)
            {
                WSData.Instance.SetWarenkorb(response.Body.newKorb);

                if (executeAfter != null)
                    executeAfter();
            }
            else if (response.Body.SetWarenkorbResult == -2)
            {
                // user is not logged in anymore -> automatic logout
                Page.Current.LogoutUser();
            }
            else if (response.Body.SetWarenkorbResult == -23)
            {
                Page.Current.ShowMessageBox("Warenkorb geändert!", "Der Warenkorb wurden zwischenzeitlich" + Environment.NewLine +
                                                      "durch einen anderen Benutzer geändert." + Environment.NewLine +
                                                      "Der Warenkorb wurde neu geladen.");
                WSData.Instance.WS_LoadBasket();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Aktualisieren des Warenkorbs.", Colors.Red, "WSCompl_SetWarenkorb");
            }
            
            this.IsSaving = false;
            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// Only releases the busy flag; the response content is not inspected.
        /// </summary>
        private void WSCompl_SetWarenkorbLieferdatum(SetWarenkorbLieferdatumResponse response)
        {
            this.IsSaving = false;
        }

        private void WSCompl_SetWarenkorbComment(SetWarenkorbCommentResponse response)
        {
            this.IsSaving = false;
        }

        /// <summary>
        /// IsSaving is cleared before the result is evaluated, for every result code.
        /// </summary>
        private void WSCompl_OrderWarenkorb(OrderWarenkorbResponse response)
        {
            this.IsSaving = false;

            if (response.Body.OrderWarenkorbResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Bestellung erfolgreich versendet", "WSCompl_OrderWarenkorb");
                // The basket's GUID and patient flag are read before ClearWarenkorb runs, so the
                // finished panel gets the values of the basket that was just ordered.
                finishedPanel.OrderedBasketId = WSData.Instance.Warenkorb.GUID;
                finishedPanel.CanPrintRezept = WSData.Instance.Warenkorb.HasPatient;

                WSData.Instance.ClearWarenkorb();

                // The same finishedPanel instance is reused for every order.
                OnNavigationNeeded(finishedPanel);
            }
            else if (response.Body.OrderWarenkorbResult == -2)
            {
                //logged out -> bring back to login page

                Page.Current.LogoutUser();
            }
            else if (response.Body.OrderWarenkorbResult == -23)
            {
                App.Current.StatusBar.SetStatusText("Warenkorb konnte nicht bestellt werden!", Colors.Red, "WSCompl_OrderWarenkorb");
                Page.Current.ShowMessageBox("Warenkorb veraltet", "Der Warenkorb konnte nicht bestellt werden"
                    + Environment.NewLine
                    + "da er zwischenzeitlich durch einen anderen Benutzer"
                    + Environment.NewLine
                    + "geändert wurde. "
                    + Environment.NewLine
                    + "Der Warenkorb wird neu geladen.");
                // Reloads the basket from the server so the user sees its current state before
                // trying again.
                WSData.Instance.WS_LoadBasket();
            }
            else
            {
                // Fehler Meldung

                {
                     App.Current.StatusBar.SetStatusText("Ware konnte nicht bestellt werden.", Colors.Red, "WSCompl_OrderWarenkorb");
                     Logger.Instance.LogError("Ware konnte nicht bestellt werden. Fehler beim Bestellen. ErrorCode: " + response.Body.OrderWarenkorbResult.ToString(), "WSCompl_OrderWarenkorb");
                }
            }

            lastOrderWarenkorbCall = null;
            App.Current.StatusBar.StopLoading();
        }


        #endregion

        #region Event Handler

        /// <summary>
        /// Stores the clicked pickup location on the basket and then runs the normal order path, so
        /// executeOrder skips the chooser dialog. If the user then declines a date confirmation,
        /// the location stays set on the basket.
        /// </summary>
        private void btnOrderSpecialPlace_Click(object sender, RoutedEventArgs e)
        {
            if (this.btOrderMulti.Visibility == Visibility.Visible && this.btOrderMulti.IsOpen)
            {
                this.btOrderMulti.IsOpen = false;
            }

            Abholort abholort = ((Button)sender).Tag as Abholort;
            WSData.Instance.Warenkorb.Abholort = abholort;
            btOrder_Click(sender, e);
        }

        private void btOrder_Click(object sender, RoutedEventArgs e)
        {
            // Clicks are ignored while a call is running or when ordering is disabled. This also
            // covers clicks routed from the split button, because OrderButtonEnabled keeps
            // btOrder.IsEnabled in step with it.
            if (this.IsSaving || !this.btOrder.IsEnabled)
                return;

            //Wenn das Lieferdatum unterdrückt wird, dann wird das beim Order ignoriert
            if (App.Current.User.Profile.HasRight("IsSupplyDateVisibile"))
            {
                #region Prüfschritte vor der Bestellung
                //das Lielferdatum ist nicht gesetzt
                if (!WSData.Instance.Warenkorb.SupplyDate.HasValue)
                {
                    //das Datum ist leer
                    Page.Current.ShowConfirmDialog("Ohne Lieferdatum bestellen", "Wollen Sie wirklich ohne ein gewünschtes Lieferdatum bestellen?",
                        (dlg, dleE) =>
                        {

                            //es wird auf ja geklickt
                            if (dleE.DialogResult == DialogResults.OK)
                            {
                                executeOrder();
                            }
                        });
                    // Returns at once; the order is placed later from the dialog callback, and
                    // only on OK.
                    return;
                }
            }
            // With this right present, SupplyDate has a value here, because a missing date already
            // returned above. Example: if today is the 10th, a date of the 9th asks for
            // confirmation and a date of the 10th passes.
            if (App.Current.User.Profile.HasRight("IsSupplyDateVisibile"))
            {
                //Das Datum liegt in der Vergangenheit.
                if (WSData.Instance.Warenkorb.SupplyDate.Value < DateTime.Today)
                {
                    Page.Current.ShowConfirmDialog("Lieferdatum in der Vergangenheit", "Das Lieferdatum liegt in der Vergangenheit. \r\nWollen Sie trotzdem bestellen?",
                        (dlg, dleE) =>
                        {

                            //es wird auf ja geklickt
                            if (dleE.DialogResult == DialogResults.OK)
                            {
                                executeOrder();
                            }
                        });
                    return;
                }
            }
            #endregion

            // If no special place selected and multiple available, open chooser
            // or if no special order set and a abholort assigned then just open
            executeOrder();
        }

        /// <summary>
        /// When pickup locations exist and none is set yet, asks for one first and orders only
        /// after OK; cancelling the chooser places no order. Otherwise it orders directly, with the
        /// basket's current pickup location or none.
        /// </summary>
        private void executeOrder()
        {
            if (this.btOrderMulti.Visibility == Visibility.Visible && WSData.Instance.Warenkorb.Abholort == null)
            {
                AbholorteChooser dlg = new AbholorteChooser();
                dlg.AlleAbholorte = WSData.Instance.Abholorte;
                dlg.Closed += (object dialog, DialogResultEventArgs dlgE) =>
                {
                    // Close
                    if (dlgE.DialogResult == DialogResults.OK)
                    {
                        WSData.Instance.Warenkorb.Abholort = dlg.SelectedAbholort;
                        this.WS_OrderWarenkorb();
                    }
                };

                dlg.Show();
            }
            else
            {
                WS_OrderWarenkorb();
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Runs each time the page is shown. It applies the user's rights to columns and buttons
        /// and then reloads the basket.
        /// </summary>
        public override void Load()
        {
            isTopMost = true;
            bool hasPriceRight = App.Current.User.Profile.HasRight("IsViewPricesAllowed");
            // Index 4 is the price column in the XAML column order (Artikel, PZN, Hersteller,
            // Menge, Preis, delete), so reordering the columns changes which one gets hidden.
            dgPositions.Columns[4].IsVisible = hasPriceRight;
            GridViewContextMenuBehavior.SetCanSwitchVisibility(dgPositions.Columns[4], hasPriceRight);

            this.lblPriceSum.Visibility = hasPriceRight ? Visibility.Visible : Visibility.Collapsed;

            OrderButtonEnabled = App.Current.User.Profile.HasRight("IsOrderAllowed") && WSData.Instance.Warenkorb.GesamtMenge > 0;
            // The tooltip on the order button tells the user whether a missing right is why it is
            // disabled.
            String MessageOrderButton = App.Current.User.Profile.HasRight("IsOrderAllowed") ? "Bestellung abschicken" : "Keine Berechtigung, um Bestellung abzuschicken";
            this.lieferdatumContainer.Visibility = App.Current.User.Profile.HasRight("IsSupplyDateVisibile") ? Visibility.Visible : Visibility.Collapsed;

            if (App.Current.User.Profile.HasRight("AttachRezeptFotosToOrder"))
            {
                btnImportRezepfoto.Visibility = Visibility.Visible;
            }
            else
            {
                btnImportRezepfoto.Visibility = Visibility.Collapsed;
            }

            if (App.Current.User.Profile.HasRight("REZEPTDRUCK"))
            {
                btnPrintRezept.Visibility = Visibility.Visible;
            }
            else
            {
                btnPrintRezept.Visibility = Visibility.Collapsed;
            }

            this.btOrder.SetValue(ToolTipService.ToolTipProperty, MessageOrderButton);

            // The reload runs after the rights are applied, so the order button state set above
            // uses GesamtMenge of the basket as it was before this reload.
            WSData.Instance.ReloadWarenkorb();
        }

        /// <summary>
        /// Returning true lets navigation go ahead. Clearing isTopMost keeps later date or time
        /// changes from being saved.
        /// </summary>
        public override bool Unload()
        {
            isTopMost = false;
            return true;
        }

        public override String Title
        {
            get
            {
                return "Warenkorb";
            }
        }

        #endregion
        #region Grid Interaction

        /// <summary>
        /// The link's Tag carries the position's Guid. The matching position is removed locally and
        /// the whole basket is then sent, so the server's answer replaces the local list. Nothing
        /// is sent if no position matches, and the click is ignored while a save is running.
        /// </summary>
        private void RemovePosition(object sender, RoutedEventArgs e)
        {
            RadHyperlinkButton radButton = sender as RadHyperlinkButton;

            if ((!this.IsSaving) && (radButton != null))
            {
                Guid guid = new Guid(radButton.Tag.ToString());

                OrderDetails orderDetail = null;

                foreach (OrderDetails oD in WSData.Instance.Warenkorb.Positionen)
                {
                    if (oD.Guid.Equals(guid.ToString()))
                    {
                        orderDetail = oD;
                        break;
                    }
                }

                if (orderDetail != null)
                {
                    WSData.Instance.Warenkorb.Positionen.Remove(orderDetail);
                    WS_SetWarenkorb();
                }
               
            }
        }



        /// <summary>
        /// Validation on the quantity editor is switched on only when the editor gets focus, and
        /// UpdateLayout makes the validators show at once. dgPositions_CellValidating later reads
        /// IsValid from this box.
        /// </summary>
        private void Menge_GotFocus(object sender, RoutedEventArgs e)
        {
            ValidatingTextBox txtBox = sender as ValidatingTextBox;

            if(txtBox != null)
            {
                // Ist es wirklich nötig dies überhaupt an zu passen, denn die Validierung einzuschalten kann später unten besser gemacht werden...
                
                // Sofern dies eingeschaltet ist, werden unterhalb des Textbox gleich alle Validatoren wirksam. Ist gut im Sinne der
                // fehlenden Interaktionsmöglichkeit.
                txtBox.IsValidating = true;

                // Wichtig nach dem Einschalten
                txtBox.UpdateLayout();
            }
        }

        /// <summary>
        /// Behandelt das Verhindern von Cell Änderung.
        /// </summary>
        /// <remarks>
        /// Anders als bei dgAuftrag ist dieses Handling deutlich einfacher. Es muss nur ein ValidatingControl vorhanden sein, 
        /// dann kann man an der PropertyBin Value bereits erkennen, ob der Wert gültig ist. Es brauch nirgendso eine Nachführung
        /// von Property Changed Events o.ä.
        /// </remarks>
        private void dgPositions_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            if (e.EditingElement is ValidatingTextBox)
            {
                ValidatingTextBox txtBox = (ValidatingTextBox)e.EditingElement;

                
                // Prüfen ob der Wert der neu eingegebene ist
                if(!txtBox.IsValid)
                {
                    // Das verhindert wirklich den Editiervorgang.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Übernimmt das Ergebnis der ValidatingTextBox als Validierung der Zelle.
        /// </summary>
        private void dgPositions_CellValidating(object sender, GridViewCellValidatingEventArgs e)
        {
            // Hands the text box's own validity to the grid and marks the event handled, so an
            // invalid quantity is not committed.
            if (e.EditingElement is ValidatingTextBox)
            {
                ValidatingTextBox txtBox = (ValidatingTextBox)e.EditingElement;

                e.IsValid = txtBox.IsValid;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only a committed edit saves, and each committed quantity change sends the whole basket.
        /// A cancelled edit sends nothing.
        /// </summary>
        private void dgPositions_CellEditEnded(object sender, GridViewCellEditEndedEventArgs e)
        {
            // Hindern zb. an Cancelaktionen.
            if (e.EditAction == GridViewEditAction.Commit)
            {
                WS_SetWarenkorb();
            }
        }

        #endregion
        #region Event Handling

        /// <summary>
        /// Saves at once on loss of focus and stops the timer, so a pending tick does not send the
        /// same text again.
        /// </summary>
        private void txtFreitext_LostFocus(object sender, RoutedEventArgs e)
        {
            this.tmrFreitext.Stop();
            WS_SetWarenkorbComment();
        }

        /// <summary>
        /// Closing the calendar is the only thing that saves the date. The time selection saves
        /// through cboLieferzeitpunkt_SelectionChanged.
        /// </summary>
        private void dteLieferdatum_CalendarClosed(object sender, RoutedEventArgs e)
        {
            WS_SetWarenkorbSupplyDate();
        }

        private void btnImportCsv_Click(object sender, RoutedEventArgs e)
        {
            ImportBasketFromCsv();
        }

        /// <summary>
        /// ShowDialog returns a nullable bool, and Value is true only when the user picked a file.
        /// The file is read as UTF-8, but a byte-order mark in the file can select another
        /// encoding.
        /// </summary>
        private static void ImportBasketFromCsv()
        {
            var openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog().Value)
            {
                StringBuilder sb = new StringBuilder();

                #region Read file
                string allLines = String.Empty;

                using (Stream stream = openFileDialog.OpenFile())
                using (TextReader tReader = new StreamReader(stream, Encoding.UTF8, true))
                {
                    allLines = tReader.ReadToEnd();
                }
                #endregion

                // An empty file goes straight to the error box. For a file with content, parsing
                // messages are shown only when no row could be read at all.
                if (!String.IsNullOrEmpty(allLines) && sb.Length == 0)
                {
                    Dictionary<int, int> importRows;
                    if (CsvImportBasket(sb, allLines, out importRows))
                    {
                        // Starte Listenimport
                        StartListImport(importRows);
                    }
                    else
                    {
                        Page.Current.ShowMessageBox("Import-Fehler!", sb.ToString());
                    }
                }
                else
                {
                    Page.Current.ShowMessageBox("Import-Fehler!", sb.ToString());
                }
            }
        }

        /// <summary>
        /// Hands the map of item numbers to quantities to the import dialog. Closing the dialog
        /// reloads the basket from the server, whatever its result.
        /// </summary>
        private static void StartListImport(Dictionary<int, int> pznsAndMenge)
        {
            var basketImportDialog = new BasketImportDialog();
            basketImportDialog.ViewModel.SetImportRows(pznsAndMenge);

            basketImportDialog.Closed += (object sender, DialogResultEventArgs dlgE) =>
            {
                WSData.Instance.WS_LoadBasket();
            };

            basketImportDialog.Show();
        }

        /// <summary>
        /// Liest PZN und Menge aus dem CSV-Inhalt
        /// </summary>
        /// <param name="statusmessage">Nimmt die Fehlermeldungen auf</param>
        /// <param name="content">Inhalt der Datei</param>
        /// <param name="pznsAndMengeToImport">Gelesene PZN mit ihrer Menge</param>
        /// <returns>Zeigt an, ob mindestens eine Zeile gelesen wurde</returns>
        private static bool CsvImportBasket(StringBuilder statusmessage, string content, out Dictionary<int, int> pznsAndMengeToImport)
        {
            // Only CRLF splits lines, so a file with bare LF endings arrives as a single element.
            // A trailing CRLF yields an empty last element, which the loop skips without a
            // message.
            string[] lines = content.Split(new[] { "\r\n" }, StringSplitOptions.None);

            bool success = false;

            pznsAndMengeToImport = new Dictionary<int, int>();
            #region Split Lines
            if (lines.Length > 0)
            {
                #region Mögliches Trennzeichen bestimmen
                string[] splitLineWhitelist;
                string trennzeichenName;

                int startLine;

                // Erkennung für das CSV-Format aus der S3000-Software
                // Beispiel:
                // "1234567    0";"2345678    3"
                if (lines[0].Contains(CSV_IMPORT_TRENNZEICHEN_S3000))
                {
                    splitLineWhitelist = new[] { CSV_IMPORT_TRENNZEICHEN_S3000.ToString() };
                    trennzeichenName = "Tab";
                    // Bei diesem Import-Format gibt es keine Header-Zeile
                    startLine = 0;
                }
                // Erkennung für das CSV-Format aus der A3000-Software. Beispiel:
                // PZN;Menge
                // 1234567;0
                // 2345678;3 
                else if (lines[0].StartsWith("pzn;", StringComparison.OrdinalIgnoreCase))
                {
                    splitLineWhitelist = new[] { CSV_IMPORT_TRENNZEICHEN_A3000.ToString() };
                    trennzeichenName = "Semikolon";
                    startLine = 1; // Die erste Zeile bzw. der Header soll übersprungen werden
                }
                // Generelle Erkennung des Formats, falls nur ein Semikolon in einer Zeile ist. Beispiel:
                // 1234567    0
                // 2345678;3
                // Hier soll auch der Header überprungen werden.
                else if (content.Contains(";"))
                {
                    // Fallback for when the first line has neither a tab nor a "pzn;" header.
                    // Example: the lines "Artikel Menge" and "1234567;3" give startLine 1, so the
                    // first line is skipped.
                    splitLineWhitelist = new[] { CSV_IMPORT_TRENNZEICHEN_A3000.ToString() };
                    trennzeichenName = "Semikolon";
                    startLine = 0;
                    foreach (string line in lines)
                    {
                        if (line.Contains(CSV_IMPORT_TRENNZEICHEN_A3000))
                        {
                            break;
                        }
                        startLine++;
                    }
                }
                else
                {
                    statusmessage.AppendLine("Eingabeformat konnte nicht erkannt werden");
                    return false;
                }
                #endregion


                // Rows are numbered from 1 at startLine, so the numbers in messages count from the
                // first parsed row, not from the top of the file.
                int currentLine = 1;
                #region Schleife über die gesplitteten Lines
                for (int i = startLine; i < lines.Length; i++)
                {
                    string line = lines[i];
                    string[] splittedLine = line.Split(splitLineWhitelist, StringSplitOptions.None);
                    #region Get Values from Splitted Line
                    // Only the first two columns are used, so "1234567;3;x" still imports 3 of
                    // item 1234567. A line without the separator is reported unless it is empty.
                    if (splittedLine.Length >= 2)
                    {
                        int pzn;
                        int menge;
                        // int.TryParse accepts surrounding spaces and a sign, so " 1234567 ; -2 "
                        // parses. Quoted values, or numbers beyond the int range, are reported as
                        // invalid.
                        if (int.TryParse(splittedLine[0], out pzn) && int.TryParse(splittedLine[1], out menge))
                        {
                            success = true;

                            // Repeated item numbers are summed: the rows 1234567;2 and 1234567;3
                            // give a single entry 1234567 with quantity 5.
                            if (pznsAndMengeToImport.ContainsKey(pzn))
                            {
                                pznsAndMengeToImport[pzn] += menge;
                            }
                            else
                            {
                                pznsAndMengeToImport.Add(pzn, menge);
                            }
                        }
                        else
                        {
                            // Zeile mit ungültigen Werten
                            statusmessage.AppendLine("Ungültige Werte in Zeile " + currentLine + ": \"" + line + "\"");
                        }
                    }
                    else if (!String.IsNullOrEmpty(line))
                    {
                        // Zeile mit ungültigem Wert bzw. falschem Zeichen als Trennung
                        statusmessage.AppendLine("Ungültige Spaltenanzahl in Zeile " + currentLine + ": PZN und Menge mit '" + trennzeichenName + "' getrennt erwartet.");
                    }

                    currentLine++;
                    #endregion
                }
                #endregion
            }
            else
            {
                statusmessage.AppendLine("Keine Zeilen gelesen, evtl. Zeilenschaltung in Datei falsch");
            }
            #endregion

            // True as soon as one row was parsed, even if other rows produced messages.
            return success;
        }

        /// <summary>
        /// Copies the header fields of the server's new basket onto the existing basket object and
        /// refills its position collection in place, so the grid bound to that collection in the
        /// constructor stays attached. Any result other than 0 leaves the basket untouched and
        /// shows a red status.
        /// </summary>
        private void WSCompl_AddAbdaArticlesToBasket(AddAbdaArticlesToBasketResponse response)
        {
            if (response.Body.AddAbdaArticlesToBasketResult == 0)
            {
                App.Current.StatusBar.SetStatusText("", "WSCompl_AddAbdaArticlesToBasket");
 
                // create warenkorb
                WSData.Instance.Warenkorb.CreationDate = response.Body.newBasket.CreationDate;
                WSData.Instance.Warenkorb.GUID = response.Body.newBasket.GUID;
                WSData.Instance.Warenkorb.OrderDate = response.Body.newBasket.OrderDate;
                WSData.Instance.Warenkorb.Owner = response.Body.newBasket.Owner;
                WSData.Instance.Warenkorb.Target = response.Body.newBasket.Target;
                WSData.Instance.Warenkorb.LastUpdateDate = response.Body.newBasket.LastUpdateDate;

                // add new basket
                WSData.Instance.Warenkorb.Positionen.Clear();

                foreach (OrderDetails item in response.Body.newBasket.Positionen)
                {
                    WSData.Instance.Warenkorb.Positionen.Add(item);
                }
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Beim Import ist ein Fehler aufgetreten!", Colors.Red, "WSCompl_AddAbdaArticlesToBasket");
            }
            App.Current.StatusBar.StopLoading();
            // Recomputes the order button from the refreshed quantity, after a failed import as
            // well.
            UpdateOrderButtonEnabled();
        }

        /// <summary>
        /// Versucht ein Order zu erstellen
        /// </summary>
        /// <returns>Zeigt an, ob die Bestellung erfolgreich bearbeitet werden kann</returns>
        private static bool tryGetOrderArticle(int pzn, int menge, out OrderDetails item, out bool bestellVerbot)
        {
            bool foundEntry = false;
            item = null;

            bestellVerbot = false;

            // Looks the item up in WSData.Instance.PricesList by item number. With no list or no
            // match the result is false, item is null and bestellVerbot is false.
            if (WSData.Instance.PricesList != null)
            {
                ArticleDetails p = WSData.Instance.PricesList.FirstOrDefault(art => art.Pzn == pzn);

                item = null;

                if (p != null)
                {
                    string bestellverbot = p.GetExtensionValue("Bestellverbot");
                    // An order ban applies unless the extension value is empty, "Nein" in any
                    // casing, or "0". So "Ja", "1", or "nein " with a trailing space all count as
                    // banned and return false with bestellVerbot true.
                    bestellVerbot = !(String.IsNullOrEmpty(bestellverbot) || bestellverbot.Equals("Nein", StringComparison.CurrentCultureIgnoreCase) || bestellverbot.Equals("0"));

                    if (!bestellVerbot)
                    {
                        foundEntry = true;
                        item = p.ToOrderDetails(menge);
                    }
                }
            }

            return foundEntry;
        }

        /// <summary>
        /// Restarts the debounce on every key: typing at 0 s and again at 3 s saves at 8 s. While a
        /// save runs the timer is not started again, and setting IsSaving has already stopped it.
        /// </summary>
        private void txtFreitext_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            tmrFreitext.Stop();

            if (!this.IsSaving)
            {
                tmrFreitext.Start();
            }
        }

        /// <summary>
        /// Loads the basket's current patient into the picker before sliding the picker to a width
        /// of 350.
        /// </summary>
        private void btnAddPatient_Click(object sender, RoutedEventArgs e)
        {
            patientPicker.SelectedPatient = WSData.Instance.Warenkorb.AssociatedPatient;

            Storyboard sb = this.Resources["animShowPatientPicker"] as Storyboard;
            sb.Begin();

            patientPicker.Focus();
        }

        /// <summary>
        /// Saves only when the choice differs from the basket's patient and the chosen patient has
        /// no Error text. In either case the print button follows whether the basket has a patient.
        /// </summary>
        private void patientPicker_PatientSelectedByUser(object sender, EventArgs e)
        {
            if (WSData.Instance.Warenkorb.AssociatedPatient != patientPicker.SelectedPatient)
            {
                if (string.IsNullOrEmpty(patientPicker.SelectedPatient.Error))
                {
                    WSData.Instance.Warenkorb.AssociatedPatient = patientPicker.SelectedPatient;
                    WS_SetWarenkorb();
                }
            }

            btnPrintRezept.IsEnabled = WSData.Instance.Warenkorb.AssociatedPatient != null;
        }

        /// <summary>
        /// Hides the picker. Only when a patient was linked does it unlink the patient and send the
        /// basket.
        /// </summary>
        private void lieferadresseView_ResetRequested(object sender, EventArgs e)
        {
            Storyboard sb = this.Resources["animHidePatientPicker"] as Storyboard;
            sb.Begin();

            if (WSData.Instance.Warenkorb.AssociatedPatient != null)
            {
                WSData.Instance.Warenkorb.AssociatedPatient = null;
                WS_SetWarenkorb();
            }
        }

        /// <summary>
        /// Only shrinks the picker to width zero; the linked patient stays on the basket.
        /// </summary>
        private void btnHidePatient_Click(object sender, RoutedEventArgs e)
        {
            Storyboard sb = this.Resources["animHidePatientPicker"] as Storyboard;
            sb.Begin();
        }

        private void cboLieferzeitpunkt_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            WS_SetWarenkorbSupplyDate();
        }

        /// <summary>
        /// After confirmation, empties the local positions and sends the now empty basket.
        /// </summary>
        private void RadMenuItemWarenkorbleeren_Click(object sender, RadRoutedEventArgs e)
        {
            Page.Current.ShowConfirmDialog("Warenkorb leeren", "Wollen Ihren Warenkorb wirklich leeren?",
                    (dlg, dlgE) =>
                    {
                        if (dlgE.DialogResult == DialogResults.OK)
                        {
                            WSData.Instance.Warenkorb.Positionen.Clear();
                            WS_SetWarenkorb();
                        }
                    });
        }

        private void btnImportRezepfoto_Click(object sender, RoutedEventArgs e)
        {
            showRezeptfotoDialog();
        }

        /// <summary>
        /// Opens the photo dialog for the current basket: FK_Warenkorb receives the basket GUID,
        /// and the dialog has only a close button.
        /// </summary>
        private static void showRezeptfotoDialog()
        {
            RezeptfotoDialog uploadRezeptfotoPanel = new RezeptfotoDialog();

            OKCancelDialogContent importRezeptfotoDialog = new OKCancelDialogContent("Angeheftete Rezeptfotos", uploadRezeptfotoPanel);
            importRezeptfotoDialog.CanCancel = false;
            importRezeptfotoDialog.OkButtonContent = "Schließen";
            importRezeptfotoDialog.Width = 600;
            (uploadRezeptfotoPanel.DataContext as RezeptfotoViewModel).FK_Warenkorb = WSData.Instance.Warenkorb.GUID;
            importRezeptfotoDialog.Show();
        }

        #endregion

        /// <summary>
        /// Ignored while a service call is running.
        /// </summary>
        private void btnPrintRezept_Click(object sender, RoutedEventArgs e)
        {
            if (this.IsSaving)
                return;

            ShowRezeptViewer();
        }

        /// <summary>
        /// Does nothing without a linked patient. Otherwise it shows the current basket, converted
        /// with ToOrder, as prescription content in a 650 by 550 dialog that has only a close
        /// button.
        /// </summary>
        private static void ShowRezeptViewer()
        {
            if (WSData.Instance.Warenkorb.AssociatedPatient != null)
            {
                RezeptViewer rezeptViewer = new RezeptViewer();

                OKCancelDialogContent rezeptDialog = new OKCancelDialogContent("Rezept drucken", rezeptViewer);
                rezeptDialog.PreferedHeight = 550;
                rezeptDialog.PreferedWidth = 650;
                rezeptViewer.OrderAsRezeptContent = WSData.Instance.Warenkorb.ToOrder();
                rezeptDialog.Content = rezeptViewer;
                rezeptDialog.CanCancel = false;
                rezeptDialog.OkButtonContent = "Schließen";
                rezeptDialog.Show();
            }
        }
    }
}
