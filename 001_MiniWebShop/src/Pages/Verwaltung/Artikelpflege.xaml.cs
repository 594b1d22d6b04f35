/*
 * Keeps a customer's price list in line with the shop service: the left grid shows the articles
 * already on the chosen customer's list, with editable customer prices, and the right grid shows
 * the logged-in supplier's articles from a separate search. Choosing a customer or typing in
 * either search box starts a search. Each reply goes through WSCompl_FindArticles, which builds a
 * fresh ObservableList, hooks every item's PropertyChanged, and so routes price edits into
 * dirtyArticles. The move buttons shift items between the two lists locally, then send one add or
 * remove request per article. The save button sends one update per dirty price-list entry. Every
 * change of lists or selection ends in CalculateButtonVisibility, which recomputes all button
 * states from the current grids.
 */
using MiniWebShop.ShopService;
using Galtania.Silverlight.Extensions.Controls;
using Galtania.Silverlight.Extensions.Structures;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Telerik.Windows.Controls;

namespace MiniWebShop.Pages.Verwaltung
{
    public partial class Artikelpflege : BaseMiniWebShopPanel
    {
        #region Properties
        /// <summary>
        /// Debounce delay in milliseconds: a search fires only once typing has paused this long.
        /// </summary>
        private const int UPDATE_INTERVAL = 1000;
        /// <summary>
        /// Minimum text length before typing starts the customer search timer; shorter numeric
        /// input is allowed only through the search button.
        /// </summary>
        private const int MIN_SEARCH_LENGTH_KUNDEN = 3;
        private const int MIN_SEARCH_LENGTH_SUPPLIER = 3;

        /// <summary>
        /// PriceListGuid values of customer-grid articles whose HauslistenVK changed since the last
        /// load or save; duplicates are never added, so each entry is saved once.
        /// </summary>
        private List<string> dirtyArticles = new List<string>();

        /// <summary>
        /// Customer-grid articles whose price was edited before their PriceListGuid was known; they
        /// are marked dirty once the add reply supplies the key.
        /// </summary>
        private List<ArticleDetails> pendingPriceArticles = new List<ArticleDetails>();

        /// <summary>
        /// Separate timers for the supplier search box and the customer search box, so typing in
        /// one never restarts or cancels the other's pending search.
        /// </summary>
        private DispatcherTimer myUpdateTimer = new DispatcherTimer();
        private DispatcherTimer myUpdateKundeTimer = new DispatcherTimer();

        private bool my_IsSearching;
        /// <summary>
        /// Marks a service call as running and drives the status bar's loading display: each set to
        /// true starts it, and each set to false stops it. WS_GetCustomerProfiles also reads it as
        /// a guard against a second load.
        /// </summary>
        public bool IsSearching
        {
            get { return my_IsSearching; }
            set
            {
                my_IsSearching = value;
                if (value)
                    App.Current.StatusBar.StartLoading();
                else
                    App.Current.StatusBar.StopLoading();
            }
        }

        private bool my_FindingArticles;
        public bool FindingArticles
        {
            get { return my_FindingArticles; }
            set
            {
                my_FindingArticles = value;
                if (value)
                {
                    App.Current.StatusBar.StartLoading();
                    searchIcon.StartAnim();
                }
                else
                {
                    App.Current.StatusBar.StopLoading();
                    searchIcon.StopAnim();
                }

            }
        }

        FindArticleRequest my_Params = new FindArticleRequest();
        #endregion // Properties

        #region Constructor
        /// <summary>
        /// The tick handlers are attached once here; the timers only run when a text handler starts
        /// them.
        /// </summary>
        public Artikelpflege()
        {
            InitializeComponent();

            myUpdateTimer.Tick += new EventHandler(Timer_Tick);
            myUpdateKundeTimer.Tick += new EventHandler(KundenTimer_Tick);
        }
        #endregion // Constructor

        // Methods
        #region WebService
        private async void WS_RemovePriceListArtice(ArticleDetails article, bool needsRefresh)
        {
            // Loading starts before the await; on success WSCompl_RemovePriceListArticle stops it
            // again.
            App.Current.StatusBar.StartLoading();
            var result = await ServiceFactory.Instance.CallWebservice(service => service.RemovePriceListArticleAsync(article));
            if (result.IsSuccessful)
            {
                // needsRefresh is passed through so the completion can reload the customer grid
                // from the server after a successful removal.
                WSCompl_RemovePriceListArticle(result.Data, needsRefresh);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Artikel konnte nicht entfernt werden: " + result.Error.Message, System.Windows.Media.Colors.Red, "WS_RemovePriceListArtice");
                App.Current.StatusBar.StopLoading();
            }

        }

        private async void WS_UpdatePriceListArtice(ArticleDetails detail)
        {
            App.Current.StatusBar.StartLoading();
            var result = await ServiceFactory.Instance.CallWebservice(service => service.UpdatePriceListArticleAsync(detail));
            if (result.IsSuccessful)
            {
                WSCompl_UpdatePriceListArticle(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Preis konnte nicht aktualisiert werden: " + result.Error.Message, System.Windows.Media.Colors.Red, "WS_UpdatePriceListArtice");
                App.Current.StatusBar.StopLoading();
            }
          
        }

        private async void WS_AddPriceListArticle(ArticleDetails article)
        {
            // Without a selected customer there is no username for the price list, so no request
            // is sent and no message is shown.
            if (lbKunden.SelectedItem is CustomerProfile)
            {
                App.Current.StatusBar.StartLoading();
                var result = await ServiceFactory.Instance.CallWebservice(service => service.AddPriceListArticleAsync(article, (lbKunden.SelectedItem as CustomerProfile).Username));
                if (result.IsSuccessful)
                {
                    // The completion copies the server's PriceListGuid onto the matching item in
                    // the customer grid.
                    WSCompl_AddPriceListArticle(result.Data);
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Artikel konnte nicht hinzugefügt werden: " + result.Error.Message, System.Windows.Media.Colors.Red, "WS_AddPriceListArticle");
                    App.Current.StatusBar.StopLoading();
                }
            }
        }

        /// <summary>
        /// Loads the selected customer's price-list articles into the customer grid.
        /// searchBoxKunde.Text is sent as is, so an empty box asks for all of that customer's
        /// articles.
        /// </summary>
        private async void WS_FindKundenArticles()
        {
            string customerUsername = string.Empty;

            if (lbKunden.SelectedItem is CustomerProfile)
            {
                customerUsername = (lbKunden.SelectedItem as CustomerProfile).Username;
                IsSearching = true;

                // GetCustomerPrices true and ExcludeCustomer false, the reverse of the supplier
                // search, with the result limited to the logged-in user's name as Supplier.
                var args = new FindArticleRequest
                {
                    ArticleNameSearchString = searchBoxKunde.Text,
                    Customer = customerUsername,
                    SupplierNameSearchString = "",
                    IsCool = true,
                    IsDroge = true,
                    IsEigenartikel = true,
                    IsInfoArtikel = true,
                    GetCustomerPrices = true,
                    ExcludeDeactivated = true,
                    ExcludeCustomer = false,
                    IsRezept = true,
                    Supplier = App.Current.User.Name
                };

                searchIconKunde.StartAnim();

                var result = await ServiceFactory.Instance.CallWebservice(service => service.FindArticlesAsync(args));
                if (result.IsSuccessful)
                {
                    WSCompl_FindArticles(result.Data, dgKundenArticles);
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_FindKundenArticles");
                    searchIconKunde.StopAnim();
                    IsSearching = false;
                }
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Bitte Kunden auswählen", System.Windows.Media.Colors.Red, "WS_FindKundenArticles");
            }
        }

        /// <summary>
        /// Loads the supplier's articles into the right grid. It also runs with no customer
        /// selected, in which case Customer is sent as an empty string.
        /// </summary>
        private async void WS_FindSupplierArticles()
        {            
            var customerUsername = lbKunden.SelectedItem is CustomerProfile ? (lbKunden.SelectedItem as CustomerProfile).Username : "";            
            
            IsSearching = true;

            // ExcludeCustomer true and GetCustomerPrices false, the reverse of the customer
            // search; the selected customer is still passed as Customer.
            var args = new FindArticleRequest
            {
                ArticleNameSearchString = searchBox.Text,
                Customer = customerUsername,
                SupplierNameSearchString = "",
                IsCool = true,
                IsDroge = true,
                IsEigenartikel = true,
                IsInfoArtikel = true,
                GetCustomerPrices = false,
                ExcludeCustomer = true,
                IsRezept = true,
                Supplier = App.Current.User.Name,
                GetExtensions = true
            };

            searchIcon.StartAnim();
            var result = await ServiceFactory.Instance.CallWebservice(service => service.FindArticlesAsync(args));
            if (result.IsSuccessful)
            {
                WSCompl_FindArticles(result.Data, dgArticles);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "WS_FindSupplierArticles");
                searchIcon.StopAnim();
                IsSearching = false;
            }
        }

        private async void WS_GetCustomerProfiles()
        {
            // Skips the call while another search has IsSearching set;
            // WSCompl_GetCustomersProfiles resets the flag when the reply is handled.
            if(!IsSearching)
            {
                IsSearching = true;
                var result = await ServiceFactory.Instance.CallWebservice(service => service.GetCustomerProfilesAsync());
                if (result.IsSuccessful)
                {
                    WSCompl_GetCustomersProfiles(result.Data);
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Fehler beim Herunterladen der Kunden: " + result.Error.Message, "WS_GetCustomerProfiles");
                    IsSearching = false;
                }
            }
        }
        #endregion // WebService

        #region WS_Completed
        private void WSCompl_RemovePriceListArticle(RemovePriceListArticleResponse response, bool needsrefresh)
        {
            // A result of 0 counts as success; -2 logs the user out; every other value only shows
            // the error text.
            if (response.Body.RemovePriceListArticleResult == 0)
            {
                
                if (needsrefresh)
                {
                    // Re-running the customer search replaces the customer grid with the
                    // server's state, which also resets dirtyArticles.
                    WS_FindKundenArticles();
                }

                App.Current.StatusBar.SetStatusText("Artikel entfernt", "WSCompl_RemovePriceListArticle");
            }
            else
            {
                if (response.Body.RemovePriceListArticleResult == -2)
                    Page.Current.LogoutUser();
                App.Current.StatusBar.SetStatusText("Artikel konnte nicht entfernt werden", System.Windows.Media.Colors.Red, "WSCompl_RemovePriceListArticle");
            }

            // Scrolls the supplier grid to its last item, where Remove_Click and RemoveAll_Click
            // append the articles they move back. With 4 items, LastIndex finds index 3. Before a
            // supplier search the grid has no list and nothing is scrolled.
            if (dgArticles.ItemsSource != null)
                dgArticles.BringIndexIntoView((dgArticles.ItemsSource as ObservableList<ArticleDetails>).LastIndex(item => item == ((dgArticles.ItemsSource as ObservableList<ArticleDetails>).Last())));
            App.Current.StatusBar.StopLoading();
            CalculateButtonVisibility();

        }
        /// <summary>
        /// Merges the add reply into the customer grid, so later price saves and removals for that
        /// article use the server's price-list key.
        /// </summary>
        private void WSCompl_AddPriceListArticle(AddPriceListArticleResponse response)
        {
            if (response.Body.AddPriceListArticleResult == 0)
            {
                // Matches on ArticleGuid rather than on the object and stops at the first hit.
                // Only PriceListGuid is copied; the local price stays as the user set it.
                foreach (var item in dgKundenArticles.ItemsSource as IEnumerable)
                {
                    if ((item as ArticleDetails).ArticleGuid.Equals(response.Body.newDetails.ArticleGuid))
                    {
                        (item as ArticleDetails).PriceListGuid = response.Body.newDetails.PriceListGuid;
                        if (pendingPriceArticles.Remove(item as ArticleDetails))
                            Price_Changed(item as ArticleDetails);
                        break;
                    }
                }

                App.Current.StatusBar.SetStatusText("Artikel hinzugefügt", "WSCompl_AddPriceListArticle");
            }
            else
            {
                if (response.Body.AddPriceListArticleResult == -2)
                    Page.Current.LogoutUser();
                App.Current.StatusBar.SetStatusText("Artikel konnte nicht hinzugefügt werden", System.Windows.Media.Colors.Red, "WSCompl_AddPriceListArticle");
            }
            dgKundenArticles.BringIndexIntoView((dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).LastIndex(item => item == ((dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).Last())));
            App.Current.StatusBar.StopLoading();
            CalculateButtonVisibility();
        }
        private void WSCompl_UpdatePriceListArticle(UpdatePriceListArticleResponse response)
        {
            if (response.Body.UpdatePriceListArticleResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Preis aktualisiert", "WSCompl_UpdatePriceListArticle");
            }
            else
            {
                if (response.Body.UpdatePriceListArticleResult == -2)
                    Page.Current.LogoutUser();
                App.Current.StatusBar.SetStatusText("Preis konnte nicht aktualisiert werden.", System.Windows.Media.Colors.Red, "WSCompl_UpdatePriceListArticle");
            }
            App.Current.StatusBar.StopLoading();
            CalculateButtonVisibility();
        }
        private void WSCompl_GetCustomersProfiles(GetCustomerProfilesResponse response)
        {
            if (response.Body.GetCustomerProfilesResult == 0)
            {
                // Only profiles whose SuperProfileId string equals Guid.Empty.ToString() reach the
                // combo box. The comparison is ordinal string equality, so the stored id must use
                // the same text format as Guid.ToString().
                lbKunden.ItemsSource = response.Body.customers.Where(profile => profile.SuperProfileId.Equals(Guid.Empty.ToString()));
            }
            else if (response.Body.GetCustomerProfilesResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Herunterladen der Kunden", System.Windows.Media.Colors.Red, "WSCompl_GetCustomersProfiles");
            }

            // Clearing the flag here lets WS_GetCustomerProfiles run again and stops the status
            // bar loading display.
            IsSearching = false;
            CalculateButtonVisibility();
        }
        /// <summary>
        /// Shared completion for both article searches; extendedGrid decides which grid is refilled
        /// and whether the customer-only state (dirtyArticles, the too-many-results overlay) is
        /// touched.
        /// </summary>
        private void WSCompl_FindArticles(FindArticlesResponse response, ExtendedGridView extendedGrid)
        {
            if (response.Body.FindArticlesResult == 0)
            {
                if (extendedGrid != null)
                {
                    // Unhooks the old list's items and handlers before the new list is built, so
                    // edits on objects from an earlier search no longer mark prices as dirty.
                    clearArticleGrid(extendedGrid);

                    // The collection handler is attached before AddRange, so any change events the
                    // fill raises reach articleList_CollectionChanged, which attaches the price
                    // handler to the new items.
                    ObservableList<ArticleDetails> synchronized = new ObservableList<ArticleDetails>();
                    synchronized.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(articleList_CollectionChanged);

                    synchronized.AddRange(response.Body.details);

                    synchronized.Foreach(a =>
                    {
                        a.ValidatePrice = true;
                    });
                    extendedGrid.ItemsSource = synchronized;

                    // dirtyArticles holds keys of the customer grid's items, so a fresh customer
                    // load drops unsaved edits; a supplier reload leaves them alone.
                    if (extendedGrid == dgKundenArticles)
                    {
                        discardPriceEdits();
                        NoDataKundenArticlesBorder.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    App.Current.StatusBar.SetStatusText(synchronized == null ? "0" : synchronized.Count.ToString(CultureInfo.CurrentCulture) + " Artikel geladen.", "WSCompl_FindArticles");

                }

            }
            else
            {
                // The overlay is hidden on every failure and shown again below only for the -25
                // case.
                if (extendedGrid == dgKundenArticles) NoDataKundenArticlesBorder.Visibility = Visibility.Collapsed;

                if (response.Body.FindArticlesResult == -2)
                    Page.Current.LogoutUser();
                else if (response.Body.FindArticlesResult == -25)
                {
                    // For -25 the reply's numArticles goes into the message. For the customer grid
                    // it is swapped for an empty list, not null, so the grid stays non-null for
                    // CalculateButtonVisibility and the move buttons.
                    App.Current.StatusBar.SetStatusText(string.Format(CultureInfo.CurrentCulture, "Zu viele Suchergebnisse ({0} Artikel), Suche einschränken!", response.Body.numArticles), Colors.Orange, "WSCompl_FindArticles");

                    if (extendedGrid == dgKundenArticles)
                    {
                        NoDataKundenArticlesBorder.Visibility = System.Windows.Visibility.Visible;
                        dgKundenArticles.ItemsSource = new ObservableList<ArticleDetails>();
                    }
                }
                else
                    App.Current.StatusBar.SetStatusText("Fehler bei Artikelsuche (ErrorCode" + response.Body.FindArticlesResult.ToString() + ")", System.Windows.Media.Colors.Red, "WSCompl_FindArticles");

            }
            // Both icons are stopped whichever grid was searched, because this completion is
            // shared.
            searchIconKunde.StopAnim();
            searchIcon.StopAnim();

            IsSearching = false;
            CalculateButtonVisibility();
        }
        #endregion // WS_Completed

        #region Functions
        /// <summary>
        /// Keeps handlers in step with list membership: items entering a list get the price handler
        /// and items leaving lose it. Moving an item via Add_Click therefore subscribes it in the
        /// customer list and unsubscribes it from the supplier list.
        /// </summary>
        private void articleList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (ArticleDetails item in e.NewItems)
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(article_PropertyChanged);
                }
            }
            if (e.OldItems != null)
            {
                foreach (ArticleDetails item in e.OldItems)
                {
                    item.PropertyChanged -= new PropertyChangedEventHandler(article_PropertyChanged);
                }
            }

            CalculateButtonVisibility();
        }

        /// <summary>
        /// Detaches items one by one because ObservableCollection.Clear raises a Reset whose
        /// OldItems is null, so articleList_CollectionChanged cannot unhook them. Clear also
        /// empties the list object itself, not just the grid's view of it.
        /// </summary>
        private void clearArticleGrid(ExtendedGridView grid)
        {
            ObservableList<ArticleDetails> list = grid.ItemsSource as ObservableList<ArticleDetails>;
            if (list != null)
            {
                foreach (ArticleDetails item in list)
                {
                    item.PropertyChanged -= new PropertyChangedEventHandler(article_PropertyChanged);
                }

                list.Clear();
                list.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(articleList_CollectionChanged);
            }
            grid.ItemsSource = null;
        }

        /// <summary>
        /// Drops the customer grid's unsaved price edits, as when that grid is reloaded or emptied.
        /// </summary>
        private void discardPriceEdits()
        {
            dirtyArticles.Clear();
            pendingPriceArticles.Clear();
            btnUpdate.IsEnabled = false;
        }

        /// <summary>
        /// Only HauslistenVK, the editable customer price column, counts as a change; other
        /// property changes are ignored.
        /// </summary>
        void article_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            ArticleDetails detail = sender as ArticleDetails;

            if(detail != null)
            {
                if (e.PropertyName.Equals("HauslistenVK"))
                {
                    Price_Changed(detail);
                }
            }
        }

        /// <summary>
        /// Each keystroke stops the timer and, at 3 or more characters, restarts it, so typing
        /// "aspi" with short pauses searches once, 1000 ms after the "i". Text shorter than 3
        /// cancels any pending search.
        /// </summary>
        private void Text_Changed(object sender, TextChangedEventArgs e)
        {
            myUpdateTimer.Stop();
            if (searchBox.Text.Length >= MIN_SEARCH_LENGTH_SUPPLIER)
            {
                myUpdateTimer.Interval = TimeSpan.FromMilliseconds(UPDATE_INTERVAL);
                myUpdateTimer.Start();
            }
        }

        private void Search_Click(object sender, RoutedEventArgs e)
        {
            int x;
            // Digits pass even below the length limit, so "12" searches as a PZN while "ab" is
            // rejected; the timer path checks only the length, so "12" never searches on its own.
            if (searchBox.Text.Length >= MIN_SEARCH_LENGTH_SUPPLIER || int.TryParse(searchBox.Text, out x))
            {
                // The pending debounce is cancelled so the same text is not searched twice.
                myUpdateTimer.Stop();
                App.Current.StatusBar.SetStatusText("", "Search_Click");
                WS_FindSupplierArticles();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Geben Sie bitte mindestens " + MIN_SEARCH_LENGTH_SUPPLIER.ToString() + " Buchstaben oder eine PZN für die Suche ein.", "Search_Click");
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops itself, and the length is checked again against the
            // current text.
            myUpdateTimer.Stop();
            if (searchBox.Text.Length >= MIN_SEARCH_LENGTH_SUPPLIER)
            {
                App.Current.StatusBar.SetStatusText("", "Timer_Tick");
                WS_FindSupplierArticles();
            }
        }

        private void KundeText_Changed(object sender, TextChangedEventArgs e)
        {
            myUpdateKundeTimer.Stop();
            if (searchBoxKunde.Text.Length >= MIN_SEARCH_LENGTH_KUNDEN)
            {
                myUpdateKundeTimer.Interval = TimeSpan.FromMilliseconds(UPDATE_INTERVAL);
                myUpdateKundeTimer.Start();
            }
        }

        /// <summary>
        /// Like Search_Click, but an empty box is also accepted, which loads the customer's whole
        /// list.
        /// </summary>
        private void SearchKunde_Click(object sender, RoutedEventArgs e)
        {
            myUpdateKundeTimer.Stop();
            if (lbKunden.SelectedItem is CustomerProfile)
            {
                int x;
                if (searchBoxKunde.Text.Length == 0 || searchBoxKunde.Text.Length >= MIN_SEARCH_LENGTH_KUNDEN || int.TryParse(searchBoxKunde.Text, out x))
                {
                    App.Current.StatusBar.SetStatusText("", "SearchKunde_Click");
                    WS_FindKundenArticles();
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Geben Sie bitte mindestens " + MIN_SEARCH_LENGTH_KUNDEN.ToString() + " Buchstaben oder eine PZN für die Suche ein.", "SearchKunde_Click");
                }
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Bitte Kunden auswählen", System.Windows.Media.Colors.Red, "SearchKunde_Click");
            }
        }

        private void KundenTimer_Tick(object sender, EventArgs e)
        {
            myUpdateKundeTimer.Stop();
            if (searchBoxKunde.Text.Length == 0 || searchBoxKunde.Text.Length >= MIN_SEARCH_LENGTH_KUNDEN)
            {
                if (lbKunden.SelectedItem is CustomerProfile)
                {
                    App.Current.StatusBar.SetStatusText("", "KundenTimer_Tick");
                    WS_FindKundenArticles();
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Bitte Kunden auswählen", System.Windows.Media.Colors.Red, "KundenTimer_Tick");
                }
            }
        }

        /// <summary>
        /// Every customer change empties the supplier grid and search box and reloads or clears the
        /// customer grid, so neither grid shows articles searched for another customer.
        /// </summary>
        private void lbKunden_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var isFiliale = false;
            CustomerProfile customer = lbKunden.SelectedItem as CustomerProfile;
            if (customer != null)
            {
                // Same text rule as SearchKunde_Click, minus the numeric exception: 1 or 2
                // characters block the automatic load and only show a hint.
                if (searchBoxKunde.Text.Length == 0 || searchBoxKunde.Text.Length >= MIN_SEARCH_LENGTH_KUNDEN)
                {
                    App.Current.StatusBar.SetStatusText("", "lbKunden_SelectionChanged");
                    WS_FindKundenArticles();
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Geben Sie bitte mindestens " + MIN_SEARCH_LENGTH_KUNDEN.ToString() + " Buchstaben für die Suche ein.", "lbKunden_SelectionChanged");
                    clearArticleGrid(dgKundenArticles);
                    discardPriceEdits();
                }

                // The warning is driven by the customer's right named PreferWawiPrices; with no
                // customer selected it stays hidden.
                isFiliale = customer.Rights.Any(right => right.Name.Equals("PreferWawiPrices"));
            }
            else {
                clearArticleGrid(dgKundenArticles);
             }

            // Setting the text fires Text_Changed, which stops any pending supplier search because
            // the empty text is below the length limit.
            searchBox.Text = "";
            clearArticleGrid(dgArticles);
            CalculateButtonVisibility();

            txtPreferWawiPricesWarning.Visibility = isFiliale ? Visibility.Visible : Visibility.Collapsed;

        }

        /// <summary>
        /// Hides both notices left from an earlier visit and starts the customer load; the grids
        /// stay empty until a customer is chosen.
        /// </summary>
        public override void Load()
        {
            NoDataKundenArticlesBorder.Visibility = Visibility.Collapsed;
            txtPreferWawiPricesWarning.Visibility = Visibility.Collapsed;
            WS_GetCustomerProfiles();
        }

        public override bool Unload()
        {
            // An enabled save button stands for unsaved price edits. Saving only sends the
            // requests; the method returns true either way, so the page always closes.
            if (btnUpdate.IsEnabled)
            {
                if (MessageBox.Show("Sie haben noch ungespeicherte Änderungen. Wollen Sie diese jetzt speichern?", "Spichern?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    btnUpdate_Click(null, null);
                }
            }
            return true;
        }

        public override string Title
        {
            get { return "Artikel und Preise zuordnen"; }
        }

        /// <summary>
        /// Recomputes every button from the current grids: each check reads ItemsSource or the
        /// selection afresh, so call order does not matter.
        /// </summary>
        private void CalculateButtonVisibility()
        {
            // Add-all needs a non-empty supplier list and a customer list to move items into. For
            // example, 5 supplier articles and no customer loaded give false.
            if (dgArticles.ItemsSource is ObservableList<ArticleDetails>)
                btnAddAll.IsEnabled = !((dgArticles.ItemsSource as ObservableList<ArticleDetails>).Count == 0) && dgKundenArticles.ItemsSource != null;

            if (dgArticles.ItemsSource == null)
                btnAddAll.IsEnabled = false;

            if (dgKundenArticles.ItemsSource is ObservableList<ArticleDetails>)
                btnRemoveAll.IsEnabled = !((dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).Count == 0);

            if (dgKundenArticles.ItemsSource == null)
                btnRemoveAll.IsEnabled = false;

            btnRemove.IsEnabled = !(dgKundenArticles.SelectedItem == null);

            // Adding a single article is blocked when the selected supplier article is already in
            // the customer list, as judged by the list's Contains.
            if (dgArticles.SelectedItem is ArticleDetails && dgKundenArticles.ItemsSource != null)
            {
                ObservableList<ArticleDetails> list = dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>;
                if (list.Contains(dgArticles.SelectedItem as ArticleDetails))
                {
                    btnAdd.IsEnabled = false;
                }
                else
                {
                    btnAdd.IsEnabled = true;
                }
            }
            else
            {
                btnAdd.IsEnabled = false;
            }

            searchButtonKunde.IsEnabled = lbKunden.SelectedItem is CustomerProfile;
        }
        #endregion // Functions
        #region Event Handling

        private void Articles_SelectionChanged(object sender, EventArgs e)
        {
            CalculateButtonVisibility();
        }

        private void KundenArticles_SelectionChanged(object sender, EventArgs e)
        {
            CalculateButtonVisibility();
        }

        /// <summary>
        /// Moves every supplier article to the customer list and sends an add request for each one.
        /// </summary>
        private void AddAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (var item in dgArticles.ItemsSource as IEnumerable)
            {
                ArticleDetails details = item as ArticleDetails;
                // A customer price of 0 is seeded from the selling price, so with VK 4.99 and
                // HauslistenVK 0 the article starts at 4.99.
                if (details.HauslistenVK == 0)
                {
                    details.HauslistenVK = details.VK;
                }
                // The Contains check keeps an article from appearing twice in the customer grid;
                // the add request below is sent either way.
                if (!(dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).Contains(details))
                {
                    (dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).Add(details);
                }
                WS_AddPriceListArticle(details);
            }

            (dgArticles.ItemsSource as ObservableList<ArticleDetails>).Clear();

            // The supplier list is emptied above, so add-all is disabled here until the next
            // supplier search.
            CalculateButtonVisibility();
        }

        /// <summary>
        /// Moves the selected supplier articles to the customer list. Removal from the supplier
        /// list waits until after the loop because removing items changes dgArticles.SelectedItems
        /// during the index walk.
        /// </summary>
        private void Add_Click(object sender, RoutedEventArgs e)
        {
            if (dgArticles.SelectedItems.Count > 0)
            {
                List<ArticleDetails> list = new List<ArticleDetails>();
                for (int i = 0; i < dgArticles.SelectedItems.Count; i++)
                {
                    if (dgArticles.SelectedItems[i] is ArticleDetails)
                    {
                        ArticleDetails details = dgArticles.SelectedItems[i] as ArticleDetails;
                        if (details.HauslistenVK == 0)
                        {
                            details.HauslistenVK = details.VK;
                        }
                        // Only articles not yet in the customer list are moved and later dropped
                        // from the supplier list; the add request is sent for every selected
                        // article.
                        if (!(dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).Contains(details))
                        {
                            list.Add(details);
                            (dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).Add(details);
                        }
                        WS_AddPriceListArticle(details);
                    }
                }
                foreach (var item in list)
                {
                    (dgArticles.ItemsSource as ObservableList<ArticleDetails>).Remove(item);
                }
            }

            CalculateButtonVisibility();
        }

        /// <summary>
        /// Removes the selected customer articles. Each request passes true, so every successful
        /// removal reloads the customer grid from the server.
        /// </summary>
        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            if (dgKundenArticles.SelectedItems.Count > 0)
            {
                List<ArticleDetails> list = new List<ArticleDetails>();
                for (int i = 0; i < dgKundenArticles.SelectedItems.Count; i++)
                {
                    if (dgKundenArticles.SelectedItems[i] is ArticleDetails)
                    {
                        ArticleDetails details = dgKundenArticles.SelectedItems[i] as ArticleDetails;
                        list.Add(details);

                        WS_RemovePriceListArtice(details, true);
                    }
                }

                // Items move back locally only while the supplier grid has a list; otherwise the
                // customer grid keeps them until the reload after removal replaces it.
                if (dgArticles.ItemsSource != null)
                {
                    foreach (var item in list)
                    {
                        (dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).Remove(item);
                        (dgArticles.ItemsSource as ObservableList<ArticleDetails>).Add(item);
                    }
                }
            }

            CalculateButtonVisibility();
        }

        /// <summary>
        /// Removes every customer article. The refresh flag is true only for the last request sent:
        /// with 3 items, index is 2 and only the call with count 2 passes true.
        /// </summary>
        private void RemoveAll_Click(object sender, RoutedEventArgs e)
        {
            if (dgKundenArticles.ItemsSource != null)
            {
                int count = 0;
                int index = (dgKundenArticles.ItemsSource as IList).Count - 1;
                foreach (var item in dgKundenArticles.ItemsSource as IEnumerable)
                {
                    ArticleDetails detail = item as ArticleDetails;
                    if(dgArticles.ItemsSource != null)
                    {
                        (dgArticles.ItemsSource as ObservableList<ArticleDetails>).Add(item as ArticleDetails);
                    }

                    bool needsrefresh = count == index;
                    WS_RemovePriceListArtice(detail, needsrefresh);

                    // The local list is emptied only after the loop, because clearing it while it
                    // is being enumerated would end the foreach with an exception.
                    count++;
                }
                (dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>).Clear();

                CalculateButtonVisibility();

            }
        }

        #endregion

        /// <summary>
        /// Records the entry by PriceListGuid, not by object, so btnUpdate_Click matches it against
        /// the current customer grid items. For a newly added article that key is filled in when
        /// the add reply arrives.
        /// </summary>
        private void Price_Changed(ArticleDetails article)
        {
            string priceListGuid = article.PriceListGuid;
            if (string.IsNullOrEmpty(priceListGuid))
            {
                ObservableList<ArticleDetails> kundenList = dgKundenArticles.ItemsSource as ObservableList<ArticleDetails>;
                if (kundenList != null && kundenList.Contains(article) && !pendingPriceArticles.Contains(article))
                    pendingPriceArticles.Add(article);
                return;
            }
            if (!dirtyArticles.Contains(priceListGuid))
            {
                dirtyArticles.Add(priceListGuid);
            }

            btnUpdate.IsEnabled = dirtyArticles.Count > 0;

        }

        /// <summary>
        /// Sends one update per customer-grid article whose key is dirty. The list is cleared and
        /// the button disabled right after sending; results arrive later in
        /// WSCompl_UpdatePriceListArticle.
        /// </summary>
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            foreach (var item in dgKundenArticles.ItemsSource as IEnumerable)
            {
                ArticleDetails detail = item as ArticleDetails;
                if (dirtyArticles.Contains(detail.PriceListGuid))
                {
                    WS_UpdatePriceListArtice(detail);
                }
            }

            dirtyArticles.Clear();
            btnUpdate.IsEnabled = false;

        }

        /// <summary>
        /// Selecting the whole text when the price cell's editor gets focus lets a typed price
        /// replace the old one instead of being appended to it.
        /// </summary>
        private void priceEditBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }
    }
}
