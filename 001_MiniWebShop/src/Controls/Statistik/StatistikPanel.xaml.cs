/*
 * Shows order statistics for a date range in two sections, Absatz and Umsatz. Each section can
 * show a chart or a table and can print the current view as an image. The panel loads nothing
 * itself: callers listen for DateRangeChanged, fetch the records for StartDate to EndDateTime and
 * pass them to SetData. SetData turns each record into a PlotInfo row that both tables and the
 * DataContext share. The toggle buttons only swap Visibility between a chart and its table, and
 * printing reads those same toggles to choose what to snapshot, so the toggles and the visible
 * view must stay in step.
 */
using MiniWebShop.ShopService;
using Galtania.Framework.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Telerik.Windows.Media.Imaging;

namespace MiniWebShop.Controls.Statistik;

public partial class StatistikPanel : UserControl
{
	/// <summary>
	/// One display row per statistics record. SetData copies every value in once, and since the
	/// class raises no change notifications, later edits to a row would not reach the views.
	/// </summary>
	public class PlotInfo
	{
		public string Datum
		{
			get;
			set;
		}

		public double AnzahlBestellungen
		{
			get;
			set;
		}

		public int AnzahlPackungen
		{
			get;
			set;
		}

		public int Wert
		{
			get;
			set;
		}

		/// <summary>
		/// Wert divided by 100 with integer division, so the remainder is dropped: a Wert of 12345
		/// gives 123.
		/// </summary>
		public int WertEuroInt
		{
			get;
			set;
		}

		/// <summary>
		/// Computed from Wert through the shared euro converter on every read and never stored.
		/// </summary>
		public string WertEuro => Galtania.Silverlight.Extensions.Converters.EuroCurrencyConverter.GetCurrencyString(Wert);
	}

	public static readonly DependencyProperty IsUmsatzVisibleProperty = DependencyProperty.Register("IsUmsatzVisible", typeof(bool), typeof(StatistikPanel), null);

	public static readonly DependencyProperty IsAbsatzVisibleProperty = DependencyProperty.Register("IsAbsatzVisible", typeof(bool), typeof(StatistikPanel), null);

	/// <summary>
	/// The default is evaluated once, when the type is first initialized. A process that runs
	/// across several days therefore keeps six months before that first day, not before the current
	/// day.
	/// </summary>
	public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register("StartDate", typeof(DateTime), typeof(StatistikPanel), new PropertyMetadata(DateTime.Today.AddMonths(-6), OnDateRangeChanged));

	public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register("EndDate", typeof(DateTime), typeof(StatistikPanel), new PropertyMetadata(DateTime.Today, OnDateRangeChanged));

	private readonly ObservableCollection<WarenkorbStatistik> statistikDaten = new ObservableCollection<WarenkorbStatistik>();

	public string Username
	{
		get;
		set;
	}

	public bool IsUmsatzVisible
	{
		get
		{
			return (bool)GetValue(IsUmsatzVisibleProperty);
		}
		set
		{
			SetValue(IsUmsatzVisibleProperty, value);
			// Only assignments through this CLR setter update the section's Visibility. A binding
			// or a direct SetValue on the dependency property changes the stored value alone.
			resultGridUmsatz.Visibility = (value ? Visibility.Visible : Visibility.Collapsed);
		}
	}

	public bool IsAbsatzVisible
	{
		get
		{
			return (bool)GetValue(IsAbsatzVisibleProperty);
		}
		set
		{
			SetValue(IsAbsatzVisibleProperty, value);
			resultGridAbsatz.Visibility = (value ? Visibility.Visible : Visibility.Collapsed);
		}
	}

	public DateTime StartDate
	{
		get
		{
			return (DateTime)GetValue(StartDateProperty);
		}
		set
		{
			SetValue(StartDateProperty, value);
		}
	}

	/// <summary>
	/// Inclusive upper bound for the chosen end day: one day is added and one millisecond taken
	/// off, so an EndDate at midnight becomes 23:59:59.999 of that same day. Any time part already
	/// on EndDate is carried along.
	/// </summary>
	public DateTime EndDateTime
	{
		get
		{
			DateTime dateTime = EndDate;
			dateTime = dateTime.AddDays(1.0);
			return dateTime.AddMilliseconds(-1.0);
		}
	}

	public DateTime EndDate
	{
		get
		{
			return (DateTime)GetValue(EndDateProperty);
		}
		set
		{
			SetValue(EndDateProperty, value);
		}
	}

	/// <summary>
	/// Shared by both date properties; it forwards every change to DateRangeChanged subscribers.
	/// </summary>
	private static void OnDateRangeChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
	{
		if (depO is StatistikPanel statistikPanel)
		{
			statistikPanel.DateRangeChanged?.Invoke(statistikPanel, EventArgs.Empty);
		}
	}

	public event EventHandler DateRangeChanged;

	public StatistikPanel()
	{
		InitializeComponent();
	}

	private void UserControl_Loaded(object sender, RoutedEventArgs e)
	{
		// Opens the Absatz section once the control has loaded.
		resultGridAbsatz.IsExpanded = true;
	}

	/// <summary>
	/// Rebuilds the table sources from the given records. With null data the cached statistics are
	/// emptied, but the tables and DataContext keep whatever they showed before.
	/// </summary>
	public void SetData(IEnumerable<WarenkorbStatistik> data, string username)
	{
		Username = username;
		statistikDaten.Clear();
		if (data != null)
		{
			List<PlotInfo> list = new List<PlotInfo>();
			base.DataContext = new ObservableCollection<PlotInfo>();
			foreach (WarenkorbStatistik datum in data)
			{
				PlotInfo plotInfo = new PlotInfo();
				plotInfo.AnzahlBestellungen = datum.AnzahlBestellungen;
				plotInfo.Datum = datum.BestellDatum.ToShortDateString();
				plotInfo.Wert = datum.Wert;
				plotInfo.AnzahlPackungen = datum.AnzahlPositionen;
				plotInfo.WertEuroInt = datum.Wert / 100;
				list.Add(plotInfo);
				statistikDaten.Add(datum);
			}
			// Both tables and the DataContext receive the same list instance, so every view shows
			// identical rows.
			chartGridViewAbsatz.ItemsSource = list;
			chartGridViewUmsatz.ItemsSource = list;
			base.DataContext = list;
		}
	}

	private void gridButtonAbsatz_Click(object sender, RoutedEventArgs e)
	{
		chartAbsatz.Visibility = Visibility.Collapsed;
		chartGridViewAbsatz.Visibility = Visibility.Visible;
	}

	private void chartButtonAbsatz_Click(object sender, RoutedEventArgs e)
	{
		chartAbsatz.Visibility = Visibility.Visible;
		chartGridViewAbsatz.Visibility = Visibility.Collapsed;
	}

	private void gridButtonUmsatz_Click(object sender, RoutedEventArgs e)
	{
		chartUmsatz.Visibility = Visibility.Collapsed;
		chartGridViewUmsatz.Visibility = Visibility.Visible;
	}

	private void chartButtonUmsatz_Click(object sender, RoutedEventArgs e)
	{
		chartUmsatz.Visibility = Visibility.Visible;
		chartGridViewUmsatz.Visibility = Visibility.Collapsed;
	}

	private void printChart_Click(object sender, RoutedEventArgs e)
	{
		UIElement uIElement = null;
		// Both print buttons share this handler and are told apart by their Name. The table view
		// is exported as its surrounding grid, the chart view as the chart element itself.
		if ((sender as Button).Name == "printChartAbsatz")
		{
			if (gridButtonAbsatz.IsChecked == true)
			{
				uIElement = GetImage(chartAbsatzGrid);
			}
			else if (chartButtonAbsatz.IsChecked == true)
			{
				uIElement = GetImage(chartAbsatz);
			}
			else
			{
				MessageBox.Show("Fehler!");
			}
		}
		else if ((sender as Button).Name == "printChartUmsatz")
		{
			if (gridButtonUmsatz.IsChecked == true)
			{
				uIElement = GetImage(chartUmsatzGrid);
			}
			else if (chartButtonUmsatz.IsChecked == true)
			{
				uIElement = GetImage(chartUmsatz);
			}
			else
			{
				MessageBox.Show("Fehler!");
				Logger.Instance.LogError("Beim ChartPanel Auswählen von dem drucken ein Fehler auftritt!");
			}
		}
		else
		{
			MessageBox.Show("Fehler!");
		}
		// A null element means no branch produced a snapshot, so the user gets a message instead
		// of a print dialog.
		if (uIElement != null)
		{
			PrintDialog printDialog = new PrintDialog();
			if (printDialog.ShowDialog() == true)
			{
				printDialog.PrintVisual(uIElement, "MyDocument");
			}
			return;
		}
		MessageBox.Show("Drucken ist nicht möglich!");
		Logger.Instance.LogError("Keine zum Drucken ausgewählten Seiten vorhanden!");
	}

	/// <summary>
	/// Renders the given grid into PNG bytes and wraps them in a new Image, so what gets printed is
	/// a detached bitmap copy, not the live control.
	/// </summary>
	private static UIElement GetImage(Grid grid)
	{
		using MemoryStream stream = new MemoryStream();
		grid.ExportToImage(stream, new PngBitmapEncoder());
		stream.Position = 0;
		BitmapImage bitmapImage = new BitmapImage();
		bitmapImage.BeginInit();
		// OnLoad makes EndInit read the whole stream at once, which is required because the stream
		// is disposed when this method returns.
		bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
		bitmapImage.StreamSource = stream;
		bitmapImage.EndInit();
		System.Windows.Controls.Image image = new System.Windows.Controls.Image
		{
			Source = bitmapImage
		};
		image.Margin = new Thickness(10.0);
		return image;
	}
}
