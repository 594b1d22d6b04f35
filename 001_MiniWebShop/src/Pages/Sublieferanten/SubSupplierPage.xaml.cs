/*
 * Drives the sub-supplier admin page: it loads all sub-supplier profiles from the shop web
 * service, shows the selected one's master data and assigned articles, and writes changes back
 * through a single update call. Each service call comes in a WS_ method that starts the status-bar
 * loading indicator and awaits the call, paired with a WSCompl_ method that reads the result code
 * (0 success, -2 forces logout, anything else shows an error) and stops the indicator. The private
 * flags IsSearching, IsSaving and IsEntryChanged hold the page state; the first two also lock
 * parts of the UI while a call is in flight. Article assignment edits the selected profile's
 * AssignedArticles collection in place and then sends it with the article flag set, so the UI list
 * and the saved data are the same objects.
 */
using MiniWebShop.ShopService;
using Galtania.SLFramework.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Telerik.Windows.Controls;

namespace MiniWebShop.Pages.Sublieferanten
{
    public partial class SubSupplierPage : BaseMiniWebShopPanel
    {
        /// <summary>
        /// Quiet time after the last key press in the article search box before the search is sent.
        /// </summary>
        private const int ARTICLE_SEARCH_KEYDOWN_TIMER_SECONDS = 1;

        /// <summary>
        /// Restarted on every key up in txtSearchArticles, so the search runs only once typing
        /// pauses for ARTICLE_SEARCH_KEYDOWN_TIMER_SECONDS.
        /// </summary>
        private DispatcherTimer tmrArticleSearch;
        private bool _isSearch;
        private bool _isSaving;
        /// <summary>
        /// Set by any key up in the master-data text boxes and cleared after a successful update, a
        /// successful delete or a supplier switch; lstSuppliers_SelectionChanged reads it to decide
        /// whether to offer saving.
        /// </summary>
        private bool _IsEntryChanged;

        /// <summary>
        /// Guards WS_FindArticles so only one search runs at a time, and disables the search box
        /// while a search is in flight so no new text is typed against stale results.
        /// </summary>
        private bool IsSearching
        {
            get
            {
                return this._isSearch;
            }
            set
            {
                this._isSearch = value;
                this.txtSearchArticles.IsEnabled = !value;
            }
        }

        /// <summary>
        /// True from the start of WS_UpdateSubSupplier until its completion or failure; the whole
        /// detail panel is disabled meanwhile so the profile being sent is not edited mid-call.
        /// </summary>
        private bool IsSaving
        {
            get
            {
                return this._isSaving;
            }
            set
            {
                this._isSaving = value;
                this.accordeon.IsEnabled = !value;
            }
        }

        private bool IsEntryChanged
        {
            get
            {
                return this._IsEntryChanged;
            }
            set
            {
                _IsEntryChanged = value;
            }
        }

        /// <summary>
        /// The timer is created but not started; txtSearchArticles_keyUp starts it.
        /// </summary>
        public SubSupplierPage()
        {
            InitializeComponent();
            tmrArticleSearch = new DispatcherTimer();
            tmrArticleSearch.Interval = new TimeSpan(0, 0, ARTICLE_SEARCH_KEYDOWN_TIMER_SECONDS);
            tmrArticleSearch.Tick += new EventHandler(tmrArticleSearch_Tick);
        }

        /// <summary>
        /// Stopping first makes the timer one-shot: each burst of typing yields exactly one search.
        /// Example: keys pressed at 0.0, 0.3 and 0.6 seconds restart the timer each time, so the
        /// search fires once at about 1.6 seconds with the full text.
        /// </summary>
        void tmrArticleSearch_Tick(object sender, EventArgs e)
        {
            tmrArticleSearch.Stop();
            WS_FindArticles(txtSearchArticles.Text);
        }

        #region Webservice-Calls (async)
        /// <summary>
        /// Fetches every sub-supplier; WSCompl_GetAllSubSuppliers fills lstSuppliers with the
        /// result.
        /// </summary>
        private async void WS_GetAllSubSuppliers()
        {
            App.Current.StatusBar.StartLoading();

            var result = await ServiceFactory.Instance.CallWebservice(service => service.GetAllSubSuppliersAsync());
            if (result.IsSuccessful)
            {
                WSCompl_GetAllSubSuppliers(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Lieferantenliste: " + result.Error.Message, Colors.Red, "WS_GetAllSubSuppliers");
                App.Current.StatusBar.StopLoading();
            }            
        }

        /// <summary>
        /// Creates a sub-supplier from the login name and display name typed in
        /// NewSubSupplierDialog; on success the completion handler reloads the whole list.
        /// </summary>
        private async void WS_CreateSubSupplier(string newUserName, string newSupplierName)
        {
            App.Current.StatusBar.StartLoading();

            var result = await ServiceFactory.Instance.CallWebservice(service => service.CreateSubSupplierAsync(newUserName,newSupplierName));
            if (result.IsSuccessful)
            {
                WSCompl_CreateSubSupplier(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Erstellen des neuen Sublieferanten: " + result.Error.Message, Colors.Red, "WS_CreateSubSupplier");
                App.Current.StatusBar.StopLoading();
            }
           
        }

        /// <summary>
        /// Deletes the given profile; a successful result reloads the list through Load.
        /// </summary>
        private async void WS_DeleteSubSupplier(SubSupplierUserProfile selected)
        {
            App.Current.StatusBar.StartLoading();

            var result = await ServiceFactory.Instance.CallWebservice(service => service.DeleteSubSupplierAsync(selected));
            if (result.IsSuccessful)
            {
                WSCompl_DeleteSubSupplier(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Löschen des Sublieferanten.", Colors.Red, "WS_DeleteSubSupplier");
                App.Current.StatusBar.StopLoading();
            }                        
        }

        /// <summary>
        /// updProfil sends master-data changes and updArt sends the assigned-article list. The save
        /// button passes (true, false), article moves pass (false, true) and the save prompt on
        /// supplier switch passes (true, true).
        /// </summary>
        private async void WS_UpdateSubSupplier(SubSupplierUserProfile selected, bool updProfil, bool updArt)
        {
            // Locks the detail panel before the call; both the completion handler and the failure
            // branch below unlock it.
            this.IsSaving = true;
            App.Current.StatusBar.StartLoading();

            var result = await ServiceFactory.Instance.CallWebservice(service => service.UpdateSubSupplierAsync(selected, updProfil, updArt));
            if (result.IsSuccessful)
            {
                WSCompl_UpdateSubSupplier(result.Data, updProfil);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler bei der Artikelsuche. ErrorCode: " + result.Error.HResult.ToString(), System.Windows.Media.Colors.Red, "WS_UpdateSubSupplier");
                App.Current.StatusBar.StopLoading();
                this.IsSaving = false;
            }                        
        }

        /// <summary>
        /// Ignored while another search is running or when the text is empty, so a timer tick that
        /// comes in mid-search is dropped, not queued.
        /// </summary>
        private async void WS_FindArticles(string searchName)
        {
            if (!IsSearching && !string.IsNullOrEmpty(searchName))
            {
                this.IsSearching = true;
                App.Current.StatusBar.StartLoading();
                // Clears the old results at once so the user never adds articles from a previous
                // search while the new one loads.
                this.lstFoundArticles.ItemsSource = null;

                // Searches by article name with extensions but no customer prices; the remaining
                // flags are all set to true in one fixed request shape.
                var request = new FindArticleRequest
                {
                    ArticleNameSearchString = searchName,
                    GetCustomerPrices = false,
                    GetExtensions = true,
                    ExcludeCustomer = false,
                    IsCool = true,
                    IsDroge = true,
                    IsEigenartikel = true,
                    IsInfoArtikel = true,
                    IsRezept = true
                };

                var result = await ServiceFactory.Instance.CallWebservice(service => service.FindArticlesAsync(request));
                if (result.IsSuccessful)
                {
                    WSCompl_FindArticles(result.Data);
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Fehler bei der Artikelsuche: " + result.Error.Message, Colors.Red, "WS_FindArticles");
                    App.Current.StatusBar.StopLoading();
                    this.IsSearching = false;
                }                
            }
        }
        #endregion

        #region Webservice-Completes        

        /// <summary>
        /// Result 0 means saved and, when master data was sent, clears the unsaved-edits flag; -2
        /// logs the user out; any other value keeps IsEntryChanged as it was so a later switch still
        /// prompts.
        /// </summary>
        private void WSCompl_UpdateSubSupplier(UpdateSubSupplierResponse response, bool needrefresh)
        {
            if (response.Body.UpdateSubSupplierResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Änderungen am Sublieferanten gespeichert", "WSCompl_UpdateSubSupplier");
                if (needrefresh)
                    IsEntryChanged = false;
            }
            else if (response.Body.UpdateSubSupplierResult == -2)
            {
                MiniWebShop.Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Ändern des Lieferanten.", Colors.Red, "WSCompl_UpdateSubSupplier");
            }

            App.Current.StatusBar.StopLoading();
            this.IsSaving = false;
        }

        /// <summary>
        /// On success the profile collection from the service becomes the list source directly, so
        /// IsArticleAlreadyAssigned later scans these same objects.
        /// </summary>
        private void WSCompl_GetAllSubSuppliers(GetAllSubSuppliersResponse response)
        {
            if (response.Body.GetAllSubSuppliersResult == 0)
            {
                this.lstSuppliers.ItemsSource = response.Body.supSupplierProfiles;
                // A null list is reported as "0" so the status text never dereferences null;
                // otherwise the count is formatted for the current culture.
                App.Current.StatusBar.SetStatusText((response.Body.supSupplierProfiles == null ? "0" : response.Body.supSupplierProfiles.Count.ToString(System.Globalization.CultureInfo.CurrentCulture)) + " Sublieferanten geladen", "WSCompl_GetAllSubSuppliers");
                this.txtSearchAssigned.Text=string.Empty;

            }
            else if (response.Body.GetAllSubSuppliersResult == -2)
            {
                MiniWebShop.Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Lieferantenliste.", Colors.Red, "WSCompl_GetAllSubSuppliers");
            }

            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// Clearing IsEntryChanged before Load matters: Load empties the list, and the resulting
        /// selection change must not prompt to save the deleted supplier.
        /// </summary>
        private void WSCompl_DeleteSubSupplier(DeleteSubSupplierResponse response)
        {
            if (response.Body.DeleteSubSupplierResult == 0)
            {
                IsEntryChanged = false;
                this.Load();
            }
            else if (response.Body.DeleteSubSupplierResult == -2)
            {
                MiniWebShop.Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim löschen des Sublieferantene.", Colors.Red, "WSCompl_DeleteSubSupplier");
            }

            App.Current.StatusBar.StopLoading();
        }

        private void WSCompl_CreateSubSupplier(CreateSubSupplierResponse response)
        {
            if (response.Body.CreateSubSupplierResult == 0)
            {
                this.Load();
            }
            else if (response.Body.CreateSubSupplierResult == -2)
            {
                MiniWebShop.Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Erstellen des neuen Sublieferanten.", Colors.Red, "WSCompl_CreateSubSupplier");
            }

            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// Hides from the results every article whose PZN is already in the selected supplier's
        /// assigned list. Example: results with PZN 1, 2, 3 and assigned PZN 2 give a found list of
        /// 1 and 3. Articles assigned to other suppliers stay in the list and are caught by the
        /// conflict check when added.
        /// </summary>
        private void WSCompl_FindArticles(FindArticlesResponse response)
        {
            if (response.Body.FindArticlesResult == 0)
            {
                ObservableCollection<SubSupplierArticle> assigned = this.lstAssignedArticles.ItemsSource as ObservableCollection<SubSupplierArticle>;
                // A fresh ObservableCollection so that Add_Click, AddAll_Click and the remove
                // handlers can change the found list through IList and have the ListBox follow.
                ObservableCollection<ArticleDetails> notassigned = new ObservableCollection<ArticleDetails>();

                foreach (ArticleDetails detail in response.Body.details.Where(art => !assigned.Any(ass => ass.PZN == art.Pzn)))
                {
                    notassigned.Add(detail);
                }

                this.lstFoundArticles.ItemsSource = notassigned;
                App.Current.StatusBar.SetStatusText(notassigned.Count + " Artikel gefunden", "WSCompl_FindArticles");
                // Recomputed here because the found list now exists, which may enable the add-all
                // button.
                SetAddRemoveButtons();
            }
            else if (response.Body.FindArticlesResult == -2)
            {
                MiniWebShop.Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler bei der Artikelsuche.", Colors.Red, "WSCompl_FindArticles");
            }

            App.Current.StatusBar.StopLoading();
            // Always cleared at the end, on success and on error result alike, so the search box
            // is enabled again.
            this.IsSearching = false;
        }
        #endregion

        /// <summary>
        /// Resets the page to its no-selection state before reloading; create and delete success
        /// handlers call it too.
        /// </summary>
        public override void Load()
        {
            this.accordeon.Visibility = System.Windows.Visibility.Collapsed;
            this.noSelectionInfo.Visibility = System.Windows.Visibility.Visible;
            this.lstSuppliers.ItemsSource = null;
            this.WS_GetAllSubSuppliers();
        }

        /// <summary>
        /// Clearing the selection raises lstSuppliers_SelectionChanged, which offers to save
        /// pending edits and hides the detail panel.
        /// </summary>
        public override bool Unload()
        {
            this.lstSuppliers.SelectedItem = null;
            return true;
        }

        public override string Title
        {
            get
            {
                return "Sublieferanten";
            }
        }

        #region Searchgrids
        /// <summary>
        /// Moves every found article to the selected supplier. Each is first checked against all
        /// suppliers; conflicting ones are collected, new ones go into the assigned list. If at
        /// least one article moved, the found list is trimmed and one update is sent, and the
        /// conflict message is then not shown; only when nothing moved are the conflicts listed.
        /// </summary>
        private void AddAll_Click(object sender, RoutedEventArgs e)
        {
            System.Collections.Generic.IEnumerable<ArticleDetails> selectedOriginal = this.lstFoundArticles.ItemsSource as System.Collections.Generic.IEnumerable<ArticleDetails>;        //Wir müssen die Selected-Collection enumerieren, und dann in einer anderen Collection die Einträge entfernen, da enumerieren und dabei ändern nicht geht.
            IList<SubSupplierArticle> assigned = this.lstAssignedArticles.ItemsSource as IList<SubSupplierArticle>;
            // Assumes a supplier is selected; the article panel is only visible while one is.
            string supplierKey = (this.lstSuppliers.SelectedItem as SubSupplierUserProfile).Key;
            if (selectedOriginal != null && assigned != null)
            {
                bool needUpdate = false;
                Dictionary<SubSupplierArticle, SubSupplierUserProfile> conflicts = new Dictionary<SubSupplierArticle, SubSupplierUserProfile>();
                List<ArticleDetails> toRemove = new List<ArticleDetails>();
                foreach (ArticleDetails a in selectedOriginal)
                {
                    // The found list holds ArticleDetails while the assigned list holds
                    // SubSupplierArticle, so each entry is mapped field by field and tagged with
                    // the selected supplier's Key.
                    SubSupplierArticle newassign = new SubSupplierArticle() { ArticleId = a.ArticleGuid, Bezeichnung = a.Bezeichnung, PZN = a.Pzn, SubSupplierId = supplierKey };
                    SubSupplierUserProfile conflictWith;

                    // Checked before the Contains test, so an article found in any supplier's list
                    // lands in conflicts and is not added.
                    if (IsArticleAlreadyAssigned(newassign, out conflictWith)) //Konflikt! 
                    {
                        conflicts.Add(newassign, conflictWith);
                    }
                    else if (!assigned.Contains(newassign))
                    {
                        needUpdate = true;
                        assigned.Add(newassign);
                        toRemove.Add(a);
                    }
                }

                if (needUpdate)    //Movement bestätigt, jetzt in einer anderen Liste die Einträge entfernen, und dann zuweisen.
                {
                    // Removal happens only after the loop, because the loop enumerates this same
                    // found list.
                    foreach (ArticleDetails remove in toRemove)
                    {
                        (this.lstFoundArticles.ItemsSource as System.Collections.Generic.IList<ArticleDetails>).Remove(remove);
                    }
                    // Sends only the article list (updProfil false), so pending master-data edits
                    // are not saved by this.
                    WS_UpdateSubSupplier(this.lstSuppliers.SelectedItem as SubSupplierUserProfile, false, true);
                }
                else if (conflicts.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    // Singular or plural heading depending on how many articles clash.
                    if (conflicts.Count > 1)
                        sb.AppendLine("Die folgenden Artikel sind schon einem anderen Sublieferanten zugewiesen:");
                    else
                        sb.AppendLine("Der Artikel ist schon einem anderen Sublieferanten zugewiesen:");

                    foreach (SubSupplierArticle ssa in conflicts.Keys)
                    {
                        sb.AppendLine(" - " + ssa.Bezeichnung + " (" + ssa.PZN.ToString() + "): Lieferant " + conflicts[ssa].Nachname);
                    }

                    Page.Current.ShowMessageBox("Artikel bereits anderem Sublieferant zugewiesen", sb.ToString());
                }
            }
        }

        /// <summary>
        /// Same flow as AddAll_Click but only for the articles selected in the found list;
        /// selecting nothing adds nothing and shows no message.
        /// </summary>
        private void Add_Click(object sender, RoutedEventArgs e)
        {
            IList<SubSupplierArticle> assigned = this.lstAssignedArticles.ItemsSource as IList<SubSupplierArticle>;
            string supplierKey = (this.lstSuppliers.SelectedItem as SubSupplierUserProfile).Key;
            if (this.lstFoundArticles.SelectedItems != null && assigned != null)
            {
                bool needUpdate = false;
                Dictionary<SubSupplierArticle, SubSupplierUserProfile> conflicts = new Dictionary<SubSupplierArticle, SubSupplierUserProfile>();
                List<ArticleDetails> toRemove = new List<ArticleDetails>();
                // toRemove defers removal from the found list, since removing items there would
                // change SelectedItems while it is enumerated.
                foreach (ArticleDetails a in this.lstFoundArticles.SelectedItems)
                {
                    SubSupplierArticle newassign = new SubSupplierArticle() { ArticleId = a.ArticleGuid, Bezeichnung = a.Bezeichnung, PZN = a.Pzn, SubSupplierId = supplierKey };
                    SubSupplierUserProfile conflictWith;

                    if (IsArticleAlreadyAssigned(newassign, out conflictWith)) //Konflikt! 
                    {
                        conflicts.Add(newassign, conflictWith);
                    }
                    else if (!assigned.Contains(newassign))
                    {
                        needUpdate = true;
                        assigned.Add(newassign);
                        toRemove.Add(a);
                    }
                }

                if (needUpdate)    //Movement bestätigt, jetzt in einer anderen Liste die Einträge entfernen, und dann zuweisen.
                {
                    foreach (ArticleDetails remove in toRemove)
                    {
                        (this.lstFoundArticles.ItemsSource as System.Collections.Generic.IList<ArticleDetails>).Remove(remove);
                    }
                    WS_UpdateSubSupplier(this.lstSuppliers.SelectedItem as SubSupplierUserProfile, false, true);
                }
                else if (conflicts.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    if (conflicts.Count > 1)
                        sb.AppendLine("Die folgenden Artikel sind schon einem anderen Sublieferanten zugewiesen:");
                    else
                        sb.AppendLine("Der Artikel ist schon einem anderen Sublieferanten zugewiesen:");

                    foreach (SubSupplierArticle ssa in conflicts.Keys)
                    {
                        sb.AppendLine(" - " + ssa.Bezeichnung + " (" + ssa.PZN.ToString() + "): Lieferant " + conflicts[ssa].Nachname);
                    }

                    Page.Current.ShowMessageBox("Artikel bereits anderem Sublieferant zugewiesen", sb.ToString());
                }
            }
        }

        /// <summary>
        /// Scans every loaded profile's AssignedArticles and returns the first profile containing
        /// the article, using SubSupplierArticle's own equality for Contains. Returns false with
        /// conflict null when the supplier list is not loaded.
        /// </summary>
        private bool IsArticleAlreadyAssigned(SubSupplierArticle assigned, out SubSupplierUserProfile conflict)
        {
            ObservableCollection<SubSupplierUserProfile> profiles = this.lstSuppliers.ItemsSource as ObservableCollection<SubSupplierUserProfile>;
            bool isExisting = false;
            conflict = null;

            if (profiles != null)
            {
                foreach (SubSupplierUserProfile profile in profiles)
                {
                    if (profile.AssignedArticles.Contains(assigned))
                    {
                        isExisting = true;
                        conflict = profile;
                        break;
                    }
                }
            }

            return isExisting;
        }

        /// <summary>
        /// Unassigns the selected articles, puts them back into the search results if a search is
        /// showing, and saves the article list.
        /// </summary>
        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            IList<SubSupplierArticle> assigned = this.lstAssignedArticles.ItemsSource as IList<SubSupplierArticle>;

            if (assigned != null && this.lstAssignedArticles.SelectedItems != null)
            {

                // Copies the selection first: removing items from the assigned collection also
                // removes them from SelectedItems, which would break the loop.
                List<SubSupplierArticle> deselected = new List<SubSupplierArticle>(this.lstAssignedArticles.SelectedItems == null ? new SubSupplierArticle[] { } : (this.lstAssignedArticles.SelectedItems).Cast<SubSupplierArticle>());

                foreach (SubSupplierArticle remove in deselected)
                {
                    assigned.Remove(remove);
                    IList<ArticleDetails> foundarticles = this.lstFoundArticles.ItemsSource as IList<ArticleDetails>;
                    if (foundarticles != null)
                    {
                        // A new ArticleDetails is built from the assigned entry, so the duplicate
                        // check depends on ArticleDetails equality rather than on the same
                        // instance.
                        ArticleDetails artitmp = new ArticleDetails() { Pzn = remove.PZN, ArticleGuid = remove.ArticleId, Bezeichnung = remove.Bezeichnung };
                        if (!foundarticles.Contains(artitmp)) foundarticles.Add(artitmp);
                    }
                }
                WS_UpdateSubSupplier(this.lstSuppliers.SelectedItem as SubSupplierUserProfile, false, true);
            }
        }

        /// <summary>
        /// Gives every assigned article back to the search results and then empties the list; the
        /// order matters, since clearing first would leave nothing to copy back.
        /// </summary>
        private void RemoveAll_Click(object sender, RoutedEventArgs e)
        {
            IList<SubSupplierArticle> assigned = this.lstAssignedArticles.ItemsSource as IList<SubSupplierArticle>;
            if (assigned != null)
            {
                foreach (SubSupplierArticle remove in assigned)
                {
                    // With no search shown (found list null) the articles are only unassigned, not
                    // listed anywhere.
                    IList<ArticleDetails> foundarticles = this.lstFoundArticles.ItemsSource as IList<ArticleDetails>;
                    if (foundarticles != null)
                    {
                        ArticleDetails artitmp = new ArticleDetails() { Pzn = remove.PZN, ArticleGuid = remove.ArticleId, Bezeichnung = remove.Bezeichnung };
                        if (!foundarticles.Contains(artitmp)) foundarticles.Add(artitmp);
                    }
                }
                // Clears the same collection the profile holds, so the update below sends an empty
                // article list.
                assigned.Clear();

                WS_UpdateSubSupplier(this.lstSuppliers.SelectedItem as SubSupplierUserProfile, false, true);
            }
        }

        /// <summary>
        /// Filters the assigned list on the client by setting each article's IsVisible, which the
        /// ListBoxItem style turns into Collapsed. A match is a case-insensitive hit in Bezeichnung
        /// or a substring of the PZN. Empty text matches everything, since IndexOf with an empty
        /// string returns 0.
        /// </summary>
        private void txtSearchAssigned_KeyUp(object sender, KeyEventArgs e)
        {
            var lstAssigned = this.lstAssignedArticles.ItemsSource as ObservableCollection<SubSupplierArticle>;
            var searchtext = txtSearchAssigned.Text;

            if (lstAssigned != null)
            {
                foreach (var item in lstAssigned)
                {
                    bool isvisible = (item.Bezeichnung.IndexOf(searchtext, StringComparison.OrdinalIgnoreCase) >= 0) ||
                      (item.PZN.ToString(System.Globalization.CultureInfo.CurrentCulture).IndexOf(searchtext, StringComparison.Ordinal) >= 0);
                    item.IsVisible = isvisible;
                }
            }

            // Setting ItemsSource to null and back rebuilds the item containers, so the IsVisible
            // DataTrigger is evaluated again for every item.
            this.lstAssignedArticles.ItemsSource = null;
            lstAssignedArticles.UpdateLayout();

            this.lstAssignedArticles.ItemsSource = lstAssigned;
            lstAssignedArticles.UpdateLayout();
        }

        /// <summary>
        /// Debounces the search: each key restarts the one-second timer instead of querying at
        /// once.
        /// </summary>
        private void txtSearchArticles_keyUp(object sender, KeyEventArgs e)
        {
            this.tmrArticleSearch.Stop();
            this.tmrArticleSearch.Start();
        }
        #endregion

        /// <summary>
        /// Saves only master data. The explicit bindings were pushed to the profile by
        /// SetSaveButton on each key up, so the selected profile already holds the edited values.
        /// </summary>
        private void btSave_Click(object sender, RoutedEventArgs e)
        {
            SubSupplierUserProfile profile = this.lstSuppliers.SelectedItem as SubSupplierUserProfile;
            if (profile != null)
                WS_UpdateSubSupplier(profile, true, false);
        }

        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            NewSubSupplierDialog nssd = new NewSubSupplierDialog();
            nssd.Closed += createdlg_Closed;
            nssd.Show();
        }

        /// <summary>
        /// Only an OK result creates the supplier; the values are read from the dialog's text
        /// boxes.
        /// </summary>
        void createdlg_Closed(object sender, DialogResultEventArgs e)
        {
            NewSubSupplierDialog nssd = sender as NewSubSupplierDialog;
            if (nssd != null && nssd.DialogResult == DialogResults.OK)
            {
                string username = nssd.txtUsername.Text;
                string name = nssd.txtName.Text;
                WS_CreateSubSupplier(username, name);
            }
        }

        private void btRemove_Click(object sender, RoutedEventArgs e)
        {
            SubSupplierUserProfile profile = this.lstSuppliers.SelectedItem as SubSupplierUserProfile;
            if (profile != null)
            {
                Page.Current.ShowConfirmDialog("Sublieferant löschen?", "Wollen Sie den Sublieferanten" + Environment.NewLine + profile.Nachname + " wirklich löschen?", deletedlg_Closed);
            }
        }

        /// <summary>
        /// Reads the selection again when the dialog closes and acts only if something is still
        /// selected.
        /// </summary>
        private void deletedlg_Closed(object sender, DialogResultEventArgs e)
        {
            SubSupplierUserProfile profile = this.lstSuppliers.SelectedItem as SubSupplierUserProfile;
            if (e.DialogResult == DialogResults.OK && profile != null)
            {
                WS_DeleteSubSupplier(profile);
            }
        }

        private void lstFoundArticles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.SetAddRemoveButtons();
        }

        private void lstAssignedArticles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.SetAddRemoveButtons();
        }

        /// <summary>
        /// Single add and remove need a selected item; add-all and remove-all need a non-empty
        /// list. The ItemsSource cast to IList works because both lists are fed
        /// ObservableCollections.
        /// </summary>
        private void SetAddRemoveButtons()
        {
            this.btnAdd.IsEnabled = this.lstFoundArticles.SelectedItem != null;
            this.btnRemove.IsEnabled = this.lstAssignedArticles.SelectedItem != null;
            this.btnAddAll.IsEnabled = this.lstFoundArticles.ItemsSource != null && ((System.Collections.IList)this.lstFoundArticles.ItemsSource).Count > 0;
            this.btnRemoveAll.IsEnabled = this.lstAssignedArticles.ItemsSource != null && ((System.Collections.IList)this.lstAssignedArticles.ItemsSource).Count > 0;
        }

        /// <summary>
        /// Handles every supplier switch: offers to save pending edits for the supplier being left,
        /// then rebinds the detail panel to the new selection and resets searches and filters.
        /// </summary>
        private void lstSuppliers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (this.IsEntryChanged)
            {
                // The supplier being left comes from RemovedItems, because SelectedItem already
                // points to the new one.
                if (e.RemovedItems != null && e.RemovedItems.Count > 0 && e.RemovedItems[0] is SubSupplierUserProfile)
                {
                    SubSupplierUserProfile inputselected = e.RemovedItems[0] as SubSupplierUserProfile;
                    // The save runs in the dialog callback with inputselected captured here, so it
                    // targets the supplier being left, not the current selection. Both master data
                    // and articles are sent.
                    Page.Current.ShowConfirmDialog("Änderungen speichern?", "Wollen Sie Ihre Änderungen abspeichern?", (dlg, dlgE) =>
                    {
                        if (dlgE.DialogResult == DialogResults.OK)
                        {
                            WS_UpdateSubSupplier(inputselected, true, true);
                        }
                    });

                }
                // Cleared right away so the new supplier starts clean, whatever answer the dialog
                // later gets.
                this.IsEntryChanged = false;
            }

            this.btRemove.IsEnabled = this.lstSuppliers.SelectedItem != null ? true : false;
            // Both panel items get the profile as DataContext; the text boxes bind to its fields
            // and lstAssignedArticles binds to its AssignedArticles.
            this.Stammdaten.DataContext = this.lstSuppliers.SelectedItem;
            this.Artikel.DataContext = this.lstSuppliers.SelectedItem;
            this.noSelectionInfo.Visibility = this.lstSuppliers.SelectedItem == null ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.accordeon.Visibility = this.lstSuppliers.SelectedItem == null ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            this.txtSearchArticles.Text = string.Empty;
            lstFoundArticles.ItemsSource = null;
            this.txtSearchAssigned.Text = string.Empty;


            SubSupplierUserProfile selected = this.lstSuppliers.SelectedItem as SubSupplierUserProfile;
            // The filter state lives on the article objects, so articles hidden by an earlier
            // filter on this supplier are made visible again to match the cleared filter box.
            if (selected != null) foreach (SubSupplierArticle ssa in selected.AssignedArticles)
                {
                    ssa.IsVisible = true;
                }

            // Runs validation against the new profile's values so the save button reflects them at
            // once.
            SetSaveButton();
            SetAddRemoveButtons();
        }

        /// <summary>
        /// Save is enabled only when none of the five validated boxes has an error. The e-mail
        /// (XML) box has no validation and is not checked.
        /// </summary>
        private void SetSaveButton()
        {
            // Must run first: with UpdateSourceTrigger Explicit nothing reaches the profile, and
            // no ValidatesOnExceptions error can appear, until UpdateSource is called.
            this.UpdateValidationFields();
            bool email = (bool)this.txtEmail.GetValue(Validation.HasErrorProperty);
            bool lieferant = (bool)this.txtLieferantenname.GetValue(Validation.HasErrorProperty);
            bool stra = (bool)this.txtStra.GetValue(Validation.HasErrorProperty);
            bool ort = (bool)this.txtOrt.GetValue(Validation.HasErrorProperty);
            bool plz = (bool)this.txtPlz.GetValue(Validation.HasErrorProperty);

            if (email == false && lieferant == false && ort == false && plz == false && stra == false)
            {
                this.btSave.IsEnabled = true;
            }
            else
            {
                this.btSave.IsEnabled = false;
            }
        }
        /// <summary>
        /// Pushes each validated box's text into the bound profile; a setter that throws marks that
        /// box with a validation error.
        /// </summary>
        private void UpdateValidationFields()
        {
            this.txtEmail.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            this.txtLieferantenname.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            this.txtStra.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            this.txtPlz.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            this.txtOrt.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        /// <summary>
        /// Any key up, even one that changes nothing, marks the entry as changed and re-checks the
        /// save button.
        /// </summary>
        private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            this.SetSaveButton();
            this.IsEntryChanged = true;
        }

        /// <summary>
        /// Passes focus on to the supplier list when the splitter would take it.
        /// </summary>
        private void GridSplitter_GotFocus(object sender, RoutedEventArgs e)
        {
            this.lstSuppliers.Focus();
        }
    }
}
