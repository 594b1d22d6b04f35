/*
 * Fetches and shows the status history of one order from the shop web service. LoadHistory raises
 * IsBusy and awaits the service call. On a transport success it hands the response to
 * WSCompl_GetOrderHistory, which clears IsBusy and either publishes the history through
 * HistoryItems or reports an error. The constructor loads nothing, so LoadHistory must be called
 * after it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MiniWebShop.ShopService;
using Galtania.Framework.Logging;
using Galtania.Silverlight.Extensions.Controls;
using Galtania.Silverlight.Extensions.Helper;
using Galtania.SLFramework.Windows.Dialogs;

namespace MiniWebShop.Pages.Kundenstatistik
{
    public partial class OrderStatusHistoryDialog : OKCancelDialogContent
    {

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        /// <summary>
        /// Registered with default false, so the dialog starts out not busy.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(OrderStatusHistoryDialog), new PropertyMetadata(false));

        public ObservableCollection<WawiOrderStatusInfo> HistoryItems
        {
            get { return (ObservableCollection<WawiOrderStatusInfo>)GetValue(HistoryItemsProperty); }
            set { SetValue(HistoryItemsProperty, value); }
        }

        public static readonly DependencyProperty HistoryItemsProperty =
            DependencyProperty.Register("HistoryItems", typeof(ObservableCollection<WawiOrderStatusInfo>), typeof(OrderStatusHistoryDialog), new PropertyMetadata(null));

        public OrderStatusHistoryDialog()
        {
            InitializeComponent();
        }

        private void WSCompl_GetOrderHistory(GetOrderHistoryResponse response)
        {
            IsBusy = false;

            // A result code of 0 means success, and only then is HistoryItems replaced.
            if (response.Body.GetOrderHistoryResult == 0)
            {
                HistoryItems = response.Body.history;
                return;
            }

            // Code -2 logs the user out and then still falls through to the error message; any
            // other nonzero code only shows the message.
            if (response.Body.GetOrderHistoryResult == -2)
            {
                Page.Current.LogoutUser();
            }

            App.Current.StatusBar.SetStatusText("Fehler beim Laden der Bestellhistorie. ", Colors.Red, nameof(WSCompl_GetOrderHistory));
        }

        internal async void LoadHistory(System.Guid orderId)
        {
            IsBusy = true;
            
            // The order id is sent in its string form.
            var result = await ServiceFactory.Instance.CallWebservice(service => service.GetOrderHistoryAsync(orderId.ToString()));
            if (result.IsSuccessful)
            {
                WSCompl_GetOrderHistory(result.Data);
            }
            else
            {
                // The failure branch must clear IsBusy itself, because WSCompl_GetOrderHistory is
                // never reached here.
                IsBusy = false;
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, nameof(LoadHistory));
            }
        }
    }
}
