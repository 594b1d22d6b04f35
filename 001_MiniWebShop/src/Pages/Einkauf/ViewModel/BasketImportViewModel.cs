/*
 * Imports article numbers with quantities into the basket through the shop web service, and gives
 * every row a state and a message. SetImportRows turns the dictionary into rows. StartImport then
 * sends those rows in chunks of 25, one awaited call at a time, and WSCompl_ImportBasketRows
 * matches each response to its chunk by position. When the loop over all chunks ends, IsFinished
 * is set, which hides the progress bar and lets the dialog enable its OK button.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using Galtania.Framework.Windows.MVVM;
using System.ServiceModel;
using System.Windows;

namespace MiniWebShop.Pages.Einkauf.ViewModel
{
	public class BasketImportViewModel : AbstractViewModelBase
	{
		private IList<ShopService.BasketImportRow> _ImportRows;
		public IList<ShopService.BasketImportRow> ImportRows
		{
			get { return _ImportRows; }
			private set
			{
				_ImportRows = value;
				OnPropertyChanged("ImportRows");
			}
		}
		private bool _IsFinished;
		public bool IsFinished
		{
			get { return _IsFinished; }
			set
			{
				if (this._IsFinished != value)
				{
					_IsFinished = value;
					OnPropertyChanged("IsFinished");
				}

				// This runs even when the value did not change, so setting true always hides the
				// progress bar.
				if (value)
				{
					ProgressBarVisibility = Visibility.Hidden;
				}
			}
		}

		private Visibility _ProgressBarVisibility = Visibility.Hidden;
		public Visibility ProgressBarVisibility
		{
			get { return _ProgressBarVisibility; }
			set
			{
				if (_ProgressBarVisibility != value)
				{
					_ProgressBarVisibility = value;
					OnPropertyChanged("ProgressBarVisibility");
				}
			}
		}

		public BasketImportViewModel() : this(null)
		{
		}

		public BasketImportViewModel(Dictionary<int, int> pznsAndMengeToImport)
		{
		}

		/// <summary>
		/// ImportRows must be set through SetImportRows first, because Chunk needs a non-null
		/// sequence. For example, 60 rows give chunks of 25, 25 and 10, which are sent as three
		/// calls one after another.
		/// </summary>
		public async void StartImport()
		{
			ProgressBarVisibility = Visibility.Visible;
			// importiere jeweils Chunkweise alle Artikel
			foreach (var chunk in Enumerable.Chunk(ImportRows, 25))
			{
				var callParameter = new ObservableCollection<ShopService.BasketImportRow>(chunk);
				foreach (var item in callParameter)
				{
					// Rows in the current chunk show the Import state while their call is pending.
					// If the call fails, they keep that state, the error goes to the status bar,
					// and the loop moves on to the next chunk.
					item.State = ShopService.BasketImportState.Import;
				}
				var result = await ServiceFactory.Instance.CallWebservice(r => r.ImportBasketRowsAsync(callParameter));
				if (result.IsSuccessful)
				{
					WSCompl_ImportBasketRows(result.Data, callParameter);
				}
				else { App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red); }
			}
			IsFinished = true;
		}

		private void WSCompl_ImportBasketRows(ShopService.ImportBasketRowsResponse response, ObservableCollection<ShopService.BasketImportRow> callParameter)
		{
			if (response.Body.ImportBasketRowsResult != null)
			{
				ObservableCollection<ShopService.ImportBasketRowResult> result = response.Body.ImportBasketRowsResult;
				// Results are paired with rows by index, so if the counts differ no row can be
				// matched and the whole chunk is marked as failed.
				if (result == null || callParameter.Count != result.Count)
				{
					foreach (var item in callParameter)
					{
						item.State = ShopService.BasketImportState.Fehler;
						item.Message = "Keine Rückmeldung, manuell prüfen!";
					}
				}
				else
				{
					for (int i = 0; i < callParameter.Count; i++)
					{
						ShopService.BasketImportRow item = callParameter[i];
						if (i < result.Count)
						{
							ShopService.ImportBasketRowResult rowResult = result[i];
							if (rowResult.Success)
							{
								item.State = ShopService.BasketImportState.Ok;
								// A server message takes priority over the generated text. With
								// neither a message nor an article, the row keeps its previous
								// message.
								if (!string.IsNullOrEmpty(rowResult.Message))
								{
									item.Message = rowResult.Message;
								}
								else if (rowResult.Article != null)
								{
									item.Message = string.Format(CultureInfo.CurrentCulture, "{0} mit Menge {1} hinzugefügt.", rowResult.Article.Bezeichnung, rowResult.Article.Menge);
								}
							}
							else
							{
								item.State = ShopService.BasketImportState.Fehler;
								if (!string.IsNullOrEmpty(rowResult.Message))
								{
									item.Message = rowResult.Message;
								}
								else if (rowResult.Article != null)
								{
									item.Message = string.Format(CultureInfo.CurrentCulture, "{0} konnte nicht hinzugefügt werden.", rowResult.Article.Bezeichnung);
								}
								else
								{
									item.Message = "Artikel konnte nicht hinzugefügt werden.";
								}
							}
						}
					}
				}
			}
			else
			{
				// A null result list gives no per-row answer, so every row in the chunk gets the
				// server error message.
				foreach (var item in callParameter)
				{
					item.State = ShopService.BasketImportState.Fehler;
					item.Message = "Server-Fehler beim Import.";
				}
			}
		}

		internal void SetImportRows(Dictionary<int, int> pznsAndMengeToImport)
		{
			if (pznsAndMengeToImport != null)
			{
				ImportRows = pznsAndMengeToImport.Select(item => new ShopService.BasketImportRow(item.Key, item.Value)).ToList();
			}
			else
			{
				ImportRows = null;
			}
		}
	}
}
