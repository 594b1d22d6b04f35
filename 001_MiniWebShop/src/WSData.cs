/*
 * Keeps the client's single shared copy of the basket, article search results, patient list,
 * shipping data and pickup locations, and announces each update through an event. Every load
 * follows the same path: a public Update or Load method awaits
 * ServiceFactory.Instance.CallWebservice, a WSCompl_ handler checks the response result code and
 * stores the data, and failures go to the status bar. Article searches are cached by search text.
 * Once the full list is cached under "*", later searches are answered locally by regex filtering.
 * The basket's patient is resolved by ID against the loaded Patienten, so it refers to an instance
 * from that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Collections.ObjectModel;
using MiniWebShop.ShopService;
using MiniWebShop.BusinessObjects;

namespace MiniWebShop
{
    public class WSData
    {        
        private static WSData instance;

        /// <summary>
        /// Creates the instance lazily on first access. Synchronized on a static getter locks on
        /// the type, so concurrent first accesses still create only one instance.
        /// </summary>
        public static WSData Instance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                if (instance == null)
                {
                    instance = new WSData();
                }
                return instance;
            }
        }

        /// <summary>
        /// Drops the data of the logged-out user; the next access creates a new instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal static void Reset()
        {
            instance = null;
        }

        /// <summary>
        /// The basket object is created once and never replaced. SetWarenkorb copies values into
        /// it, so views bound to Warenkorb keep the same reference across reloads.
        /// </summary>
        private readonly WarenkorbObject warenkorb = new WarenkorbObject();        
        /// <summary>
        /// Raised with true when a search must go to the web service and with false once results
        /// are in. The no-op default handler lets it be invoked without a null check.
        /// </summary>
        public event Action<bool> IsFiltering = a => { };

        /// <summary>
        /// Maps a search text to its results. The "*" entry holds the complete list returned by the
        /// service and is the source for local filtering of every other search text.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<ArticleDetails>> dictFilterResults = new Dictionary<string, IEnumerable<ArticleDetails>>();
        /// <summary>
        /// Collects every distinct article from any successful search, with duplicates detected by
        /// List.Contains.
        /// </summary>
        private readonly List<ArticleDetails> AllLoadedArticles = new List<ArticleDetails>();
        public event EventHandler PricesListChanged = (a, b) => { };

        public event EventHandler VersanddatenChanged = (a, b) => { };
        public event EventHandler AbholorteChanged = (a, b) => { };

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private WSData()
        {
            this.Patienten = new ObservableCollection<Patient>();
        }

        /// <summary>
        /// Stops WS_LoadBasket from starting a second basket request while one is running.
        /// WSCompl_GetWarenkorb or the exception handler clears it.
        /// </summary>
        private Boolean LoadingBasket { get; set; }
        
        #region Warenkorb 

        public WarenkorbObject Warenkorb
        {
            get { return this.warenkorb; }
        }

        public event EventHandler WarenkorbChanged;
        protected void OnWarenkorbChanged()
        {
            if(WarenkorbChanged!=null)
            {
                this.WarenkorbChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Copies the server basket into the existing Warenkorb object field by field instead of
        /// replacing it. It then rebuilds the positions and recalculates totals before notifying
        /// listeners.
        /// </summary>
        internal void SetWarenkorb(Warenkorb newKorb)
        {
            this.Warenkorb.CreationDate = newKorb.CreationDate;
            this.Warenkorb.GUID = newKorb.GUID;
            this.Warenkorb.OrderDate = newKorb.OrderDate;
            this.Warenkorb.Owner = newKorb.Owner;
            this.Warenkorb.Target = newKorb.Target;
            this.Warenkorb.Comment = newKorb.Comment;
            this.Warenkorb.SupplyDate = newKorb.SupplyDate;
            this.Warenkorb.LastUpdateDate = newKorb.LastUpdateDate;
            this.Warenkorb.LieferKorridor = newKorb.LieferKorridor;

            // Looks up the patient by ID in Patienten, so the basket points at the same instance
            // the patient list shows. If no patient with that ID is loaded, the basket's patient
            // becomes null.
            if (newKorb.AssociatedPatient != null)
            {
                this.Warenkorb.AssociatedPatient = this.Patienten.FirstOrDefault(item => item.ID == newKorb.AssociatedPatient.ID);
            }
            else
            {
                this.Warenkorb.AssociatedPatient = null;
            }
            
            // Clears and refills the positions instead of replacing the collection, so its
            // instance stays the same. CalculateSumValues runs only after all positions are in.
            this.Warenkorb.Positionen.Clear();
            foreach (OrderDetails pos in newKorb.Positionen)
            {
                this.Warenkorb.Positionen.Add(pos);
            }
            this.Warenkorb.CalculateSumValues();

            this.OnWarenkorbChanged();
        }
        
        /// <summary>
        /// Resets the basket to empty, with minimum dates and empty strings. It raises no
        /// WarenkorbChanged event itself.
        /// </summary>
        internal void ClearWarenkorb()
        {
            this.Warenkorb.Positionen.Clear();
            this.Warenkorb.CreationDate = DateTime.MinValue;
            this.Warenkorb.GUID = String.Empty;
            this.Warenkorb.OrderDate = DateTime.MinValue;
            this.Warenkorb.Comment = String.Empty;
            this.Warenkorb.Abholort = null;
            this.Warenkorb.SupplyDate = null;
            this.Warenkorb.AssociatedPatient = null;
            this.Warenkorb.LieferKorridor = null;
        }
        
        internal void ReloadWarenkorb()
        {
            this.WS_LoadBasket();
        }

        /// <summary>
        /// Applies the basket only when a body exists, the result code is 0 and a basket came back.
        /// The loading guard is released in every case, so the next reload can run.
        /// </summary>
        private void WSCompl_GetWarenkorb(GetWarenkorbResponse response)
        {
            if (response.Body != null)
            {
                if (response.Body.GetWarenkorbResult == 0)
                {
                    if (response.Body.korb != null)
                    {
                        this.SetWarenkorb(response.Body.korb);
                    }
                }
            }
            this.LoadingBasket = false;
        }
                        
        /// <summary>
        /// Callers cannot await this async void method. If a load is already running, the call only
        /// updates the status bar and sends no second request.
        /// </summary>
        public async void WS_LoadBasket()
        {
            App.Current.StatusBar.StartLoading();
            App.Current.StatusBar.SetStatusText("Warenkorb laden...", "WS_LoadBasket");

            if (!this.LoadingBasket)
            {
                try
                {
                    this.LoadingBasket = true;

                    AsyncWSResult<GetWarenkorbResponse> awscr = await ServiceFactory.Instance.CallWebservice(service => service.GetWarenkorbAsync());
                    if (awscr.IsSuccessful)
                    {
                        this.WSCompl_GetWarenkorb(awscr.Data);
                    }
                    else
                    {
                        App.Current.StatusBar.SetStatusText("Fehler beim Herunterladen des Warenkorbs: " + awscr.Error.Message, Colors.Red, "WS_LoadBasket");
                        this.LoadingBasket = false;
                    }
                }
                catch (Exception ex)
                {
                    // Shows an exception from the call in a message box and releases the guard, so
                    // a later reload is not blocked.
                    MessageBox.Show("LoadBasket: " + ex.Message);
                    this.LoadingBasket = false;
                }
            }

            App.Current.StatusBar.StopLoading();
            App.Current.StatusBar.SetStatusText("Warenkorb geladen.", "WS_LoadBasket");
        }

        #endregion

        #region Preisliste

        /// <summary>
        /// Holds the result set the views display. It is null after a search answered with -25.
        /// Otherwise it holds the last cached or downloaded results.
        /// </summary>
        public IEnumerable<ArticleDetails> PricesList {get; private set;}

        protected void OnPricesListChanged()
        {
            this.PricesListChanged(this, EventArgs.Empty);
        }


        internal void UpdatePricesList()
        {
            this.UpdatePricesList(String.Empty);
        }
        /// <summary>
        /// Turns an empty or null search text into "*", the key under which the full list is
        /// fetched and cached. Example: a first call with "" finds no "*" entry, raises
        /// IsFiltering(true) and asks the service for "*". Once that answer is cached, a call with
        /// "asp" is filtered locally and completes synchronously.
        /// </summary>
        internal void UpdatePricesList(String actualSearchText)
        {
            if(String.IsNullOrEmpty(actualSearchText))
            {
                actualSearchText = "*";
            }
            IEnumerable<ArticleDetails> localResults;
            if (this.FilterList(actualSearchText, out localResults))
            {
                this.PricesList = localResults;
                Int32 count = 0;
                if(localResults!=null)
                {
                    count = localResults.Count();
                }
                // Shows, for example, "Keine Artikel." when nothing matched and "12 Artikel." for
                // twelve results, in the current culture.
                App.Current.StatusBar.SetStatusText(String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} Artikel.", count<1?"Keine ":count.ToString(System.Globalization.CultureInfo.CurrentCulture)), "UpdatePricesList");
                this.OnPricesListChanged();
                this.IsFiltering(false);
            }
            else
            {
                // Finishes later on the web path: WSCompl_FindArticles sets PricesList, raises
                // PricesListChanged and resets IsFiltering.
                this.IsFiltering(true);
                this.WS_FindArticles(actualSearchText);
            }
        }
        
        /// <summary>
        /// Returns true when results are available without the service: all loaded articles for an
        /// empty text, an exact cache hit, or a filter over the cached "*" list. False means a web
        /// search is needed.
        /// </summary>
        private Boolean FilterList(String searchText, out IEnumerable<ArticleDetails> localResults)
        {
            localResults = null;
            Boolean result = false;
            if (searchText != null)
            {
                IEnumerable<ArticleDetails> allItems = this.AllLoadedArticles;
                if (String.IsNullOrEmpty(searchText) && this.AllLoadedArticles.Count > 0)
                {
                    localResults = allItems;
                    result = true;
                }
                else if (this.dictFilterResults.TryGetValue(searchText, out localResults))
                {
                    result = true;
                }
                else if (this.dictFilterResults.TryGetValue("*", out allItems) && allItems != null && allItems.Any())
                {
                    // Uses the search text as a case-insensitive regular expression, so characters
                    // such as "." act as pattern syntax; a text that is no valid pattern, such as
                    // "(", is matched literally. Articles without SearchText are matched on
                    // Bezeichnung. The filtered list is materialised and cached under the search
                    // text, so repeating that text is an exact cache hit.
                    Regex filterPattern;
                    try
                    {
                        filterPattern = new Regex(searchText, RegexOptions.IgnoreCase);
                    }
                    catch (ArgumentException)
                    {
                        filterPattern = new Regex(Regex.Escape(searchText), RegexOptions.IgnoreCase);
                    }
                    localResults = allItems.Where(item => filterPattern.IsMatch(item.SearchText ?? item.Bezeichnung)).ToList();
                    this.dictFilterResults.Add(searchText, localResults);
                    result = true;
                }
            }
            return result;
        }

        private async void WS_FindArticles(String actualSearchText)
        {
            // Searches for the logged-in user's name across all article kinds flagged here,
            // skipping deactivated articles. Customer prices, extensions, last order dates and
            // GetErsatzPzn data are included.
            FindArticleRequest request = new FindArticleRequest()
            {                
                ArticleNameSearchString = actualSearchText,
                Customer = App.Current.User.Name,
                ExcludeCustomer = false,
                ExcludeDeactivated = true,
                IsCool = true,
                IsDroge = true,
                IsRezept = true,
                IsInfoArtikel = true,
                IsEigenartikel = true,
                Supplier = String.Empty,
                SupplierNameSearchString = String.Empty,
                GetCustomerPrices = true,
                GetExtensions = true,
                GetLastOrderDate = true,
                CalculateSearchString = true,
                GetErsatzPzn = true
            };
            
            AsyncWSResult<FindArticlesResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.FindArticlesAsync(request));
            if (result.IsSuccessful)
            {
                this.WSCompl_FindArticles(result.Data, actualSearchText);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler bei der Artikelsuche", Colors.Red, "WS_FindArticles");
                this.IsFiltering(false);
            }
        }

        private void WSCompl_FindArticles(FindArticlesResponse response, String actualSearchText)
        {
            // On result 0, replaces PricesList and this text's cache entry with the downloaded
            // details.
            if (response.Body.FindArticlesResult == 0)
            {
                this.PricesList = response.Body.details;

                if(this.dictFilterResults.ContainsKey(actualSearchText))
                {
                    this.dictFilterResults[actualSearchText] = response.Body.details;
                }
                else
                {
                    this.dictFilterResults.Add(actualSearchText, response.Body.details);
                }


                // Gives each downloaded article a quantity of 1 and switches on order quantity
                // validation. It is added to AllLoadedArticles only if no equal article is there
                // yet; otherwise the list keeps the earlier instance.
                foreach (ArticleDetails artikel in response.Body.details)
                {
                    artikel.Menge = 1;
                    artikel.ValidateBestellmenge = true; 

                    if (!this.AllLoadedArticles.Contains(artikel))
                    {
                        this.AllLoadedArticles.Add(artikel);
                    }
                }
                App.Current.StatusBar.SetStatusText(response.Body.details.Count.ToString() + " Artikel auf Preisliste gefunden.", "WSCompl_FindArticles");
                this.OnPricesListChanged();
            }
            else if (response.Body.FindArticlesResult == -2)
            {
                // On result -2, logs the user out through Page.Current.LogoutUser and caches
                // nothing.
                Page.Current.LogoutUser();
            }
            else if (response.Body.FindArticlesResult == -25)
            {
                // On result -25, still caches the returned details under the search text, but
                // clears PricesList and shows an orange hint asking for a manual search. If this
                // happens for "*", later searches use that entry only if it holds items.
                if (this.dictFilterResults.ContainsKey(actualSearchText))
                {
                    this.dictFilterResults[actualSearchText] = response.Body.details;
                }
                else
                {
                    this.dictFilterResults.Add(actualSearchText, response.Body.details);
                }
                this.PricesList = null;
                App.Current.StatusBar.SetStatusText("Viele Artikel auf Preisliste. Manuelle Suche notwendig...", Colors.Orange, "WSCompl_FindArticles");
                this.OnPricesListChanged();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler bei der Artikelsuche.", Colors.Red, "WSCompl_FindArticles");
            }
            // Runs for every result code, errors included, so the filtering indicator is turned
            // off whenever a response reaches this handler.
            this.IsFiltering(false);
        }
        #endregion


        #region Patienten
        /// <summary>
        /// The setter is private. WSCompl_GetPatientenStammdaten replaces the whole collection, so
        /// views must rebind on PatientenChanged, while SortPatienten reorders the existing
        /// instance.
        /// </summary>
        internal ObservableCollection<Patient> Patienten { get; private set; }

        public event EventHandler PatientenChanged;

        private void OnPatientenChanged()
        {
            if (this.PatientenChanged != null)
            {
                this.PatientenChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sorts by NachnameVorname into an array first, because the collection cannot be
        /// enumerated while it is being cleared and refilled. Observers see a reset followed by one
        /// add per patient.
        /// </summary>
        public void SortPatienten()
        {
            if (this.Patienten != null)
            {
                Patient[] finalPatientenList = this.Patienten.OrderBy(p => p.NachnameVorname).ToArray();
                this.Patienten.Clear();
                foreach (Patient pat in finalPatientenList)
                {
                    this.Patienten.Add(pat);
                }
            }
        }

        public void UpdatePatienten()
        {
            // Does not await the returned task, so callers continue at once and see the outcome
            // only through PatientenChanged or the status bar.
            this.WS_GetPatientenStammdatenAsync();
        }

        private async System.Threading.Tasks.Task WS_GetPatientenStammdatenAsync()
        {
            AsyncWSResult<GetPatientenStammdatenResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.GetPatientenStammdatenAsync());
            if (result.IsSuccessful)
            {
                this.WSCompl_GetPatientenStammdaten(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_GetPatientenStammdatenAsync");
            }
        }

        private void WSCompl_GetPatientenStammdaten(GetPatientenStammdatenResponse response)
        {
            // Only result 0 changes anything. Any other code keeps the previous patient list and
            // raises no event.
            if (response.Body.GetPatientenStammdatenResult == 0)
            {
                this.Patienten = new ObservableCollection<Patient>(response.Body.patienten.OrderBy(item => item.NachnameVorname));

                // Re-resolves the basket's patient by ID against the new collection, so it stays
                // one of its instances. It becomes null if the new list lacks that ID.
                if(this.Warenkorb!=null 
                    && this.Warenkorb.AssociatedPatient!=null)
                {
                    this.Warenkorb.AssociatedPatient = this.Patienten.FirstOrDefault(item => item.ID == this.Warenkorb.AssociatedPatient.ID);
                }

                this.OnPatientenChanged();
            }
        }
        #endregion


        #region Versanddaten

        internal VersandDaten Versanddaten { get; private set; }

        public async void UpdateVersanddaten(String customerId)
        {
            AsyncWSResult<GetVersandDatenResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.GetVersandDatenAsync(customerId.ToString()));
            if (result.IsSuccessful)
            {
                this.WSCompl_GetVersandDaten(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "UpdateVersanddaten");
            }
        }

        private void WSCompl_GetVersandDaten(GetVersandDatenResponse response)
        {
            // Any non-zero result clears Versanddaten, and the change event is raised either way,
            // so listeners must handle null.
            if (response.Body.GetVersandDatenResult == 0)
            {
                this.Versanddaten = response.Body.versanddaten;
            }
            else
            {
                this.Versanddaten = null;
            }
            this.OnVersanddatenChanged();
        }

        private void OnVersanddatenChanged()
        {
            this.VersanddatenChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Abholorte

        internal ObservableCollection<Abholort> Abholorte { get; private set; }

        public async void UpdateAbholorte()
        {
            AsyncWSResult<GetAbholorteResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.GetAbholorteAsync());
            if (result.IsSuccessful)
            {
                this.WSCompl_GetAbholorte(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "UpdateAbholorte");
            }
        }

        private void WSCompl_GetAbholorte(GetAbholorteResponse response)
        {
            // Checks no result code here. The returned collection is stored as is, and
            // AbholorteChanged is raised after every successful call.
            this.Abholorte = response.Body.GetAbholorteResult;
            this.OnAbholorteChanged();
        }

        private void OnAbholorteChanged()
        {
            this.AbholorteChanged(this, EventArgs.Empty);
        }
        #endregion

        public delegate void PriceListChangedEventHandler(Boolean isPricesListMaxLengthExceeded);
    }
}
