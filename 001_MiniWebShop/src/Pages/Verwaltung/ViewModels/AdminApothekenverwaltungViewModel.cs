/*
 * Drives an admin view of pharmacy accounts. It loads the full list from the shop web service,
 * keeps a view of it filtered by display-name text and approval state, and loads the chosen
 * entry's profile into a detail view model. Selecting an entry starts an asynchronous detail load,
 * and the detail model's Commit and Undo events either write edits back into the list entry or add
 * a new one. Deleting goes through a prompt whose typed text must match the selected username,
 * then a service call; on success the selection and filter are cleared and the list is reloaded.
 * IsBusy is set while loads run and gates both commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Galtania.Framework.WPFNetCore.Extensions;
using Galtania.Framework.Windows.MVVM.Commands;
using Galtania.Silverlight.Extensions.Controls;
using Telerik.Windows.Controls;

namespace MiniWebShop.Pages.Verwaltung.ViewModels
{
    public class AdminApothekenverwaltungViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Full list as received from the service (a sorted array) or as extended by a commit;
        /// FilteredUsers is only ever derived from it by FilterApotheken.
        /// </summary>
        private IEnumerable<MiniWebShop.ShopService.Apotheke> _Users;
        private IEnumerable<MiniWebShop.ShopService.Apotheke> _FilteredUsers;
        private String _ApothekenFilterText;
        private MiniWebShop.ShopService.Apotheke _SelectedApotheke;
        /// <summary>
        /// Detail view model of the selected pharmacy or of a new draft; its Commit and Undo events
        /// are wired up in the SelectedApoUserDetails setter.
        /// </summary>
        private ApoProfileViewModel _SelectedApoUserDetails;
        private bool _IsBusy;
        private bool _ShowOnlyActive;

        public bool IsBusy
        {
            get { return this._IsBusy; }
            // Raising CanExecuteChanged here is what re-enables both commands once a load handler
            // resets the flag to false.
            set
            {
                this._IsBusy = value;
                this.UpdateCommands();
                this.NotifyPropertyChanged("IsBusy");
            }
        }
        public IEnumerable<MiniWebShop.ShopService.Apotheke> Users
        {
            get
            {
                return this._Users;
            }

            // Any new list is filtered right away, so FilteredUsers never lags behind Users.
            private set
            {
                this._Users = value;

                //Treffer filtern
                this.FilterApotheken();

                this.NotifyPropertyChanged("Users");
            }
        }

        public IEnumerable<MiniWebShop.ShopService.Apotheke> FilteredUsers
        {
            get { return this._FilteredUsers; }
            private set
            {
                this._FilteredUsers = value;
                this.NotifyPropertyChanged("FilteredUsers");
            }
        }

        public bool ShowOnlyActive
        {
            get { return this._ShowOnlyActive; }
            // Re-filters with the new flag; switching it off shows unapproved pharmacies again.
            set
            {
                this._ShowOnlyActive = value;
                this.FilterApotheken();
                this.NotifyPropertyChanged("FilteredUsers");
            }
        }

        public string ApothekenFilterText
        {
            get
            {
                return this._ApothekenFilterText;
            }
            set
            {
                this._ApothekenFilterText = value;

                //Treffer filtern
                this.FilterApotheken();

                this.NotifyPropertyChanged("ApothekenFilterText");
            }
        }

        public MiniWebShop.ShopService.Apotheke SelectedApotheke
        {
            get
            {
                return this._SelectedApotheke;
            }

            // A non-null selection only starts the detail load. SelectedApoUserDetails is replaced
            // later, when the service answers, so until then the previous details stay in place.
            set
            {
                this._SelectedApotheke = value;

                if (value == null)
                {
                    this.SelectedApoUserDetails = null;
                }
                else
                {
                    this.LoadApothekenDetails(value.Username);
                }

                this.UpdateCommands();
                this.NotifyPropertyChanged("SelectedApotheke");
            }
        }

        public ApoProfileViewModel SelectedApoUserDetails
        {
            get
            {
                return this._SelectedApoUserDetails;
            }
            // Handlers are detached from the old detail model before it is replaced, so a
            // discarded model can no longer change the list through Commit or Undo.
            private set
            {
                if (this._SelectedApoUserDetails != null)
                {
                    this._SelectedApoUserDetails.Commit -= this.SelectedApoUserDetails_Commit;
                    this._SelectedApoUserDetails.Undo -= this.SelectedApoUserDetails_Undo;
                }

                this._SelectedApoUserDetails = value;
                if (this._SelectedApoUserDetails != null)
                {
                    this._SelectedApoUserDetails.Commit += this.SelectedApoUserDetails_Commit;
                    this._SelectedApoUserDetails.Undo += this.SelectedApoUserDetails_Undo;
                }


                this.NotifyPropertyChanged("SelectedApoUserDetails");
            }
        }

        public RelayCommand AddApothekeCommand
        {
            get;
            private set;
        }
        public RelayCommand DeleteApothekeCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// ShowOnlyActive is set while Users is still null, so the filter just yields null. The
        /// list arrives later from the asynchronous LoadUsers.
        /// </summary>
        public AdminApothekenverwaltungViewModel()
        {
            this.ShowOnlyActive = true;
            this.CreateCommands();
            this.LoadUsers();
        }

        #region Commands
        private void CreateCommands()
        {
            AddApothekeCommand = new RelayCommand(AddApothekeCommand_execute, AddApothekeCommand_canExecute);
            DeleteApothekeCommand = new RelayCommand(DeleteApothekeCommand_execute, DeleteApothekeCommand_canExecute);
        }

        /// <summary>
        /// Only opens the prompt; the deletion itself happens in the Closed handler.
        /// </summary>
        private void DeleteApothekeCommand_execute()
        {
            RadWindow.Prompt(new DialogParameters()
            {
                Header = "Bestätigung",
                Content = " Zur Bestätigung den Benutzernamen der zu \n löschenden Apotheke eingeben:",
                DefaultPromptResultValue = String.Empty,
                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = App.Current.MainWindow,
                Closed = dlgDeletionConfirmed
            });
        }

        /// <summary>
        /// Cancelling the dialog does nothing. The typed text must equal the username exactly under
        /// the ordinal, case-sensitive comparison of ==. For example, typing 'Apo1' for user 'apo1'
        /// shows the error message and deletes nothing.
        /// </summary>
        private void dlgDeletionConfirmed(object sender, WindowClosedEventArgs e)
        {
            if (e.DialogResult == true)
            {
                if (e.PromptResult == SelectedApotheke.Username)
                {
                    this.WS_RemoveApotheke(SelectedApotheke);
                }
                else
                {
                    FcMessageBox.ShowMessageBox("Fehler", "\n Der Benutzername wurde nicht korrekt eingegeben \n");
                }
            }
        }

        /// <summary>
        /// Async void, so callers cannot await it; the list refresh happens inside the completion
        /// handler.
        /// </summary>
        private async void WS_RemoveApotheke(ShopService.Apotheke userApotheke)
        {
            App.Current.StatusBar.SetStatusText("Apotheke wird gelöscht", "WS_RemoveApotheke");
            App.Current.StatusBar.StartLoading();

            if (userApotheke != null)
            {
                AsyncWSResult<MiniWebShop.ShopService.DeleteApothekenUserResponse> result =
                    await ServiceFactory.Instance.CallWebservice<MiniWebShop.ShopService.DeleteApothekenUserResponse>(
                        service => service.DeleteApothekenUserAsync(userApotheke));

                if (result.IsSuccessful)
                {
                    this.WSCompl_RemoveApotheke(result.Data, userApotheke.Username);
                }
                else
                {
                    App.Current.StatusBar.SetStatusText($"Apotheke \"{userApotheke.Username}\" konnte nicht entfernt werden: {result.Error.Message}", System.Windows.Media.Colors.Red, "WS_RemoveApotheke");
                    App.Current.StatusBar.StopLoading();
                }
            }
        }

        private void WSCompl_RemoveApotheke(MiniWebShop.ShopService.DeleteApothekenUserResponse data, String username)
        {
            // The service reports its outcome as a code: 0 means removed, -2 logs the current user
            // out, and any other value only shows the failure.
            if (data.Body.DeleteApothekenUserResult == 0)
            {
                this.UpdateApoList();

                App.Current.StatusBar.SetStatusText($"Apotheke \"{username}\" wurde erfolgreich entfernt.", System.Windows.Media.Colors.Green, "WSCompl_RemoveApotheke");
            }
            else
            {
                if (data.Body.DeleteApothekenUserResult == -2)
                {
                    MiniWebShop.Page.Current.LogoutUser();
                }

                App.Current.StatusBar.SetStatusText($"Apotheke  \"{username}\" konnte nicht entfernt werden.", System.Windows.Media.Colors.Red, "WSCompl_RemoveApotheke");
            }

            App.Current.StatusBar.StopLoading();
        }

        /// <summary>
        /// Clears the selection and the filter text before refetching, so the deleted entry cannot
        /// stay selected and the reloaded list is not narrowed by name. ShowOnlyActive is left as
        /// it was.
        /// </summary>
        private void UpdateApoList()
        {
            this.SelectedApotheke = null;
            this.SelectedApoUserDetails = null;
            this.ApothekenFilterText = "";
            this.FilterApotheken();
            this.LoadUsers();
        }

        private bool DeleteApothekeCommand_canExecute()
        {
            return !this.IsBusy && this.SelectedApotheke != null;
        }

        /// <summary>
        /// The null-conditional calls cover property setters that run before CreateCommands has
        /// assigned the commands.
        /// </summary>
        private void UpdateCommands()
        {
            this.AddApothekeCommand?.RaiseCanExecuteChanged();
            this.DeleteApothekeCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Combines a case-insensitive substring match on DisplayName with, when ShowOnlyActive is
        /// set, a check of IsApproved. With text 'nord' and ShowOnlyActive true, an approved
        /// 'Apotheke Nord' stays, while an unapproved 'Nordapo' and an approved 'Linden' drop out.
        /// An empty text skips the name check, and a null Users yields null.
        /// </summary>
        private void FilterApotheken()
        {
            if (String.IsNullOrEmpty(this.ApothekenFilterText) || this.Users == null)
            {
                if (this.ShowOnlyActive && this.Users != null)
                {
                    // Where returns a deferred query, so IsApproved and the filter text are read
                    // each time the view enumerates it, not copied once here.
                    this.FilteredUsers = this.Users.Where(item => item.IsApproved);
                }
                else
                {
                    this.FilteredUsers = this.Users;
                }

            }
            else
            {
                if (this.ShowOnlyActive)
                    this.FilteredUsers = this.Users.Where(item => item.DisplayName.IndexOf(this.ApothekenFilterText, StringComparison.OrdinalIgnoreCase) >= 0 && item.IsApproved);
                else
                    this.FilteredUsers = this.Users.Where(item => item.DisplayName.IndexOf(this.ApothekenFilterText, StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }

        /// <summary>
        /// IsBusy is set here and reset by the completion handler, or here when the call fails;
        /// both also stop the status bar loading indicator.
        /// </summary>
        private async void LoadUsers()
        {
            App.Current.StatusBar.SetStatusText("Apotheken werden geladen", "LoadUsers");
            App.Current.StatusBar.StartLoading();
            this.IsBusy = true;

            AsyncWSResult<MiniWebShop.ShopService.GetApothekenUsersResponse> result =
                await ServiceFactory.Instance.CallWebservice<MiniWebShop.ShopService.GetApothekenUsersResponse>(
                    service => service.GetApothekenUsersAsync());

            if (result.IsSuccessful)
            {
                this.service_GetApothekenUsersCompleted(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "LoadUsers");
                App.Current.StatusBar.StopLoading();
                this.IsBusy = false;
            }
        }

        //Apotheken Details laden
        private async void LoadApothekenDetails(string userName)
        {
            App.Current.StatusBar.SetStatusText("Apothekendetails werden geladen", "LoadApothekenDetails");
            App.Current.StatusBar.StartLoading();
            this.IsBusy = true;

            var result = await ServiceFactory.Instance.CallWebservice<MiniWebShop.ShopService.GetApothekenUserDetailsResponse>(
                    service => service.GetApothekenUserDetailsAsync(userName, true));
            if (result.IsSuccessful)
            {
                if (this.SelectedApotheke != null && this.SelectedApotheke.Username == userName)
                {
                    this.service_GetApothekenUserDetailsCompleted(result.Data);
                }
                else
                {
                    App.Current.StatusBar.StopLoading();
                    this.IsBusy = false;
                }
            }
            else
            {
                App.Current.StatusBar.SetStatusText($"Fehler: {result.Error.Message}", System.Windows.Media.Colors.Red, "LoadApothekenDetails");
                App.Current.StatusBar.StopLoading();
                this.IsBusy = false;
            }
        }

        //Apotheken Details geladen
        private void service_GetApothekenUserDetailsCompleted(ShopService.GetApothekenUserDetailsResponse response)
        {
            if (response.Body.GetApothekenUserDetailsResult == 0)
            {
                // The flag is true when the profile has no XML email, for example null, empty or
                // only spaces. It is set on the model before the view model wraps it.
                response.Body.user.Profile.IsUsingWcfInterface = String.IsNullOrWhiteSpace(response.Body.user.Profile.XmlEmail);
                this.SelectedApoUserDetails = new ApoProfileViewModel(response.Body.user);

                App.Current.StatusBar.SetStatusText(String.Format(System.Globalization.CultureInfo.CurrentCulture, "Details geladen"), "service_GetApothekenUserDetailsCompleted");
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Apothekendetails", System.Windows.Media.Colors.Red, "service_GetApothekenUserDetailsCompleted");
            }

            App.Current.StatusBar.StopLoading();
            this.IsBusy = false;
        }

        //Apotheken geladen
        private void service_GetApothekenUsersCompleted(ShopService.GetApothekenUsersResponse response)
        {
            if (response.Body.GetApothekenUsersResult == 0)
            {
                // Sorted by DisplayName and materialised with ToArray, so later filtering and
                // Union work on a fixed snapshot of the response.
                this.Users = response.Body.apos.OrderBy(apo => apo.DisplayName).ToArray();

                App.Current.StatusBar.SetStatusText(String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} Apotheken geladen.", response.Body.apos.Count), "service_GetApothekenUsersCompleted");
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden der Apotheken", System.Windows.Media.Colors.Red, "service_GetApothekenUsersCompleted");
            }

            App.Current.StatusBar.StopLoading();
            this.IsBusy = false;
        }
        #endregion

        #region ContextMenu-Commands
        /// <summary>
        /// The selection is cleared before the draft is created, because clearing it sets the
        /// details to null and would otherwise discard the new draft.
        /// </summary>
        private void AddApothekeCommand_execute()
        {
            if (this.AddApothekeCommand.CanExecute(null))
            {
                this.SelectedApotheke = null;
                this.SelectedApoUserDetails = new ApoProfileViewModel(MiniWebShop.ShopService.User.CreateEmpty());
                this.SelectedApoUserDetails.IsNew = true;
            }
        }

        /// <summary>
        /// For a new pharmacy, a summary entry is built from the saved profile and added to the
        /// list. Otherwise the edited profile fields are copied onto the entry already listed, so
        /// the list shows them without a reload.
        /// </summary>
        private void SelectedApoUserDetails_Commit(object sender, EventArgs e)
        {
            if (this.SelectedApoUserDetails.IsNew)
            {
                var newApotheke = new MiniWebShop.ShopService.Apotheke
                {
                    ID = this.SelectedApoUserDetails.Model.Key,
                    Name = this.SelectedApoUserDetails.Model.Profile.Nachname,
                    IsApproved = true,
                    Ort = this.SelectedApoUserDetails.Model.Profile.Ort,
                    Username = this.SelectedApoUserDetails.Model.Name
                };
                // Union yields a lazy sequence of the old list plus the new entry, and assigning
                // it to Users re-runs the filter. Selecting the new entry then loads its details
                // from the service by username.
                this.Users = this.Users.Union(new[] { newApotheke });
                this.SelectedApotheke = newApotheke;
            }
            else
            {
                // Approval is the inverse of the lockout flag, so a locked-out account shows as
                // inactive.
                this.SelectedApotheke.IsApproved = !this.SelectedApoUserDetails.Model.IsLockedOut;
                this.SelectedApotheke.Name = this.SelectedApoUserDetails.Model.Profile.Nachname;
                this.SelectedApotheke.Ort = this.SelectedApoUserDetails.Model.Profile.Ort;
                this.SelectedApotheke.Installationsdatum = this.SelectedApoUserDetails.Model.Profile.Installationsdatum;
                this.SelectedApotheke.Kuendigungsdatum = this.SelectedApoUserDetails.Model.Profile.Kuendigungssdatum;
                this.SelectedApotheke.TestphaseAnfang = this.SelectedApoUserDetails.Model.Profile.AnfangTestphase;
                this.SelectedApotheke.TestphaseEnde = this.SelectedApoUserDetails.Model.Profile.EndeTestphase;
                // Raised only after all test-phase dates have been copied, so anything derived
                // from them is re-read with the new values.
                this.SelectedApotheke.RaiseIsTestzugangAbgelaufenChanged();
            }
        }

        /// <summary>
        /// Only a draft is discarded here, because clearing the selection also sets the details to
        /// null. Undo on an existing entry changes nothing in the list.
        /// </summary>
        private void SelectedApoUserDetails_Undo(object sender, EventArgs e)
        {
            if (this.SelectedApoUserDetails.IsNew)
            {
                this.SelectedApotheke = null;
            }
        }

        /// <summary>
        /// Adding is blocked while a load runs or while the current detail model is saving.
        /// </summary>
        private bool AddApothekeCommand_canExecute()
        {
            return !this.IsBusy && (this.SelectedApoUserDetails == null || !this.SelectedApoUserDetails.IsSaving);
        }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
