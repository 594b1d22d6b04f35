/*
 * Lets staff browse news messages in a list and edit, add or delete them. Each message goes either
 * to all customers or to one customer picked from a combo box. Loading, saving and deleting go
 * through async WS_ methods that call the web service and pass the response to a matching WSCompl_
 * method. That method checks the numeric result code, rebinds the list to the news the service
 * returns and stops the status bar's loading indicator. Two flags, createNewEntry and
 * isEntryChanged, track unsaved work: they drive the button states in SetButtons and make
 * HandleUnsavedChanges ask before the selection changes or the page unloads.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MiniWebShop.ShopService;

namespace MiniWebShop.Pages.Verwaltung;

public partial class NewsVerwaltung : BaseMiniWebShopPanel
{
    /// <summary>
    /// Holds only the profiles that pass the SuperProfileId filter in WSCompl_GetCustomerProfiles
    /// and is bound to cboTarget once on load; it is cleared and refilled in place, so that binding
    /// stays valid.
    /// </summary>
    private readonly ObservableCollection<CustomerProfile> allUsers = [];

    public NewsVerwaltung()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// True while an unsaved entry added by btAdd_Click sits at the top of the list; while it is
    /// set, Remove is disabled and btAdd_Click adds nothing.
    /// </summary>
    private bool createNewEntry;
    /// <summary>
    /// Set by any key release in the title or body and by picking a different target customer;
    /// reset only after a successful load or save, or when changes are discarded.
    /// </summary>
    private bool isEntryChanged;

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        this.cboTarget.ItemsSource = this.allUsers;
        // Each async void call returns at its first await, so both requests run at once and news
        // and customers may arrive in either order.
        this.LoadNews();
    }

    private void LoadNews()
    {
        this.WS_GetNews();
        this.WS_GetCustomers();
    }

    private void SaveNews(NewsMessage news)
    {
        this.WS_SetNews(news);
    }

    private async void WS_DeleteNews(NewsMessage news)
    {
        App.Current.StatusBar.SetStatusText("Eintrag wird gelöscht...", "WS_DeleteNews");
        App.Current.StatusBar.StartLoading();

        // The caller has already returned by the time this await completes; the completion handler
        // then runs with the service's response.
        AsyncWSResult<DeleteNewsResponse> result = await ServiceFactory.Instance.CallWebservice<DeleteNewsResponse>((service) => service.DeleteNewsAsync(news));
        if (result.IsSuccessful)
        {
            this.WSCompl_DeleteNews(result.Data);
        }
        else
        {
            App.Current.StatusBar.SetStatusText("Fehler bei der Webservicekommunikation", Colors.Red, "WS_DeleteNews");
        }
    }

    private async void WS_SetNews(NewsMessage news)
    {
        App.Current.StatusBar.SetStatusText("Neuer Eintrag wird gespeichert...", "WS_SetNews");
        App.Current.StatusBar.StartLoading();

        AsyncWSResult<SetNewsResponse> result = await ServiceFactory.Instance.CallWebservice<SetNewsResponse>((service) => service.SetNewsAsync(news));
        if (result.IsSuccessful)
        {
            this.WSCompl_SetNews(result.Data);
        }
        else
        {
            App.Current.StatusBar.SetStatusText("Fehler bei der Webservicekommunikation", Colors.Red, "WS_SetNews");
        }
    }

    private async void WS_GetCustomers()
    {
        AsyncWSResult<GetCustomerProfilesResponse> result = await ServiceFactory.Instance.CallWebservice<GetCustomerProfilesResponse>((service) => service.GetCustomerProfilesAsync());
        if (result.IsSuccessful)
        {
            this.WSCompl_GetCustomerProfiles(result.Data);
        }
        else
        {
            App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_GetCustomers");
        }
    }

    private async void WS_GetNews()
    {
        App.Current.StatusBar.SetStatusText("News werden geladen...", "WS_GetNews");
        App.Current.StatusBar.StartLoading();

        AsyncWSResult<GetNewsResponse> result = await ServiceFactory.Instance.CallWebservice<GetNewsResponse>((service) => service.GetNewsAsync());
        if (result.IsSuccessful)
        {
            this.WSCompl_GetNews(result.Data);
        }
        else
        {
            App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_GetNews");
        }
    }

    private void WSCompl_GetCustomerProfiles(GetCustomerProfilesResponse response)
    {
        switch (response.Body.GetCustomerProfilesResult)
        {
            case 0: // Alles ok
                // Cleared before refilling so that a repeated Load does not duplicate entries.
                this.allUsers.Clear();
                foreach (CustomerProfile profile in response.Body.customers)
                {
                    // Keeps only profiles whose SuperProfileId equals Guid.Empty as a string;
                    // profiles with any other SuperProfileId never appear as targets.
                    if (profile.SuperProfileId == Guid.Empty.ToString())
                    {
                        this.allUsers.Add(profile);
                    }
                }
                break;
            case -2: //Session abgelaufen
                Page.Current.LogoutUser();
                break;
            default: //Fehler
                App.Current.StatusBar.SetStatusText("Fehler bei der Datenverarbeitung.", Colors.Red, "WSCompl_GetCustomerProfiles");
                break;
        }
        // Runs for every result code, so the loading indicator stops even after logout or an
        // error.
        App.Current.StatusBar.StopLoading();
    }

    private void WSCompl_DeleteNews(DeleteNewsResponse response)
    {
        switch (response.Body.DeleteNewsResult)
        {
            case 0: // Alles ok
                App.Current.StatusBar.SetStatusText("Eintrag erfolgreich gelöscht", "WSCompl_DeleteNews");
                // The service returns the full news list after the delete, so the list is rebound
                // instead of removing the item locally; clearing the selection goes through
                // lbNews_SelectionChanged and HandleUnsavedChanges.
                this.lbNews.ItemsSource = response.Body.newNews;
                this.lbNews.SelectedItem = null;
                break;

            case -2: //Session abgelaufen
                Page.Current.LogoutUser();
                break;

            default: //Fehler
                App.Current.StatusBar.SetStatusText("Fehler bei der Datenverarbeitung.", Colors.Red, "WSCompl_DeleteNews");
                break;
        }
        App.Current.StatusBar.StopLoading();
    }

    private void WSCompl_SetNews(SetNewsResponse response)
    {
        switch (response.Body.SetNewsResult)
        {
            case 0: // Alles ok
                App.Current.StatusBar.SetStatusText("Eintrag erfolgreich gespeichert", "WSCompl_SetNews");
                // Both flags are reset before the list is rebound and the selection cleared, so
                // the resulting SelectionChanged takes the no-changes branch of
                // HandleUnsavedChanges and just hides the editor without a prompt.
                this.createNewEntry = false;
                this.isEntryChanged = false;
                this.lbNews.ItemsSource = response.Body.newNews;
                this.lbNews.SelectedItem = null;
                break;

            case -2: //Session abgelaufen
                Page.Current.LogoutUser();
                break;

            default: //Fehler
                App.Current.StatusBar.SetStatusText("Fehler bei der Datenverarbeitung.", Colors.Red, "WSCompl_SetNews");
                break;
        }
        App.Current.StatusBar.StopLoading();
    }

    private void WSCompl_GetNews(GetNewsResponse response)
    {
        switch (response.Body.GetNewsResult)
        {
            case 0: // Alles ok
                App.Current.StatusBar.SetStatusText(response.Body.news.Count.ToString() + " Einträge geladen.", "WSCompl_GetNews");
                // Reset before rebinding for the same reason as in WSCompl_SetNews.
                this.createNewEntry = false;
                this.isEntryChanged = false;
                this.lbNews.ItemsSource = response.Body.news;
                this.lbNews.SelectedItem = null;
                break;

            case -2: //Session abgelaufen
                Page.Current.LogoutUser();
                break;

            default: //Fehler
                App.Current.StatusBar.SetStatusText("Fehler bei der Datenverarbeitung.", Colors.Red, "WSCompl_GetNews");
                break;
        }
        // Runs for every result code; after a successful load there is no selection and nothing
        // pending, so only Add is enabled.
        this.SetButtons();
        App.Current.StatusBar.StopLoading();
    }

    /// <summary>
    /// Reloads news and customers; HandleUnsavedChanges also calls it to drop discarded edits by
    /// fetching the list again.
    /// </summary>
    public override void Load()
    {
        this.LoadNews();
    }

    public override bool Unload()
    {
        // Always returns true, whatever HandleUnsavedChanges does.
        this.HandleUnsavedChanges();
        return true;
    }

    public override string Title
    {
        get
        {
            return "Neuigkeiten Verwalten";
        }
    }

    private void lbNews_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Every selection change goes through here, including those caused by code setting
        // SelectedItem.
        this.HandleUnsavedChanges();
    }

    private void HandleUnsavedChanges()
    {
        // While changes are pending, the newly clicked item is not shown; the dialog callback
        // decides whether to save or discard.
        if (this.createNewEntry || this.isEntryChanged)
        {
            Page.Current.ShowConfirmDialog("Ungespeicherte Änderungen", "Es liegen noch ungespeicherte Änderungen vor. Wollen Sie diese speichern?", (senderdlg, dlge) =>
            {
                // DataContext still holds the entry being edited, because it is only updated in
                // the no-changes branch below.
                var thisnews = this.DataContext as NewsMessage;
                bool yes = dlge.DialogResult == Galtania.SLFramework.Windows.DialogResults.YES;
                if (yes)
                {
                    // On success WSCompl_SetNews rebinds the list and clears the selection, so the
                    // item the user clicked is not selected afterwards.
                    this.SaveNews(thisnews);
                }
                else
                {
                    if (this.createNewEntry)
                    {
                        // Flags are cleared before the entry is removed and the selection reset,
                        // so the SelectionChanged those steps raise takes the no-changes branch
                        // instead of asking again.
                        this.isEntryChanged = false;
                        this.createNewEntry = false;
                        this.SetButtons();
                        ((ObservableCollection<NewsMessage>)this.lbNews.ItemsSource).Remove(thisnews);
                        this.DataContext = null;
                        this.lbNews.SelectedItem = null;
                        this.contentPanel.Visibility = Visibility.Collapsed;
                        this.noDatePanel.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.isEntryChanged = false;
                        this.createNewEntry = false;
                        this.SetButtons();
                        this.lbNews.SelectedItem = null;
                        this.contentPanel.Visibility = Visibility.Collapsed;
                        this.noDatePanel.Visibility = Visibility.Visible;
                        // Edits such as TargetUserName are written straight into the listed
                        // NewsMessage, so the list is reloaded from the service to drop them.
                        this.Load();
                    }
                }
            });
        }
        else
        {
            if (this.lbNews.SelectedItem is NewsMessage)
            {
                this.DataContext = this.lbNews.SelectedItem;
                this.contentPanel.Visibility = Visibility.Visible;
                this.noDatePanel.Visibility = Visibility.Collapsed;
                // A null TargetUserName means the message is for all customers; otherwise the
                // matching profile is looked up by user name.
                if (((NewsMessage)this.lbNews.SelectedItem).TargetUserName == null)
                {
                    this.cboTarget.SelectedItem = null;
                    // Checking rdAllCustomers raises radio_Checked, which also clears and disables
                    // the combo box.
                    this.rdAllCustomers.IsChecked = true;
                    this.rdSpecialCustomer.IsChecked = false;
                }
                else
                {
                    // If no profile matches, for example because it was filtered out or the
                    // customers have not loaded yet, the combo box and radio buttons keep their
                    // previous state.
                    foreach (CustomerProfile profile in this.cboTarget.ItemsSource)
                    {
                        if (profile.Username.Equals(((NewsMessage)this.lbNews.SelectedItem).TargetUserName))
                        {
                            // Setting SelectedItem raises cboTarget_SelectionChanged, but the user
                            // name already matches, so isEntryChanged stays false.
                            this.cboTarget.SelectedItem = profile;
                            this.rdAllCustomers.IsChecked = false;
                            this.rdSpecialCustomer.IsChecked = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                this.DataContext = null;
                this.contentPanel.Visibility = Visibility.Collapsed;
                this.noDatePanel.Visibility = Visibility.Visible;
            }
            this.SetButtons();
        }
    }

    private void SetButtons()
    {
        // Example: right after btAdd_Click, createNewEntry is true and isEntryChanged is false, so
        // Save is enabled and Add and Remove are disabled; typing then sets isEntryChanged, which
        // keeps Add disabled, as btAdd_Click adds nothing as long as either flag is set.
        this.btSave.IsEnabled = this.createNewEntry || this.isEntryChanged;
        this.btAdd.IsEnabled = !this.createNewEntry && !this.isEntryChanged;
        this.btRemove.IsEnabled = this.lbNews.SelectedItem is NewsMessage && !this.createNewEntry;
    }

    private void btSave_Click(object sender, RoutedEventArgs e)
    {
        // Saves the selected list item, which is the object shown in the editor when no prompt is
        // pending.
        if (createNewEntry || isEntryChanged)
        {
            if (this.lbNews.SelectedItem is NewsMessage)
            {
                this.SaveNews((NewsMessage)this.lbNews.SelectedItem);
            }
        }
    }

    private void btAdd_Click(object sender, RoutedEventArgs e)
    {
        // Adds only when nothing is pending and the list is an ObservableCollection, which this
        // cast and the later Remove in HandleUnsavedChanges depend on.
        if (!createNewEntry && !isEntryChanged && this.lbNews.ItemsSource is ObservableCollection<NewsMessage>)
        {
            var newentry = new NewsMessage()
            {
                ID = Guid.Empty.ToString(),
                Body = string.Empty,
                Title = string.Empty,
                CreateDate = DateTime.Now
            };
            ((ObservableCollection<NewsMessage>)this.lbNews.ItemsSource).Insert(0, newentry);
            // Selecting the new entry runs HandleUnsavedChanges while createNewEntry is still
            // false, so the editor shows the entry without a prompt; the flag is set only
            // afterwards.
            this.lbNews.SelectedItem = newentry;
            this.createNewEntry = true;
        }
        this.SetButtons();
    }

    private void btRemove_Click(object sender, RoutedEventArgs e)
    {
        // An unsaved new entry is never sent for deletion; it can only be discarded through
        // HandleUnsavedChanges.
        if (!createNewEntry && this.lbNews.SelectedItem is NewsMessage)
        {
            this.WS_DeleteNews((NewsMessage)this.lbNews.SelectedItem);
        }
    }

    private void cboTarget_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A null selection, as set by radio_Checked or HandleUnsavedChanges, fails this check and
        // leaves the message untouched.
        if (this.cboTarget.SelectedItem is CustomerProfile)
        {
            var news = (NewsMessage)this.lbNews.SelectedItem;
            var customer = (CustomerProfile)this.cboTarget.SelectedItem;
            if (news != null)
            {
                // Only a different user name counts as a change; re-selecting the current target,
                // as HandleUnsavedChanges does when showing a message, does not.
                if (customer != null && !customer.Username.Equals(news.TargetUserName))
                {
                    this.isEntryChanged = true;
                    this.SetButtons();
                }
                // Written straight into the listed NewsMessage, so it is included in the next
                // save.
                news.TargetUserName = customer?.Username;
            }
        }
    }

    private void radio_Checked(object sender, RoutedEventArgs e)
    {
        if (sender == this.rdAllCustomers)
        {
            this.cboTarget.SelectedItem = null;
            this.cboTarget.IsEnabled = false;
            // The cleared combo box leaves the message alone, so its target is reset here.
            if (this.lbNews.SelectedItem is NewsMessage news && news.TargetUserName != null)
            {
                news.TargetUserName = null;
                this.isEntryChanged = true;
                this.SetButtons();
            }
        }
        else if (sender == this.rdSpecialCustomer)
        {
            this.cboTarget.IsEnabled = true;
        }
    }

    private void txtTitle_KeyUp(object sender, KeyEventArgs e)
    {
        // Any key release counts as a change, even one that leaves the text as it was, such as an
        // arrow key.
        this.isEntryChanged = true;
        this.SetButtons();
    }

    private void txtBody_KeyUp(object sender, KeyEventArgs e)
    {
        this.isEntryChanged = true;
        this.SetButtons();
    }
}
