/*
 * Lists the logged-in supplier's own articles from the shop service, narrows them by search text,
 * and lets the user add or delete them. Each action pairs a WS_ method with a WSCompl_ method. The
 * WS_ method sets the status bar, starts loading and awaits the service call. The WSCompl_ method
 * reads the numeric result code, where 0 means success and -2 logs the user out. Successful adds
 * and deletes both reload the whole list through WS_GetEigenArticles instead of editing rows
 * locally. lstArticles is the shared state: loads refill it, the search box sets its FilterText,
 * the add dialog checks it for duplicate numbers and the grid shows its FilteredList.
 */
using MiniWebShop.ShopService;
using Galtania.Silverlight.Extensions.Controls;
using Galtania.Silverlight.Extensions.Structures;
using Galtania.SLFramework.Windows;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace MiniWebShop.Pages.Verwaltung
{
    /// <summary>
    /// Page for the administration of eigenartikel
    /// </summary>
    public partial class Eigenartikel : BaseMiniWebShopPanel
    {
        private readonly int[] gridWeights = new int[] { 1, 2, 1 };
        private readonly ObservableList<ArticleDetails> lstArticles = new ObservableList<ArticleDetails>();

        public Eigenartikel()
        {
            this.InitializeComponent();

            // An article matches when the filter text occurs, ignoring case, in its Bezeichnung or
            // in its Pzn written with invariant digits, or when HasExtensionValue returns true for
            // it; e.g. filter "234" matches Pzn 1234567 through the number even if the name lacks
            // it.
            lstArticles.Filter = (article, filter) =>
                //if pzn or someting contains filter
                article.Bezeichnung.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0
                || article.Pzn.ToString(CultureInfo.InvariantCulture).IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0
                || article.HasExtensionValue(filter);
            // The filter text is set before the grid is bound, and txtSuche_TextChanged replaces
            // it on every keystroke.
            lstArticles.FilterText = string.Empty;
            // The grid shows FilteredList, not lstArticles itself, so loading and duplicate checks
            // work on lstArticles while the user sees only the matching rows.
            dgArticles.ItemsSource = lstArticles.FilteredList;
        }

        #region WEBSERVICE CALLS

        /// <summary>
        /// calls webservice function GetEigenArticles
        /// </summary>
        private async void WS_GetEigenArticles()
        {
            // Asks only for eigenartikel of the logged-in supplier, with IsCool, IsDroge and
            // IsRezept all set and extensions included; no name or customer search string narrows
            // the answer, so searching happens locally through the filter.
            FindArticleRequest request = new FindArticleRequest()
            {
                ArticleNameSearchString = string.Empty,
                Customer = string.Empty,
                ExcludeCustomer = false,
                IsCool = true,
                IsDroge = true,
                IsRezept = true,
                IsInfoArtikel = false,
                IsEigenartikel = true,
                Supplier = App.Current.User.Name,
                SupplierNameSearchString = string.Empty,
                GetCustomerPrices = false,
                GetExtensions = true
            };

            App.Current.StatusBar.SetStatusText("Lade Artikelliste...", nameof(WS_GetEigenArticles));
            App.Current.StatusBar.StartLoading();

            // IsSuccessful only reports whether the call itself went through; the server's own
            // result code is checked afterwards in WSCompl_FindArticles.
            AsyncWSResult<FindArticlesResponse> wsRequest = await ServiceFactory.Instance.CallWebservice(
                service => service.FindArticlesAsync(request));

            if (wsRequest.IsSuccessful)
            {
                // No errors occured
                WSCompl_FindArticles(wsRequest.Data);
            }
            else
            {
                // An error occured
                App.Current.StatusBar.SetStatusText(
                    "Artikel konnte nicht abgefragt werden: " + wsRequest.Error.Message,
                    System.Windows.Media.Colors.Red, nameof(WS_GetEigenArticles));
                App.Current.StatusBar.StopLoading();
            }
        }

        /// <summary>
        /// calls webservice function AddEigenArticle
        /// </summary>
        private async void WS_AddEigenArticle(int pzn, string bezeichnung)
        {
            App.Current.StatusBar.SetStatusText("Artikel wird hinzugefügt...", nameof(WS_AddEigenArticle));
            App.Current.StatusBar.StartLoading();

            // Whether the server accepts this pzn and bezeichnung is decided by its result code,
            // which WSCompl_AddEigenArticle reads.
            AsyncWSResult<AddEigenArticleResponse> wsRequest = await ServiceFactory.Instance.CallWebservice(
                service => service.AddEigenArticleAsync(pzn, bezeichnung));

            if (wsRequest.IsSuccessful)
            {
                // No errors occured
                WSCompl_AddEigenArticle(wsRequest.Data);
            }
            else
            {
                // An error occured
                App.Current.StatusBar.SetStatusText(
                    "Fehler: " + wsRequest.Error.Message,
                    System.Windows.Media.Colors.Red, nameof(WS_AddEigenArticle));
                App.Current.StatusBar.StopLoading();
            }
        }

        /// <summary>
        /// calls webservice function RemoveEigenArticle
        /// </summary>
        private async void WS_RemoveEigenArticle(ArticleDetails deletedDetails)
        {
            // Delete_Click passes null when the clicked button's Tag is not an ArticleDetails;
            // that case only writes a status message, and since loading was never started there is
            // nothing to stop.
            if (deletedDetails != null)
            {
                App.Current.StatusBar.SetStatusText("Artikel wird gelöscht...", nameof(WS_RemoveEigenArticle));
                App.Current.StatusBar.StartLoading();

                // The service receives both Pzn and Bezeichnung of the row that was clicked.
                AsyncWSResult<RemoveEigenArticleResponse> wsRequest = await ServiceFactory.Instance.CallWebservice(
                    service => service.RemoveEigenArticleAsync(deletedDetails.Pzn, deletedDetails.Bezeichnung));

                if (wsRequest.IsSuccessful)
                {
                    // No errors occured
                    this.WSCompl_RemoveEigenArticle(wsRequest.Data);
                }
                else
                {
                    // An error occured
                    App.Current.StatusBar.SetStatusText("Artikel konnte nicht entfernt werden: " + wsRequest.Error.Message,
                        System.Windows.Media.Colors.Red, nameof(WS_RemoveEigenArticle));
                    // A failed call never reaches WSCompl_RemoveEigenArticle, so the loading
                    // started above is stopped here instead.
                    App.Current.StatusBar.StopLoading();
                }
            }
            else
            {
                // An error occured
                App.Current.StatusBar.SetStatusText(
                    "Artikel konnte nicht entfernt werden. Wert: null",
                    nameof(WS_RemoveEigenArticle));
            }
        }
        #endregion WEBSERVICE_CALLS

        #region WEBSERVICE COMPLETIONS

        /// <summary>
        /// webservice completion for finding the articles
        /// </summary>
        private void WSCompl_FindArticles(FindArticlesResponse response)
        {
            if (response.Body.FindArticlesResult == 0)
            {
                // Clearing first makes the list a full replacement of the server's answer, so
                // articles removed since the last load disappear and repeated reloads never
                // duplicate rows.
                this.lstArticles.Clear();

                foreach (ArticleDetails details in response.Body.details)
                {
                    this.lstArticles.Add(details);
                }

                // Counts lstArticles, the whole loaded list, whatever the current search text
                // hides.
                App.Current.StatusBar.SetStatusText(lstArticles.Count.ToString() + " Artikel geladen", nameof(WSCompl_FindArticles));
            }
            else if (response.Body.FindArticlesResult != 0)
            {
                // -2 logs the user out, and the error text below is still written afterwards.
                if (response.Body.FindArticlesResult == -2)
                    Page.Current.LogoutUser();

                // If the call was not successful
                App.Current.StatusBar.SetStatusText("Artikel konnte nicht abgefragt werden", System.Windows.Media.Colors.Red, nameof(WSCompl_FindArticles));
            }

            // Runs for every result code, ending the loading that WS_GetEigenArticles started.
            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// webservice completion for removing an article
        /// </summary>
        private void WSCompl_RemoveEigenArticle(RemoveEigenArticleResponse response)
        {
            if (response.Body.RemoveEigenArticleResult == 0)
            {
                // Reloads the whole list rather than dropping the row locally; the call returns at
                // its first await, so its StartLoading runs before the StopLoading at the end of
                // this method.
                this.WS_GetEigenArticles();
            }
            else if (response.Body.RemoveEigenArticleResult == -2)
            {
                // -2 logs the user out without writing any status text.
                Page.Current.LogoutUser();
            }
            else if (response.Body.RemoveEigenArticleResult == -19)
            {
                // -19 means the article is still assigned to a sub-supplier, so the user is told
                // to remove that assignment before deleting.
                App.Current.StatusBar.SetStatusText("Artikel ist noch Sublieferant zugewiesen", System.Windows.Media.Colors.Red, nameof(WSCompl_RemoveEigenArticle));
                Page.Current.ShowMessageBox("Artikel kann nicht entfernt werden",
                    "Der Artikel kann nicht entfernt werden, " +
                    Environment.NewLine +
                    "da er noch einem Sublieferanten zugewiesen ist." +
                    Environment.NewLine +
                    "Entfernen Sie zunächst die Sublieferanten-Zuweisung.");
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Artikel konnte nicht entfernt werden", System.Windows.Media.Colors.Red, nameof(WSCompl_RemoveEigenArticle));
            }

            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// webservice completion for adding an article
        /// </summary>
        private void WSCompl_AddEigenArticle(AddEigenArticleResponse response)
        {
            if (response.Body.AddEigenArticleResult == 0)
            {
                // As after a removal, success reloads the full list so the new article appears
                // with the server's data.
                this.WS_GetEigenArticles();
            }
            else
            {
                if (response.Body.AddEigenArticleResult == -2)
                    Page.Current.LogoutUser();

                // Any nonzero code, -2 included, ends with this error text.
                App.Current.StatusBar.SetStatusText("Artikel konnte nicht hinzugefügt werden", System.Windows.Media.Colors.Red, nameof(WSCompl_AddEigenArticle));
            }

            App.Current.StatusBar.StopLoading();
        }

        #endregion WEBSERVICE_COMPLETIONS

        #region BaseMiniWebShopPanel - Overrides

        /// <summary>
        /// Title of the page, displayed in the navigationbar
        /// </summary>
        public override string Title
        {
            get
            {
                return "Eigenartikel verwalten";
            }
        }

        public override void Load()
        {
            // Loading the panel is what fetches the list; the constructor only wires up filtering
            // and the grid.
            this.WS_GetEigenArticles();
        }

        #endregion

        #region EVENT HANDLERS
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            // The XAML binds each delete button's Tag to its row's article; it is read before the
            // dialog opens so the callback removes that same article.
            var src = (sender as FrameworkElement)?.Tag as ArticleDetails;

            Page.Current.ShowConfirmDialog("Artikel wirklich löschen?",
                "Wollen Sie den Artikel löschen?",
                (dlg, dlgE) =>
                {
                    // Only Yes removes the article; any other answer leaves it untouched.
                    if (dlgE.DialogResult == DialogResults.Yes)
                        this.WS_RemoveEigenArticle(src);
                });
        }

        private void AddArticle_Click(object sender, RoutedEventArgs e)
        {
            showNewArticlePopup();
        }

        private void txtSuche_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty search box sets an empty filter text.
            lstArticles.FilterText = txtSuche.Text;
        }

        private void newArticlePopup_Closed(object sender, PopupDialog.PopupDialogClosedEventArgs e)
        {
            PopupDialog popup = sender as PopupDialog;
            if (popup != null)
            {
                //Prevent closing window when invalid values were specified
                bool closeWindow = true;

                // Only OK tries to add; any other result, or a number that fails to parse, just
                // closes the dialog.
                if (e.DialogResult == PopupDialog.DialogResults.OK)
                {
                    int pzn = 0;
                    if (int.TryParse(txtNewArticlePZN.Text, out pzn))
                    {
                        // Only articles from the last load are compared, searched in lstArticles
                        // and not in the filtered view, so a row hidden by the search text still
                        // counts as taken.
                        var doppelteArticle = lstArticles.FirstOrDefault(article => article.Pzn == pzn);

                        if (doppelteArticle != null)
                        {
                            MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Es existiert bereits ein Artikel mit der PZN {0}\nBitte geben Sie eine andere PZN ein.", pzn));
                            // Leaving the dialog open lets the user correct the number without
                            // retyping the name.
                            closeWindow = false;
                        }
                        else
                        {
                            // WS_AddEigenArticle is async void, so the dialog hides before the
                            // server answers, and a rejection shows only in the status bar.
                            this.WS_AddEigenArticle(pzn, txtNewArticleName.Text);
                        }
                    }
                }

                if (closeWindow)
                {
                    popup.Hide();
                }
            }
        }

        /// <summary>
        /// Both text boxes call this on every change. Setting Text inside it raises TextChanged
        /// again, so a pasted "12ab" is trimmed to "12a", then "12", one character per pass.
        /// </summary>
        private void newArticlePopup_Validate(object sender, TextChangedEventArgs e)
        {
            // nummerisch?
            if (!string.IsNullOrEmpty(txtNewArticlePZN.Text) && TextIsAllowed(txtNewArticlePZN.Text) == 0)
            {
                this.ToolTip = "Nur Zahlen eingeben";
                // Removes the last character whenever TextIsAllowed yields 0, which happens for
                // letters and also for "0" or "00", while "-5" passes here.
                txtNewArticlePZN.Text = txtNewArticlePZN.Text.Remove(txtNewArticlePZN.Text.Length - 1);
                txtNewArticlePZN.CaretIndex = txtNewArticlePZN.Text.Length;
            }

            // maximale länge
            if (txtNewArticlePZN.Text.Length > 8)
            {
                // Nine or more digits that still parse, such as "123456789", are cut to the first
                // eight, "12345678", with the caret moved to the end.
                txtNewArticlePZN.Text = txtNewArticlePZN.Text.Remove(8);
                txtNewArticlePZN.CaretIndex = 8;
            }

            //PZN-Check
            int pzn = 0;
            // OK is enabled only with a name and a number from 2 to 99999998; "1", "-5" or
            // "99999999" keep it disabled.
            bool formValid = !string.IsNullOrEmpty(txtNewArticleName.Text)
                && !string.IsNullOrEmpty(txtNewArticlePZN.Text)
                && int.TryParse(txtNewArticlePZN.Text, out pzn)
                && pzn > 1 && pzn < 99999999;

            newArticlePopup.IsOKButtonEnabled = formValid;
        }

        #endregion

        private void showNewArticlePopup()
        {
            // Clearing both boxes raises newArticlePopup_Validate whenever they held text, so the
            // OK button is re-evaluated for the empty form.
            txtNewArticleName.Text = string.Empty;
            txtNewArticlePZN.Text = string.Empty;

            newArticlePopup.Show();
        }

        /// <summary>
        /// Returns the parsed value, or 0 when parsing fails, so a text that parses to 0 is treated
        /// the same as one that does not parse.
        /// </summary>
        private int TextIsAllowed(string text)
        {
            int pzn = 0;

            if (int.TryParse(text, out pzn))
            {
                return pzn;
            }
            else
            {
                return 0;
            }
        }
    }
}
