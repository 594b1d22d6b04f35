/*
 * Start page panel that, when Load is called, fetches general news and application change notes
 * from the shop web service and binds them to list controls. Each request reports transport errors
 * in the status bar. A result code of 0 binds the data, -2 logs the user out, and any other code
 * leaves the panel unchanged.
 */
using MiniWebShop.ShopService;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MiniWebShop.Pages
{
	/// <summary>
	/// Interaktionslogik für NewsPanel.xaml
	/// </summary>
	public partial class NewsPanel : BaseMiniWebShopPanel
	{
		public NewsPanel()
		{
			this.InitializeComponent();
		}

		public override void Load()
		{
			// Both requests are started without awaiting, so they run side by side and may finish
			// in either order.
			WS_GetNews();

			WS_GetApplicationNews();
		}

		public override string Title
		{
			get => "Startseite";
		}

		#region Web Service
		async void WS_GetNews()
		{
			AsyncWSResult<GetNewsResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.GetNewsAsync());

			if (result.IsSuccessful)
				WSCompl_GetNews(result.Data);
			else
				App.Current.StatusBar.SetStatusText($"Fehler:{result.Error.Message}", Colors.Red, nameof(WS_GetNews));
		}

		void WSCompl_GetNews(GetNewsResponse response)
		{
			if (response.Body.GetNewsResult == 0)
			{
				// An empty list gets one placeholder entry with an empty-Guid ID, so the list
				// shows a message instead of nothing.
				if(response.Body.news.Count <= 0)
				{
					var msg = new NewsMessage() { Body = "Im Moment liegen keine Informationen für Sie vor.", CreateDate = DateTime.Now, Title = "Keine Informationen" };
					msg.ID = Guid.Empty.ToString();

					response.Body.news.Add(msg);
				}
				
				lbNews.ItemsSource = response.Body.news;
			}
			else if (response.Body.GetNewsResult == -2) // not logged in
			{
				Page.Current.LogoutUser();
				return;
			}
		}
		async void WS_GetApplicationNews()
		{
			AsyncWSResult<GetApplicationNewsResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.GetApplicationNewsAsync());

			if (result.IsSuccessful)
				WSCompl_WS_GetApplicationNews(result.Data);
			else
				App.Current.StatusBar.SetStatusText($"Fehler:{result.Error.Message}", Colors.Red, nameof(WS_GetApplicationNews));
		}

		void WSCompl_WS_GetApplicationNews(GetApplicationNewsResponse response)
		{
			if (response.Body.GetApplicationNewsResult == 0)
			{
				// The changes panel becomes visible only on success. Its DataContext receives the
				// whole news object, while ItemsSource lists just its NewsBlocks.
				changesPanel.Visibility = System.Windows.Visibility.Visible;
				lbChanges.DataContext = response.Body.news;
				lbChanges.ItemsSource = response.Body.news.NewsBlocks;
			}
			else if (response.Body.GetApplicationNewsResult == -2) // not logged in
			{
				Page.Current.LogoutUser();
				return;
			}
		}

		#endregion
	}
}
