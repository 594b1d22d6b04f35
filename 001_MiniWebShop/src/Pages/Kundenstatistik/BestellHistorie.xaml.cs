/*
 * Shows the customer's past orders in one grid and the line items of the selected order in a
 * second grid. Both grids are filled from web service calls, and the result codes of those calls
 * drive the status bar. Load starts the order fetch and shows or hides the price, prescription and
 * photo columns according to user rights. Selecting an order in dgOrders fetches its positions.
 * Buttons whose Tag holds an Order open a printable view, a prescription dialog or the attached
 * photos, and the status icon opens the status history. A result code of -2 from any service call
 * logs the user out.
 */
using MiniWebShop.Controls.RezeptViews;
using MiniWebShop.Pages.Einkauf.View;
using MiniWebShop.Pages.Einkauf.ViewModel;
using MiniWebShop.ShopService;
using Galtania.Framework.Logging;
using Galtania.SLFramework.Windows.Dialogs;
using Galtania.Silverlight.Extensions.Behaviors;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace MiniWebShop.Pages.Kundenstatistik
{
	public partial class BestellHistorie : BaseMiniWebShopPanel
	{

		#region Properties

		/// <summary>
		/// Checked by the three button handlers, which ignore clicks while it is true;
		/// WSCompl_PrintWarenkorb resets it to false.
		/// </summary>
		private bool IsLoading { get; set; }

		public override string Title
		{
			get { return "Bestellhistorie"; }
		}

		#endregion

		#region Contructor



		public BestellHistorie()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods
		/// <summary>
		/// Fetches the line items of one order. The grid is emptied first so items of the
		/// previously selected order do not stay visible while the call runs. A successful call
		/// passes the response to WSCompl_GetCustomerOrderPositions, which evaluates the service's
		/// own result code; a transport failure shows the error and stops loading.
		/// </summary>
		private async void WS_GetCustomerOrderPositions(string orderID)
		{
			App.Current.StatusBar.StartLoading();
			App.Current.StatusBar.SetStatusText("Artikelliste wird geladen", "WS_GetCustomerOrderPositions");

			dgPositions.ItemsSource = null;

			// hier muss die ID der markieren Order gesetzt werden
			AsyncWSResult<GetCustomerOrderPositionsResponse> data = await ServiceFactory.Instance.
										CallWebservice<GetCustomerOrderPositionsResponse>(service => service.
										GetCustomerOrderPositionsAsync(orderID.ToString()));
			if (data.IsSuccessful)
			{
				WSCompl_GetCustomerOrderPositions(data.Data);
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Laden der Artikel: " + data.Error.Message, "WS_GetCustomerOrderPositions");
				App.Current.StatusBar.StopLoading();
			}
		}

		/// <summary>
		/// Reloads the order list. Both grids are cleared so that no positions belonging to an
		/// order from the old list remain on screen.
		/// </summary>
		private async void WS_GetCustomerOrders()
		{
			App.Current.StatusBar.StartLoading();
			App.Current.StatusBar.SetStatusText("Bestellungen werden geladen", "WS_GetCustomerOrders");

			//auch Positionen leeren
			dgPositions.ItemsSource = null;

			dgOrders.ItemsSource = null;

			AsyncWSResult<GetCustomerOrdersResponse> data = await ServiceFactory.Instance.
										CallWebservice<GetCustomerOrdersResponse>(service => service.
										GetCustomerOrdersAsync());

			if (data.IsSuccessful)
			{
				WSCompl_GetCustomerOrders(data.Data);
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Laden der Artikel: " + data.Error.Message, "WS_GetCustomerOrders");
				App.Current.StatusBar.StopLoading();
			}

		}


		/// <summary>
		/// Result code 0 means success: the items are bound, and either the grid or noDatePanel is
		/// shown depending on whether there is at least one item, so a response with 0 items shows
		/// only the panel. Any other code hides the grid; -2 logs the user out and other codes show
		/// a red error.
		/// </summary>
		private void WSCompl_GetCustomerOrderPositions(GetCustomerOrderPositionsResponse response)
		{
			if (response.Body.GetCustomerOrderPositionsResult == 0)
			{
				App.Current.StatusBar.SetStatusText(response.Body.positions.Count.ToString() + " Artikel geladen", "WSCompl_GetCustomerOrderPositions");

				dgPositions.ItemsSource = response.Body.positions;
				dgPositions.Visibility = response.Body.positions.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
				noDatePanel.Visibility = response.Body.positions.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
			}
			else
			{
				dgPositions.Visibility = Visibility.Collapsed;
				noDatePanel.Visibility = Visibility.Visible;

				if (response.Body.GetCustomerOrderPositionsResult == -2)
				{
					Page.Current.LogoutUser();
				}
				else
				{
					App.Current.StatusBar.SetStatusText("Fehler beim Laden der Artikel.", Colors.Red, "WSCompl_GetCustomerOrderPositions");
				}
			}

			App.Current.StatusBar.StopLoading();
		}

		/// <summary>
		/// Opens the document URL returned by the print service with the system's default handler;
		/// a missing URL counts as an error even when the result code is 0.
		/// </summary>
		private void WSCompl_PrintWarenkorb(PrintWarenkorbResponse response)
		{
			if (response.Body.PrintWarenkorbResult == 0)
			{
				if (!string.IsNullOrEmpty(response.Body.documentUrl))
				{
					try
					{
						// On .NET Core and .NET 5, Process.Start with a bare URL throws
						// Win32Exception because UseShellExecute defaults to false, so the catch
						// below retries with shell execution enabled.
						System.Diagnostics.Process.Start(response.Body.documentUrl);
						App.Current.StatusBar.SetStatusText("Druckansicht erfolgreich erzeugt", "WSCompl_PrintWarenkorb");
						App.Current.StatusBar.StopLoading();
					}
					catch (System.ComponentModel.Win32Exception)
					{
						System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(response.Body.documentUrl) { UseShellExecute = true });
						App.Current.StatusBar.SetStatusText("Druckansicht erfolgreich erzeugt", "WSCompl_PrintWarenkorb");
						App.Current.StatusBar.StopLoading();
					}
					catch (Exception ex)
					{
						Logger.Instance.LogException(ex, "WSCompl_PrintWarenkorb");
						App.Current.StatusBar.SetStatusText("Fehler beim Aufruf einer externen Url", "WSCompl_PrintWarenkorb");
						App.Current.StatusBar.StopLoading();
					}
				}
				else
				{
					App.Current.StatusBar.SetStatusText("Fehler beim erzeugen der Druckansicht", Colors.Red, "WSCompl_PrintWarenkorb");
					App.Current.StatusBar.StopLoading();
				}
			}
			else
			{
				// After logging out on -2, the error text is still shown and loading is still
				// stopped.
				if (response.Body.PrintWarenkorbResult == -2)
				{
					Page.Current.LogoutUser();
				}
				App.Current.StatusBar.SetStatusText("Fehler beim Erzeugen der Druckansicht", Colors.Red, "WSCompl_PrintWarenkorb");
				App.Current.StatusBar.StopLoading();
			}

			IsLoading = false;
		}

		/// <summary>
		/// Only code 0 binds the orders. Code -2 logs the user out without a status message, and
		/// other codes show a red error. Loading is stopped in every case.
		/// </summary>
		private void WSCompl_GetCustomerOrders(GetCustomerOrdersResponse response)
		{
			if (response.Body.GetCustomerOrdersResult == 0)
			{
				App.Current.StatusBar.SetStatusText(response.Body.orders.Count.ToString() + " Bestellungen geladen", "WSCompl_GetCustomerOrders");
				dgOrders.ItemsSource = response.Body.orders;

			}
			else if (response.Body.GetCustomerOrdersResult == -2)
			{
				Page.Current.LogoutUser();
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Laden der Bestellungen.", Colors.Red, "WSCompl_GetCustomerOrders");
			}

			App.Current.StatusBar.StopLoading();


		}
		#endregion

		#region Events

		// hier wird die aktuell markierte Order gesetzt, zum laden der Positionen
		private void dgOrders_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// A cleared selection or a non-Order item hides the positions grid and shows the empty
			// panel instead of calling the service.
			if (dgOrders.SelectedItem is Order)
			{
				var selectedOrder = (Order)dgOrders.SelectedItem;

				WS_GetCustomerOrderPositions(selectedOrder.ID);
			}
			else
			{
				dgPositions.Visibility = Visibility.Collapsed;
				noDatePanel.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// The order fetch is started but not awaited, so the column rights below are applied as
		/// soon as the request is sent and before any results arrive.
		/// </summary>
		public override void Load()
		{
			// Einkaufliste anzeigen
			WS_GetCustomerOrders();

			// Kolumm anzeigen oder nicht

			#region PRICE
			bool isEnabled = App.Current.User.Profile.HasRight("IsViewPricesAllowed");
			// Column index 3 of dgPositions follows the IsViewPricesAllowed right: without it the
			// column is hidden and the context menu cannot switch it on. The index follows the
			// column order declared in the markup.
			GridViewContextMenuBehavior.SetCanSwitchVisibility(dgPositions.Columns[3], isEnabled);
			dgPositions.Columns[3].IsVisible = isEnabled;
			#endregion

			#region REZEPT

			bool mayExportRezept = App.Current.User.Profile.HasRight("REZEPTDRUCK");
			// Columns 5 and 6 of dgOrders follow the REZEPTDRUCK and AttachRezeptFotosToOrder
			// rights in the same way.
			GridViewContextMenuBehavior.SetCanSwitchVisibility(dgOrders.Columns[5], mayExportRezept);
			dgOrders.Columns[5].IsVisible = mayExportRezept;
			#endregion

			#region REZEPTFOTOS
			bool mayAttachRezeptFotos = App.Current.User.Profile.HasRight("AttachRezeptFotosToOrder");
			GridViewContextMenuBehavior.SetCanSwitchVisibility(dgOrders.Columns[6], mayAttachRezeptFotos);
			dgOrders.Columns[6].IsVisible = mayAttachRezeptFotos;
			#endregion
		}


		private async void btPrint_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The Tag of the clicked button carries the Order of its row; other senders or
				// tags are ignored.
				var dnBtn = sender as Button;
				if (dnBtn != null && !IsLoading)
				{
					var order = dnBtn.Tag as Order;
					if (order != null)
					{
						App.Current.StatusBar.SetStatusText("Ausdruck wird erzeugt...", "btPrint_Click");
						App.Current.StatusBar.StartLoading();
						IsLoading = true;

						AsyncWSResult<PrintWarenkorbResponse> data = await ServiceFactory.Instance.
										CallWebservice<PrintWarenkorbResponse>(service => service.
										PrintWarenkorbAsync(order.ID));

						if (data.IsSuccessful)
						{
							WSCompl_PrintWarenkorb(data.Data);

						}
						else
						{
							App.Current.StatusBar.SetStatusText("Fehler beim erzeugen der Druckansicht", "btPrint_Click");
						}

						// Stops loading after either outcome, even when WSCompl_PrintWarenkorb has
						// already stopped it.
						App.Current.StatusBar.StopLoading();
						IsLoading = false;
					}
				}

			}
			catch (Exception ex)
			{
				// Any exception, including one from the service call, is logged and reported here
				// instead of escaping the async void handler, where it would surface on the
				// dispatcher as unhandled.
				Logger.Instance.LogException(ex);
				App.Current.StatusBar.SetStatusText("Fehler beim erzeugen der Druckansicht", "btPrint_Click");
				App.Current.StatusBar.StopLoading();
				IsLoading = false;
			}
		}

		private void btPrintRezept_Click(object sender, RoutedEventArgs e)
		{
			///// Rezeptdruck////
			try
			{
				var dnBtn = sender as Button;
				if (dnBtn != null && !IsLoading)
				{
					var order = dnBtn.Tag as Order;
					if (order != null)
					{
						// Without a delivery address the order has no patient, so a message is
						// shown instead of the prescription.
						if (order.HasLieferadresse)
						{
							var dialog = new OKCancelDialogContent();
							dialog.Height = 550;
							dialog.Width = 700;
							dialog.Title = "Rezept drucken";
							dialog.CanCancel = false;
							dialog.OkButtonContent = "Schließen";

							// The viewer itself is the dialog's content; it carries the order as
							// its data context.
							var rezept = new RezeptViewer(order);
							dialog.Content = rezept;
							dialog.DataContext = rezept.DataContext;
							dialog.Show();
						}
						else
						{
							Page.Current.ShowMessageBox("Kein Patient", "Für diese Bestellung wurde kein Patient angegeben!");
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Shows the exception message followed by its stack trace in a message box.
				Page.Current.ShowMessageBox("Programmabsturz", ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace);
			}
		}
		/// <summary>
		/// Zeigt den Dialog mit den im <see cref="Warenkorb"/> angeheftete Rezeptfotos an.
		/// </summary>
		private void btShowRezeptfotos_Click(object sender, RoutedEventArgs e)
		{
			var element = sender as FrameworkElement;
			// Null-conditional access means a sender of another type, or one without an Order tag,
			// leads to no action.
			var order = element?.Tag as Order;

			if (order != null && !IsLoading)
			{
				showRezeptfotoDialog(order.ID);
			}
		}

		/// <summary>
		/// Zeigt den RezeptfotoDialog für den übergebenen Warenkorb '<paramref name="orderId"> an
		/// </summary>
		/// <param name="orderId"></param>
		private static void showRezeptfotoDialog(string orderId)
		{
			var rezeptFotoDialog = new RezeptfotoDialog();
			var dialog = new OKCancelDialogContent("Angeheftete Rezeptfotos", rezeptFotoDialog);
			// Assumes RezeptfotoDialog already carries a RezeptfotoViewModel as its DataContext;
			// the order ID and the read-only flag are set on it before the dialog is shown.
			var viewModel = ((RezeptfotoViewModel)rezeptFotoDialog.DataContext);

			viewModel.FK_Warenkorb = orderId;
			viewModel.IsReadonly = true;

			dialog.CanCancel = false;
			dialog.OkButtonContent = "Schließen";
			dialog.Width = 600;

			dialog.Show();
		}

		/// <summary>
		/// Zeigt den Dialog mit den im <see cref="Warenkorb"/> zugewiesenem OrderStatus an
		/// </summary>
		private void orderStatusIcon_Click(object sender, MouseButtonEventArgs e)
		{
			var element = sender as Image;
			var orderStatus = element?.Tag as WawiOrderStatusInfo;

			if (orderStatus != null)
			{
				var orderId = orderStatus.OrderId;
				var orderStatushistory = new OrderStatusHistoryDialog();

				orderStatushistory.CanCancel = false;
				orderStatushistory.OkButtonContent = "Schließen";
				orderStatushistory.Width = 700;

				// The order ID arrives as a string; if it is not a valid Guid, the history is
				// neither loaded nor shown, and no message appears.
				if (Guid.TryParse(orderId, out var id))
				{
					orderStatushistory.LoadHistory(id);
					orderStatushistory.Show();
				}
			}
		}

		#endregion
	}
}
