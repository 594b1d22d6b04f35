/*
 * Shows order statistics for the date range chosen in statPanel, fetching them from the service
 * when the page loads and again each time the range changes. While a request is running, _isBusy
 * causes new requests to be dropped. Revenue figures in the panel are shown only with the
 * IsViewPricesAllowed right, and unloading clears the panel.
 */
using MiniWebShop.ShopService;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MiniWebShop.Pages.Kundenstatistik
{
	public partial class KundenStatistikPage : BaseMiniWebShopPanel
	{
		#region Properties

		public override string Title
		{
			get { return "Bestellstatistik"; }
		}

		#endregion

		#region Fields

		/// <summary>
		/// Set while a statistics request is outstanding; a range change during that time is
		/// ignored, not queued.
		/// </summary>
		private bool _isBusy = false;

		#endregion
		#region Contructor



		public KundenStatistikPage()
		{
			InitializeComponent();

			statPanel.DateRangeChanged += statPanel_DateRangeChanged;
		}

		#endregion

		#region Events

		void statPanel_DateRangeChanged(object sender, EventArgs e)
		{
			// The request is not awaited; the search animation is stopped by WS_GetBestellStatistik
			// when the data arrives.
			statPanel.searchIcon.StartAnim();
			WS_GetBestellStatistik();
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			statPanel.IsUmsatzVisible = App.Current.User.Profile.HasRight("IsViewPricesAllowed");
		}

		#endregion

		#region Methods
		public override void Load()
		{
			statPanel.searchIcon.StartAnim();
			WS_GetBestellStatistik();
		}

		/// <summary>
		/// Sends the start date, end date and user name to the service. A successful call hands the
		/// response to service_GetWarenkorbStatistikenCompleted, which clears _isBusy; a transport
		/// failure clears it here.
		/// </summary>
		async void WS_GetBestellStatistik()
		{
			if (_isBusy) return;
			_isBusy = true;

			App.Current.StatusBar.StartLoading();
			// hier wird nach der Bestelstatistik gesucht
			AsyncWSResult<GetWarenkorbStatistikenResponse> data = await ServiceFactory.Instance.
										CallWebservice<GetWarenkorbStatistikenResponse>(service => service.
										GetWarenkorbStatistikenAsync(statPanel.StartDate, statPanel.EndDateTime, App.Current.User.Name));
			statPanel.searchIcon.StopAnim();

			if (data.IsSuccessful)
			{
				service_GetWarenkorbStatistikenCompleted(data.Data);
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler: " + data.Error.Message, Colors.Red, nameof(WS_GetBestellStatistik));
				App.Current.StatusBar.StopLoading();
				_isBusy = false;
			}
		}

		void service_GetWarenkorbStatistikenCompleted(GetWarenkorbStatistikenResponse response)
		{
			// Result code 0 hands the orders to the panel; any other code is shown as a number in
			// red.
			if (response.Body.GetWarenkorbStatistikenResult == 0)
			{
				App.Current.StatusBar.SetStatusText(response.Body.bestellungen.Count.ToString() + " Bestellungen geladen.", nameof(service_GetWarenkorbStatistikenCompleted));
				statPanel.SetData(response.Body.bestellungen, App.Current.User.Name);
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Laden der Bestellungen:  " + response.Body.GetWarenkorbStatistikenResult.ToString(), Colors.Red, nameof(service_GetWarenkorbStatistikenCompleted));
			}



			App.Current.StatusBar.StopLoading();

			_isBusy = false;
		}


		/// <summary>
		/// Clears the status text and the panel data so that figures from this visit are not shown
		/// the next time the page is opened.
		/// </summary>
		public override bool Unload()
		{
			App.Current.StatusBar.SetStatusText(string.Empty, nameof(Unload));
			statPanel.SetData(null, null);
			return true;
		}
		#endregion
	}
}
