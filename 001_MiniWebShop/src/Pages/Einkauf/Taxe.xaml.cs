/*
 * Drives an article search page. Typed text is pushed into SearchText after a one-second pause or
 * on Enter, and its change handler asks the shared WSData price list to refilter. WSData's
 * PricesListChanged and IsFiltering events then feed the result grid and the busy state back in.
 * The basket button in each row checks the article's order block, sends the quantity to the web
 * service and hands the returned basket to WSData. Selecting a row while the details panel is open
 * loads indication data, which is built into a three-level tree on a background task and swapped
 * in through the dispatcher. Column visibility follows the user's rights in Load, and IsBusy ties
 * the status bar spinner to the grid's enabled state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using MiniWebShop.Controls;
using MiniWebShop.Pages.Einkauf.ViewModel;
using MiniWebShop.ShopService;
using Galtania.Framework.Common;
using Galtania.Framework.Filiale.Common;
using Galtania.Framework.Windows;
using Galtania.Framework.Windows.MVVM.Commands;
using Galtania.SLFramework.Windows;
using Galtania.Silverlight.Extensions.Behaviors;
using Galtania.Silverlight.Extensions.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace MiniWebShop.Pages.Einkauf
{
    public partial class Taxe : BaseMiniWebShopPanel, IDataErrorInfo
    {
        /// <summary>
        /// Backing list for the indication tree. The instance is never replaced, only cleared and
        /// refilled, so the tree view's binding to IndikationTreeItems stays attached.
        /// </summary>
        private readonly ObservableCollection<TreeItemViewModel> _IndikationTreeItems = new ObservableCollection<TreeItemViewModel>();
        public ObservableCollection<TreeItemViewModel> IndikationTreeItems
        {
            get { return this._IndikationTreeItems; }
        }

        #region Dependency Properties

        /// <summary>
        /// Set by WSData while it filters and around basket updates. Every change runs
        /// IsBusy_ValueChanged, which keeps the status bar spinner and the grid's disabled look in
        /// step with the flag.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register("IsBusy", typeof(bool), 
            typeof(Taxe), new PropertyMetadata(IsBusy_ValueChanged));
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        /// <summary>
        /// Events for UpdateDepenedProperties
        /// </summary>
        private static void IsBusy_ValueChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
        {
            var taxe = (depO as Taxe);
            var currentState = (bool)depE.NewValue;

            // Starting and stopping follow the flag. The callback fires only on a real change, so
            // setting true twice starts loading only once.
            if (currentState)
            {
                App.Current.StatusBar.StartLoading();
            }
            else
            {
                App.Current.StatusBar.StopLoading();
            }

            taxe.UpdateVisibility();
        }

        /// <summary>
        /// Written by the search box's explicit binding and by FragmentNavigation. Each change
        /// starts a new filter of the shared price list, and writing the same text again does not
        /// refilter.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText", typeof(string), typeof(Taxe), new PropertyMetadata(SearchText_ValueChanged));
        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        private static void SearchText_ValueChanged(DependencyObject depO, DependencyPropertyChangedEventArgs depE)
        {
            var searchText = depE.NewValue as string;

            WSData.Instance.UpdatePricesList(searchText);
        }

        #endregion

        #region Construction

        public Taxe()
        {
            InitializeComponent();

            // The search box stays disabled until WSData delivers its first price list, so no
            // search can start before there is data to filter.
            txtSearchName.IsEnabled = false;
            WSData.Instance.PricesListChanged += new EventHandler(WSData_PricesListChanged);

            WSData.Instance.IsFiltering += new Action<bool>(WSData_IsFiltering);
        }

        private void WSData_IsFiltering(bool isFiltering)
        {
            this.IsBusy = isFiltering;
        }

        private void WSData_PricesListChanged(object sender, EventArgs e)
        {
            this.txtSearchName.IsEnabled = true;

            // A null ItemsSource marks the first list, and only then is the default sort applied.
            // For example, the first load shows the newest LastOrderDate first; once the user
            // sorts by name, later result lists stay sorted by name.
            var isInitializing = this.dgPositions.ItemsSource == null;
            var items = WSData.Instance.PricesList;
            this.dgPositions.ItemsSource = items;

            if (isInitializing)
            {
                this.dgPositions.SortDescriptors.Clear();
                this.dgPositions.SortDescriptors.Add(new SortDescriptor() { Member = "LastOrderDate", SortDirection = System.ComponentModel.ListSortDirection.Descending });
            }

            // The empty-result notice overlays the grid whenever the list is null or has no rows.
            this.NoDataBorder.Visibility = items == null || !items.Any() ? Visibility.Visible : Visibility.Collapsed;

            this.UpdateVisibility();
        }

        /// <summary>
        /// While busy, the grid is disabled and drawn at half opacity, so no quantity entry or
        /// basket click can start during a filter or basket update.
        /// </summary>
        private void UpdateVisibility()
        {
            if (!this.IsBusy)
            {
                dgPositions.IsEnabled = true;
                dgPositions.Opacity = 1;
                return;
            }

            dgPositions.IsEnabled = false;
            dgPositions.Opacity = .5;
        }
        #endregion

        #region Webservice
        /// <summary>
        /// A transport error shows its message here, while the service's own result code is judged
        /// in WSCompl_SendApoFeedback.
        /// </summary>
        private async void WS_SendApoFeedback(string subject, string body)
        {
            App.Current.StatusBar.SetStatusText("Ihre Nachricht wird verschickt...", "WS_SendApoFeedback");
            App.Current.StatusBar.StartLoading();

            var result = await ServiceFactory.Instance.CallWebservice<SendApoFeedbackResponse>(service => service.SendApoFeedbackAsync(subject, body));
            if (result.IsSuccessful)
            {
                WSCompl_SendApoFeedback(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Senden der Nachricht. ErrorCode: " + result.Error.Message, Colors.Red, "WS_SendApoFeedback");
            }

            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// IsBusy is set before the call, and WSCompl_AddToWarenkorb clears it after the service's
        /// answer is processed; a failed call clears it here.
        /// </summary>
        private async void WS_AddToWarenkorb(ArticleDetails article, int amount)
        {
            this.IsBusy = true;
            var result = await ServiceFactory.Instance.CallWebservice<AddToWarenkorbResponse>(service => service.AddToWarenkorbAsync(article, amount));
            if (result.IsSuccessful)
            {
                WSCompl_AddToWarenkorb(result.Data);
            }
            else if (result.Error != null)
            {
                this.IsBusy = false;
                App.Current.StatusBar.SetStatusText("Fehler beim Warenkorb Update: " + result.Error.Message, Colors.Red, "WS_AddToWarenkorb");
            }
            else
            {
                this.IsBusy = false;
                // When the call neither succeeded nor carried an error, the message shows the
                // service's numeric result code.
                App.Current.StatusBar.SetStatusText("Fehler beim Warenkorb Update (ErrorCode " + result.Data.Body.AddToWarenkorbResult + ")", Colors.Red, "WS_AddToWarenkorb");
            }
            
        }

        /// <summary>
        /// Splits the flat indication list by code length. Two characters make the top level, three
        /// the middle level and five the lowest level, and only the first 100 lowest-level entries
        /// are kept. The nesting is done by CreateTreeItems on a background task.
        /// </summary>
        private void GetindikationInfoCompleted(GetindikationInfoResponse response)
        {
            var info = response.Body.indikationInfo;
            var level1 = info
                .Where(item => item.Indikation.Length == 2)
                .Select(item => new TreeItemViewModel(item.Indikation, item.Bezeichnung, item.PZN))
                .ToList();

            var level2 = info
                .Where(item => item.Indikation.Length == 3)
                .Select(item => new TreeItemViewModel(item.Indikation, item.Bezeichnung, item.PZN))
                .ToList();

            var level3 = info
                .Where(item => item.Indikation.Length == 5)
                .Select(item => new TreeItemViewModel(item.Indikation, item.Bezeichnung, item.PZN))
                .Take(100)
                .ToList();

            // All three lists are complete before the task starts, and the task links them without
            // touching the bound collection until its final dispatcher call.
            var task = new System.Threading.Tasks.Task(() => CreateTreeItems(info, level1, level2, level3));
            task.Start();
        }

        /// <summary>
        /// Links the levels by code prefix. Example: entries "AB", "ABC" and "ABCDE" give a node
        /// ABCDE whose first three characters match ABC, which starts with AB, so the tree reads
        /// AB, ABC, ABCDE. The article leaves under ABCDE are the info entries with exactly that
        /// code, sorted by article name.
        /// </summary>
        private void CreateTreeItems(ICollection<IndikationInfo> info, List<TreeItemViewModel> level1, List<TreeItemViewModel> level2, List<TreeItemViewModel> level3)
        {
            foreach (var treeItem in level3)
            {
                foreach (var subItem in info.Where(item => item.Indikation.Length == 5 && item.Indikation.Equals(treeItem.Indikation))
                    .OrderBy(item => item.ArticleName))
                {
                    // An article name already under the node is skipped, so an article listed
                    // twice for the same code appears only once.
                    if (treeItem.SubItems.FirstOrDefault(itm => itm != null && itm.DisplayName.Equals(subItem.ArticleName)) == null)
                    {
                        treeItem.SubItems.Add(new TreeItemViewModel(subItem.Indikation, subItem.ArticleName, subItem.PZN));
                    }
                }
            }

            foreach (var treeItem in level2)
            {
                // Substring(0, 3) always has enough characters, because every level3 code is five
                // long. The children are sorted by display name, and a name already present is not
                // added again.
                foreach (var subItem in level3.Where(item => item.Indikation.Substring(0, 3).Equals(treeItem.Indikation))
                    .OrderBy(item => item.DisplayName))
                {
                    if (treeItem.SubItems.FirstOrDefault(item => item != null && item.DisplayName.Equals(subItem.DisplayName)) == null)
                    {
                        treeItem.SubItems.Add(subItem);
                    }
                }
            }

            foreach (var treeItem in level1)
            {
                // Top-level nodes take every matching middle node in server order, with no sorting
                // or duplicate check.
                treeItem.SubItems.AddRange(level2.Where(item => item.Indikation.Substring(0, 2).Equals(treeItem.Indikation)));
            }

            // IndikationTreeItems is the tree view's ItemsSource, so it is changed only on the UI
            // thread through the dispatcher. Clearing first replaces any tree left from an earlier
            // article.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                lock (this.IndikationTreeItems)
                {
                    IndikationTreeItems.Clear();
                    IndikationTreeItems.AddRange(level1);
                }
            }));
        }

        private void WSCompl_SendApoFeedback(SendApoFeedbackResponse response)
        {
            // Result codes: 0 means the message was sent, and -2 logs the user out before showing
            // the error. Any other code shows only the error.
            if (response.Body.SendApoFeedbackResult == 0)
            {
                App.Current.StatusBar.SetStatusText("Ihre Nachricht wurde versendet.", "WSCompl_SendApoFeedback");
            }
            else if (response.Body.SendApoFeedbackResult == -2)
            {
                Page.Current.LogoutUser();
                App.Current.StatusBar.SetStatusText("Fehler beim Senden der Nachricht", Colors.Red, "WSCompl_SendApoFeedback");
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Senden der Nachricht", Colors.Red, "WSCompl_SendApoFeedback");
            }

            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// AddToWarenkorb
        /// </summary>
        /// <param name="response"></param>
        private void WSCompl_AddToWarenkorb(AddToWarenkorbResponse response)
        {
            // Result codes: 0 stores the returned basket in WSData, and -2 logs the user out. -23
            // shows that another user changed the basket, and any other code sets a status bar
            // error. IsBusy is cleared after every branch.
            if (response.Body.AddToWarenkorbResult == 0)
            {
                WSData.Instance.SetWarenkorb(response.Body.newBasket);
            }
            else if (response.Body.AddToWarenkorbResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else if (response.Body.AddToWarenkorbResult == -23)
            {
                Page.Current.ShowMessageBox("Warenkorb geändert!", "Der Warenkorb wurden zwischenzeitlich" 
                                                             + Environment.NewLine + "durch einen anderen Benutzer geändert." 
                                                             + Environment.NewLine + "Der Warenkorb wurde neu geladen.");
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Aktualisieren des Warenkorbs", Colors.Red, "WSCompl_AddToWarenkorb");
            }
            this.IsBusy = false;
        }
        #endregion

        public override void Load()
        {
            // The three rights are read from the user's profile each time Load runs.
            var isPriceVisible = App.Current.User.Profile.HasRight("IsViewPricesAllowed");
            var isPriceSavingVisible = App.Current.User.Profile.HasRight("IsPriceSavingVisible");
            var isAddToWarenkorbAllowed = App.Current.User.Profile.HasRight("IsAddToWarenkorbAllowed");

            //always visible columns.
            GridViewContextMenuBehavior.SetCanSwitchVisibility(this.dgPositions.Columns[0], false); //PZN
            GridViewContextMenuBehavior.SetCanSwitchVisibility(this.dgPositions.Columns[1], false); //Name
            // Columns are addressed by position in the XAML order: 3 is Preis, 4 AbdaVK, 5
            // Ersparnis and 8 Warenkorb. Reordering the XAML columns moves these rules onto other
            // columns. Columns 2, 6 and 7 are left to the user.
            GridViewContextMenuBehavior.SetCanSwitchVisibility(this.dgPositions.Columns[3], isPriceVisible);
            this.dgPositions.Columns[3].IsVisible = isPriceVisible;
            // The savings columns also need the price right, so a user with IsPriceSavingVisible
            // but without IsViewPricesAllowed sees neither of them. When hidden, they cannot be
            // switched on from the context menu either.
            GridViewContextMenuBehavior.SetCanSwitchVisibility(this.dgPositions.Columns[4], isPriceVisible && isPriceSavingVisible);
            this.dgPositions.Columns[4].IsVisible = isPriceVisible && isPriceSavingVisible;
            GridViewContextMenuBehavior.SetCanSwitchVisibility(this.dgPositions.Columns[5], isPriceVisible && isPriceSavingVisible);
            this.dgPositions.Columns[5].IsVisible = isPriceVisible && isPriceSavingVisible;
            // The user can never toggle the basket column; it appears only with
            // IsAddToWarenkorbAllowed.
            GridViewContextMenuBehavior.SetCanSwitchVisibility(this.dgPositions.Columns[8], false);
            this.dgPositions.Columns[8].IsVisible = isAddToWarenkorbAllowed;
        }

        public override string Title
        {
            get { return "Artikelsuche"; }
        }

        /// <summary>
        /// The navigation fragment becomes the search text, so a link carrying an article number
        /// starts a search through SearchText_ValueChanged.
        /// </summary>
        public override void FragmentNavigation(string fragment)
        {
            base.FragmentNavigation(fragment);
            SearchText = fragment;
        }

        #region Events
        /// <summary>
        /// The button's Tag is bound to the row's ArticleDetails. A zero or negative Menge does
        /// nothing.
        /// </summary>
        private void Korb_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as RadHyperlinkButton;
            if (button != null)
            {
                var article = (button.Tag as ArticleDetails);
                if (article.Menge > 0)
                {
                    var verbot = article.GetExtensionValue("Bestellverbot");
                    // An empty value, "Nein" in any letter case, or "0" means no order block. Any
                    // other value, such as "Ja" or "1", blocks the order.
                    if (!string.IsNullOrEmpty(verbot) && !verbot.Equals("Nein", StringComparison.CurrentCultureIgnoreCase) && !verbot.Equals("0"))
                    {
                        var message = "Für diesen Artikel liegt ein Bestellverbot vor." + Environment.NewLine + "Er kann nicht bestellt werden.";
                        var nachfolger = article.GetExtensionValue("ErsatzPZN");
                        if (!string.IsNullOrEmpty(nachfolger))
                            message += Environment.NewLine + "Ersatzartikel ist Artikel \"" + nachfolger + "\".";

                        // The typed quantity is cleared so the blocked article is not sent by a
                        // later click.
                        article.Menge = 0;

                        Page.Current.ShowMessageBox("Bestellverbot!", message);

                        // A numeric replacement number selects that article and prefills a
                        // quantity of 1, but only if it is in the current price list; otherwise
                        // nothing is selected. A non-numeric or empty value returns focus to the
                        // clicked button instead.
                        if (int.TryParse(nachfolger, out int nachfolgerPnz))
                        {
                            var nachfolgerArtikel = WSData.Instance.PricesList.FirstOrDefault(item => item.Pzn.Equals(nachfolgerPnz));
                            if (nachfolgerArtikel != null)
                            {
                                dgPositions.SelectedItem = nachfolgerArtikel;
                                nachfolgerArtikel.Menge = 1;
                            }
                        }
                        else
                        {
                            button.Focus();
                        }
                    }
                    else
                    {
                        // The amount is passed as a value before Menge is reset, so clearing the
                        // field for the next entry does not change what is sent.
                        WS_AddToWarenkorb(article, article.Menge);
                        article.Menge = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Selecting all text on focus lets a typed quantity replace the old one instead of being
        /// appended.
        /// </summary>
        private void Menge_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// Grouping by the LastOrderDate column orders the groups newest first, which matches the
        /// initial sort.
        /// </summary>
        private void dgPositions_Grouping(object sender, GridViewGroupingEventArgs e)
        {
            if (e.GroupDescriptor is ColumnGroupDescriptor &&
                "LastOrderDate".Equals((((ColumnGroupDescriptor)e.GroupDescriptor).Column as GridViewDataColumn).DataMemberBinding.Path?.Path))
            {
                e.GroupDescriptor.SortDirection = System.ComponentModel.ListSortDirection.Descending;
            }
        }
        /// <summary>
        /// Feedback is sent only when the dialog closes with OK and its content is valid.
        /// Cancelling or invalid input sends nothing.
        /// </summary>
        private void btnQuestion_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Controls.ApoFeedbackForm();
            dlg.Closed += (dlgSrc, dlgE) =>
            {
                if (dlgE.DialogResult == DialogResults.OK)
                {
                    if (dlg.Feedback.IsValid)
                    {
                        WS_SendApoFeedback(dlg.Feedback.Subject, dlg.Feedback.Body);
                    }
                }
            };

            dlg.Show();
        }

        /// <summary>
        /// The quantity box binds with an explicit trigger, so each key press pushes the text into
        /// Menge. Korb_Click then reads the current value even if the box never lost focus.
        /// </summary>
        private void txtBasketAmount_KeyUp(object sender, KeyEventArgs e)
        {
            var binding = (sender as TextBox).GetBindingExpression(TextBox.TextProperty);
            binding.UpdateSource();
        }

        /// <summary>
        /// Debounces the search. The timer is created on first use with a one-second interval, and
        /// its tick stops it before pushing the search text, so one pause gives one search.
        /// </summary>
        private DispatcherTimer _searchTimer;
        private DispatcherTimer SearchTimer
        {
            get
            {
                if (this._searchTimer == null)
                {
                    this._searchTimer = new DispatcherTimer();
                    this._searchTimer.Interval = new TimeSpan(0, 0, 1);
                    this._searchTimer.Tick += (object sender, EventArgs e) =>
                    {
                        this._searchTimer.Stop();
                        var binding = this.txtSearchName.GetBindingExpression(TextBox.TextProperty);
                        binding.UpdateSource();
                    };
                }

                return this._searchTimer;
            }
        }

        /// <summary>
        /// Enter pushes the text at once and cancels any pending tick, while any other key restarts
        /// the one-second wait. Example: typing three letters quickly restarts the timer three
        /// times and searches once, a second after the last key.
        /// </summary>
        private void txtSearchName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                this.SearchTimer.Stop();
                var binding = (sender as TextBox).GetBindingExpression(TextBox.TextProperty);
                binding.UpdateSource();

                return;
            }

            this.SearchTimer.Stop();
            this.SearchTimer.Start();
        }

        private void btSearch_Click(object sender, RoutedEventArgs e)
        {
            this.SearchTimer.Stop();
            this.txtSearchName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        private void Dokument_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo((sender as RadHyperlinkButton).Tag as string) { UseShellExecute = true });
        }

        private async void OnSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            var gridView = sender as ExtendedGridView;
            // Indication data is loaded only while the details panel is open. Selecting rows with
            // the panel collapsed sends no request.
            if (gridView != null && detailsExpander.IsExpanded)
            {
                if (gridView.SelectedItem is ArticleDetails articleDetail)
                {
                    // The old tree is cleared before the request, so the previous article's
                    // indications are not shown while the new ones load.
                    this.IndikationTreeItems.Clear();
                    detailsExpander.DataContext = new AbdaArticleDetail { PZN = articleDetail.Pzn };
                    var result = await ServiceFactory.Instance.CallWebservice<GetindikationInfoResponse>(service => service.GetindikationInfoAsync(articleDetail.Pzn));
                    if (result.IsSuccessful)
                    {
                        GetindikationInfoCompleted(result.Data);
                    }
                    else
                    {
                        App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "OnSelectionChanged");
                    }
                }
            }
        }

        public ICommand ÜbernehmenCommand
        {
            get
            {
                // The command is created on first use and cached. The tree's Übernehmen button
                // passes the selected tree node as its parameter.
                if (this._ÜbernehmenCommand == null)
                {
                    this._ÜbernehmenCommand = new RelayCommand<object>(Übernehmen, CanÜbernehmen, "ÜbernehmenCommand");
                }

                return this._ÜbernehmenCommand;
            }
        }
        public bool CanÜbernehmen(object selectedItem)
        {
            var tvItem = selectedItem as TreeItemViewModel;
            // Only leaf nodes with a positive PZN qualify.
            return tvItem != null && tvItem.Pzn > 0 && !tvItem.HasSubItems;
        }
        public void Übernehmen(object selectedItem)
        {
            if (!this.CanÜbernehmen(selectedItem))
            {
                throw new InvalidOperationException("Kann Aktion \"Übernehmen\" nicht ausführen");
            }

            var tvItem = selectedItem as TreeItemViewModel;
            if (tvItem != null && tvItem.Pzn > 0 && !tvItem.HasSubItems)
            {
                // Writes the PZN into the search box as plain digits. Because the box binds
                // explicitly, the search runs only once that text is pushed, by Enter or by the
                // idle timer after a key press.
                this.txtSearchName.Text = tvItem.Pzn.ToString(CultureInfo.InvariantCulture);
            }

        }
        #endregion

        #region IDataErrorInfo Members

        public string Error
        {
            // No validation error is ever reported, neither for the page as a whole nor for any
            // single property.
            get { return null; }
        }

        public string this[string columnName]
        {
            get
            {
                return null;
            }
        }

        #endregion

        private ICommand _ÜbernehmenCommand;
    }
}
