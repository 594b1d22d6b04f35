/*
 * Drives the customer-role admin screen: selecting a pharmacy loads its price-list and
 * shopping-cart roles from the shop web service, derives the known customers from those roles, and
 * lets staff move one customer into a role of either kind. Setters raise PropertyChanged for
 * themselves and for any derived list that depends on them. The view model listens to its own
 * event, so every change re-evaluates which add commands are enabled. Service responses carry
 * numeric result codes: 0 is handled as success and -2 logs the user out. AlleApotheken must be
 * loaded before a pharmacy can be chosen, and roles must be loaded before customers can be
 * assigned.
 */
using Galtania.Framework.Windows.MVVM.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;


namespace MiniWebShop.Pages.Verwaltung.ViewModels
{
    public class AdminRollenVerwaltungViewModel : INotifyPropertyChanged
    {
		#region Fields (13)

        private ObservableCollection<MiniWebShop.ShopService.RoleDetailsWithCustomers> _AllePreislistenRollen;
        private ObservableCollection<MiniWebShop.ShopService.RoleDetailsWithCustomers> _AlleWarenkorbRollen;
        /// <summary>
        /// Every distinct customer found in any price-list or cart role of the selected pharmacy,
        /// sorted by display name; it is rebuilt only when roles load.
        /// </summary>
        private IEnumerable<MiniWebShop.ShopService.CustomerProfile> _AlleKunden;
        private MiniWebShop.ShopService.CustomerProfile _SelectedKundeNotInPreisliste;
        private MiniWebShop.ShopService.CustomerProfile _SelectedKundeNotInWarenkorb;
        private MiniWebShop.ShopService.RoleDetailsWithCustomers _SelectedPreisliste;
        private MiniWebShop.ShopService.RoleDetailsWithCustomers _SelectedWarenkorb;
        private MiniWebShop.ShopService.Apotheke _SelectedApo;
        private ObservableCollection<MiniWebShop.ShopService.Apotheke> _AlleApotheken;
        private bool _IsBusy;
        /// <summary>
        /// The subset of _AlleKunden whose display name matches _DiagnoseFilterText, or the whole
        /// of _AlleKunden when no filter text is set.
        /// </summary>
        private IEnumerable<MiniWebShop.ShopService.CustomerProfile> _FilteredDiagnoseCustomers;
        private MiniWebShop.ShopService.CustomerProfile _SelectedDiagnoseCustomer;
        private string _DiagnoseFilterText;

		#endregion Fields

		#region Properties (17)


        public ObservableCollection<MiniWebShop.ShopService.RoleDetailsWithCustomers> AllePreislistenRollen
        {
            get { return _AllePreislistenRollen; }
            set
            {
                _AllePreislistenRollen = value;
                NotifyPropertyChanged("AllePreislistenRollen");
            }
        }

        public ObservableCollection<MiniWebShop.ShopService.RoleDetailsWithCustomers> AlleWarenkorbRollen
        {
            get { return _AlleWarenkorbRollen; }
            set
            {
                _AlleWarenkorbRollen = value;
                NotifyPropertyChanged("AlleWarenkorbRollen");
            }
        }

        public IEnumerable<MiniWebShop.ShopService.CustomerProfile> AlleKunden
        {
            get { return _AlleKunden; }
            // Besides its own notification, this raises notifications for the two "not in role"
            // lists, because both are computed from AlleKunden on every read.
            set
            {
                _AlleKunden = value;
                NotifyPropertyChanged("AlleKunden");
                NotifyPropertyChanged("KundenNotInSelectedPreisliste");
                NotifyPropertyChanged("KundenNotInSelectedWarenkorb");
            }
        }

        public IEnumerable<MiniWebShop.ShopService.CustomerProfile> KundenNotInSelectedPreisliste
        {
            get
            {
                // Null when no price list is selected. Otherwise it lazily filters AlleKunden,
                // matching customers with whatever equality CustomerProfile defines; e.g.
                // AlleKunden {A, B, C} with the list holding {B} yields {A, C}.
                return SelectedPreisliste != null && AlleKunden != null ? AlleKunden.Where(kunde => !SelectedPreisliste.AssociatedCustomers.Contains(kunde)) : null;
            }
        }

        public IEnumerable<MiniWebShop.ShopService.CustomerProfile> KundenNotInSelectedWarenkorb
        {
            get
            {
                // Same rule as KundenNotInSelectedPreisliste, applied to the selected
                // shopping-cart role.
                return SelectedWarenkorb != null && AlleKunden != null ? AlleKunden.Where(kunde => !SelectedWarenkorb.AssociatedCustomers.Contains(kunde)) : null;
            }
        }

        public MiniWebShop.ShopService.CustomerProfile SelectedKundeNotInPreisliste
        {
            get { return _SelectedKundeNotInPreisliste; }
            set
            {
                _SelectedKundeNotInPreisliste = value;
                NotifyPropertyChanged("SelectedKundeNotInPreisliste");
            }
        }

        public MiniWebShop.ShopService.CustomerProfile SelectedKundeNotInWarenkorb
        {
            get { return _SelectedKundeNotInWarenkorb; }
            set
            {
                _SelectedKundeNotInWarenkorb = value;
                NotifyPropertyChanged("SelectedKundeNotInWarenkorb");
            }
        }

        public MiniWebShop.ShopService.RoleDetailsWithCustomers SelectedPreisliste
        {
            get { return _SelectedPreisliste; }
            set
            {
                _SelectedPreisliste = value;
                NotifyPropertyChanged("SelectedPreisliste");
                // The "not in list" set depends on which list is selected, so bound views are told
                // to read it again.
                NotifyPropertyChanged("KundenNotInSelectedPreisliste");
            }
        }

        public MiniWebShop.ShopService.RoleDetailsWithCustomers SelectedWarenkorb
        {
            get { return _SelectedWarenkorb; }
            set
            {
                _SelectedWarenkorb = value;
                NotifyPropertyChanged("SelectedWarenkorb");
                NotifyPropertyChanged("KundenNotInSelectedWarenkorb");
            }
        }

        /// <summary>
        /// Choosing a pharmacy reloads its roles and reapplies the diagnosis filter.
        /// </summary>
        public MiniWebShop.ShopService.Apotheke SelectedApo
        {
            get { return _SelectedApo; }
            set 
            {
                _SelectedApo = value;
                IsBusy = true;
                // UpdateRoles is async void and returns at its first await. The roles therefore
                // arrive after this setter has finished, and the FilterDiagnoseCustomers call
                // below only sees the AlleKunden that UpdateRoles has just cleared to null. The
                // completion handler filters again once data exists.
                UpdateRoles();
                FilterDiagnoseCustomers();
                IsBusy = false;
                NotifyPropertyChanged("SelectedApo");

            }
        }

        public ObservableCollection<MiniWebShop.ShopService.Apotheke> AlleApotheken
        {
            get { return _AlleApotheken; }
            set
            {
                _AlleApotheken = value;
                NotifyPropertyChanged("AlleApotheken");
            }
        }

        /// <summary>
        /// Mirrors the flag into the application status bar, starting or stopping its loading
        /// indicator on every assignment, even when the value does not change.
        /// </summary>
        public bool IsBusy
        {
            get { return _IsBusy; }
            set
            {
                _IsBusy = value;

                if (value)
                    App.Current.StatusBar.StartLoading();
                else
                    App.Current.StatusBar.StopLoading();

                NotifyPropertyChanged("IsBusy");
            }
        }

        public IEnumerable<MiniWebShop.ShopService.CustomerProfile> FilteredDiagnoseCustomers
        {
            get { return _FilteredDiagnoseCustomers; }
            set
            {
                _FilteredDiagnoseCustomers = value;
                NotifyPropertyChanged("FilteredDiagnoseCustomers");
            }
        }

        public MiniWebShop.ShopService.CustomerProfile SelectedDiagnoseCustomer
        {
            get { return _SelectedDiagnoseCustomer; }
            set
            {
                _SelectedDiagnoseCustomer = value;
                NotifyPropertyChanged("SelectedDiagnoseCustomer");
                // Both diagnosis lists are computed from the selected customer on read, so they
                // are re-notified along with it.
                NotifyPropertyChanged("SelectedDiagnosePreislisten");
                NotifyPropertyChanged("SelectedDiagnoseWarenkoerbe");
            }
        }

        /// <summary>
        /// Lists every member of each price list that contains the selected diagnosis customer,
        /// including that customer. Nothing is de-duplicated: a customer A in lists {A, B} and {A,
        /// C} yields [A, B, A, C].
        /// </summary>
        public IEnumerable<MiniWebShop.ShopService.CustomerProfile> SelectedDiagnosePreislisten
        {
            get
            {
                if (SelectedDiagnoseCustomer == null)
                    return null;

                List<MiniWebShop.ShopService.CustomerProfile> customers = new List<MiniWebShop.ShopService.CustomerProfile>();

                foreach (MiniWebShop.ShopService.RoleDetailsWithCustomers r in AllePreislistenRollen.Where(r => r.AssociatedCustomers.Contains(SelectedDiagnoseCustomer)))
                {
                    if (r.AssociatedCustomers != null)
                        customers.AddRange(r.AssociatedCustomers);
                }
                
                return customers;
            }
        }

        /// <summary>
        /// Same collection rule as SelectedDiagnosePreislisten, applied to the shopping-cart roles.
        /// </summary>
        public IEnumerable<MiniWebShop.ShopService.CustomerProfile> SelectedDiagnoseWarenkoerbe
        {
            get
            {
                if(SelectedDiagnoseCustomer == null)
                    return null;

                List<MiniWebShop.ShopService.CustomerProfile> customers = new List<MiniWebShop.ShopService.CustomerProfile>();

                foreach(MiniWebShop.ShopService.RoleDetailsWithCustomers r in AlleWarenkorbRollen.Where(r => r.AssociatedCustomers.Contains(SelectedDiagnoseCustomer)))
                {
                    if (r.AssociatedCustomers != null)
                        customers.AddRange(r.AssociatedCustomers);
                }
                return customers;
            }
        }

        public string DiagnoseFilterText
        {
            get { return _DiagnoseFilterText; }
            set
            {
                _DiagnoseFilterText = value;
                // The filter runs before the notification, so a view reacting to
                // DiagnoseFilterText already finds FilteredDiagnoseCustomers updated.
                FilterDiagnoseCustomers();
                NotifyPropertyChanged("DiagnoseFilterText");
            }
        }

		#endregion Properties

        public ActionCommand UpdateAposCommand { get; private set; }
        public ActionCommand AddToPreislisteCommand { get; private set; }
        public ActionCommand AddToWarenkorbCommand { get; private set; }

		#region Constructors (1)

        /// <summary>
        /// Wires the three commands to their handlers and subscribes to the instance's own
        /// PropertyChanged event.
        /// </summary>
        public AdminRollenVerwaltungViewModel()
		{
            UpdateAposCommand = new ActionCommand(updateAposCommand_Execute, true) { DisplayText = "Apotheken aktualisieren" };
            AddToPreislisteCommand = new ActionCommand(addToPreislisteCommand_Execute, false) { DisplayText = "Kunde zu Preisliste hinzufügen" };
            AddToWarenkorbCommand = new ActionCommand(addToWarenkorbCommand_Execute, false) { DisplayText = "Kunde zu Warenkorb hinzufügen" };

            // Because of this subscription PropertyChanged always has at least one handler, and
            // every raised property name, IsBusy included, recomputes command enablement.
            this.PropertyChanged += new PropertyChangedEventHandler(self_PropertyChanged);
        }

		#endregion Constructors

		#region Methods (12)

        private void self_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SetCommandsEnabled();
        }

        /// <summary>
        /// Each add command needs a pharmacy, a customer outside the chosen role, and a chosen role
        /// of that kind; this mirrors the guard in each execute handler.
        /// </summary>
        private void SetCommandsEnabled()
        {
            AddToPreislisteCommand.IsEnabled = 
                SelectedApo != null && 
                SelectedKundeNotInPreisliste != null && 
                SelectedPreisliste != null;
            
            AddToWarenkorbCommand.IsEnabled = 
                SelectedApo != null && 
                SelectedKundeNotInWarenkorb != null && 
                SelectedWarenkorb != null;
        }

        /// <summary>
        /// Clears the pharmacy list before the call. On a successful transport result, the response
        /// handler fills the list and re-enables UpdateAposCommand. On a transport failure, the
        /// error is shown in red here and the command is re-enabled, so the user can retry.
        /// </summary>
        public async void UpdateApos()
        {
            AlleApotheken = null;

            AsyncWSResult<ShopService.GetApothekenUsersResponse> result =
                await ServiceFactory.Instance.CallWebservice<ShopService.GetApothekenUsersResponse>(service =>
                    service.GetApothekenUsersAsync());

            if (result.IsSuccessful)
                service_GetApothekenUsersCompleted(result.Data);
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "UpdateApos");
                UpdateAposCommand.IsEnabled = true;
            }
        }

        /// <summary>
        /// Clears all role and customer data first, so views never show another pharmacy's roles
        /// while the request is pending. With no pharmacy selected, everything simply stays
        /// cleared.
        /// </summary>
        async void UpdateRoles()
        {
            AllePreislistenRollen = null;
            AlleWarenkorbRollen = null;
            AlleKunden = null;

            if (SelectedApo != null)
            {
                AsyncWSResult<ShopService.GetCustomerRolesOfApoResponse> result =
                    await ServiceFactory.Instance.CallWebservice<ShopService.GetCustomerRolesOfApoResponse>(service =>
                        service.GetCustomerRolesOfApoAsync(SelectedApo.ID));

                if (result.IsSuccessful)
                {
                    service_GetCustomerRolesOfApoCompleted(result.Data);
                    App.Current.StatusBar.SetStatusText("Rollen der Apotheke geladen", "UpdateRoles");
                }
                else
                    App.Current.StatusBar.SetStatusText("Rollen konnten nicht geladen werden", "UpdateRoles");
            }
        }

        /// <summary>
        /// Matches case-insensitively under the current culture and anywhere in the display name,
        /// so "MÜL" matches "Müller". An empty or null filter passes AlleKunden through unchanged,
        /// including null.
        /// </summary>
        private void FilterDiagnoseCustomers()
        {
            if (string.IsNullOrEmpty(DiagnoseFilterText))
            {
                FilteredDiagnoseCustomers = AlleKunden;
                return;
            }

            FilteredDiagnoseCustomers = AlleKunden == null 
                ? null 
                : AlleKunden.Where(item => item.DisplayName.IndexOf(DiagnoseFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        void service_GetCustomerRolesOfApoCompleted(MiniWebShop.ShopService.GetCustomerRolesOfApoResponse response)
        {
            // Result code 0: both role kinds are sorted by display name, and the customers are
            // gathered from every role into one distinct, sorted sequence.
            if (response.Body.GetCustomerRolesOfApoResult == 0)
            {
                AllePreislistenRollen = response.Body.preislistenRoles == null
                    ? null
                    : new ObservableCollection<MiniWebShop.ShopService.RoleDetailsWithCustomers>(response.Body.preislistenRoles.OrderBy(item => item.DisplayName));

                AlleWarenkorbRollen = response.Body.bestellRoles == null
                    ? null
                    : new ObservableCollection<MiniWebShop.ShopService.RoleDetailsWithCustomers>(response.Body.bestellRoles.OrderBy(item => item.DisplayName));

                // Example: price list P1 {A, B} and cart W1 {B, C} collect [A, B, B, C], which
                // Distinct and OrderBy reduce to {A, B, C}. Duplicate detection uses
                // CustomerProfile's equality.
                List<MiniWebShop.ShopService.CustomerProfile> kunden = new List<MiniWebShop.ShopService.CustomerProfile>();
                if (AllePreislistenRollen != null)
                {
                    foreach (ObservableCollection<MiniWebShop.ShopService.CustomerProfile> customers in AllePreislistenRollen.Select(role => role.AssociatedCustomers))
                    {
                        if (customers != null)
                            kunden.AddRange(customers);
                    }
                }

                if (AlleWarenkorbRollen != null)
                {
                    foreach (ObservableCollection<MiniWebShop.ShopService.CustomerProfile> customers in AlleWarenkorbRollen.Select(role => role.AssociatedCustomers))
                    {
                        if (customers != null)
                            kunden.AddRange(customers);
                    }
                }

                // The result is a deferred query over the local list kunden, so enumerating it
                // re-sorts the same snapshot. Setting it also notifies the two "not in role"
                // lists.
                AlleKunden = kunden.Distinct().OrderBy(item => item.DisplayName);

                // The diagnosis filter is applied again here because the call made from the
                // SelectedApo setter ran before any customers existed.
                FilterDiagnoseCustomers();
            }
            else if (response.Body.GetCustomerRolesOfApoResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else if (response.Body.GetCustomerRolesOfApoResult == -14)
            {
                App.Current.StatusBar.SetStatusText("Keine Kunden für diese Apotheke vorhanden!", System.Windows.Media.Colors.Orange, "service_GetCustomerRolesOfApoCompleted");
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Server-Fehler beim Laden der Rollen", System.Windows.Media.Colors.Red, "service_GetCustomerRolesOfApoCompleted");
            }
        }

        private void service_GetApothekenUsersCompleted(MiniWebShop.ShopService.GetApothekenUsersResponse response)
        {
            if (response.Body.GetApothekenUsersResult == 0)
            {
                if (response.Body.apos != null)
                {
                    // Sorting happens before filtering; Where keeps the sorted order, so only
                    // approved pharmacies remain, in display-name order.
                    AlleApotheken = new ObservableCollection<MiniWebShop.ShopService.Apotheke>(
                        response.Body.apos.OrderBy(apo => apo.DisplayName).Where(apo => apo.IsApproved)
                    );
                }
                else
                {
                    AlleApotheken = null;
                    App.Current.StatusBar.SetStatusText("Keine Apotheken gefunden!", System.Windows.Media.Colors.Red, "service_GetApothekenUsersCompleted");
                }
            }
            else if (response.Body.GetApothekenUsersResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Server-Fehler beim Aktualisieren der Warenkörbe", "service_GetApothekenUsersCompleted");
            }
            // Runs for every result code, so the refresh button comes back and the loading
            // indicator stops even after a server error or a logout.
            UpdateAposCommand.IsEnabled = true;
            IsBusy = false;
        }

        /// <summary>
        /// Runs after the service accepted the move. Locally, p is removed from every price-list
        /// role and then added to rd, so in this view a customer belongs to at most one price list.
        /// The AssociatedCustomers collections are observable, so bound member lists update by
        /// themselves.
        /// </summary>
        void WSCompl_UpdatePreislistengruppe(MiniWebShop.ShopService.UpdatePreislistengruppeResponse response,
                                                                MiniWebShop.ShopService.CustomerProfile p, MiniWebShop.ShopService.RoleDetailsWithCustomers rd)
        {
            if (response.Body.UpdatePreislistengruppeResult == 0)
            {
                foreach (MiniWebShop.ShopService.RoleDetailsWithCustomers role in AllePreislistenRollen)
                {
                    if (role.AssociatedCustomers != null)
                        role.AssociatedCustomers.Remove(p);
                }

                rd.AssociatedCustomers.Add(p);

                NotifyPropertyChanged("KundenNotInSelectedPreisliste");
                _SelectedKundeNotInPreisliste = null;

                // Raising a property name here runs self_PropertyChanged, which recomputes whether
                // AddToPreislisteCommand is enabled.
                NotifyPropertyChanged("SelectedKundeNotInPreisliste");
            }
            else
            {
                // Code -2 logs the user out but still falls through to the status message.
                if (response.Body.UpdatePreislistengruppeResult == -2)
                    Page.Current.LogoutUser();

                App.Current.StatusBar.SetStatusText("Server-Fehler beim Aktualisieren der Preislisten.",
                                                    "WSCompl_UpdatePreislistengruppe");
            }

            IsBusy = false;
        }

        /// <summary>
        /// Shopping-cart counterpart of WSCompl_UpdatePreislistengruppe: on result 0, p leaves
        /// every cart role and joins rd, keeping one cart role per customer in this view.
        /// </summary>
        void service_UpdateBestellgruppeCompleted(MiniWebShop.ShopService.UpdateBestellgruppeResponse response,
                                                                MiniWebShop.ShopService.CustomerProfile p, MiniWebShop.ShopService.RoleDetailsWithCustomers rd)
        {
            if (response.Body.UpdateBestellgruppeResult == 0)
            {
                foreach (MiniWebShop.ShopService.RoleDetailsWithCustomers role in AlleWarenkorbRollen)
                {
                    if(role.AssociatedCustomers != null)
                        role.AssociatedCustomers.Remove(p);
                }

                rd.AssociatedCustomers.Add(p);

                NotifyPropertyChanged("KundenNotInSelectedWarenkorb");
                _SelectedKundeNotInWarenkorb = null;

                NotifyPropertyChanged("SelectedKundeNotInWarenkorb");
            }
            else
            {
                if (response.Body.UpdateBestellgruppeResult == -2)
                    Page.Current.LogoutUser();

                App.Current.StatusBar.SetStatusText("Server-Fehler beim Aktualisieren der Warenkörbe. ", "service_UpdateBestellgruppeCompleted");
            }

            IsBusy = false;

        }

        /// <summary>
        /// UpdateApos runs synchronously up to its first await, so the command is disabled while
        /// the request is in flight. Both completion paths turn it back on.
        /// </summary>
        void updateAposCommand_Execute(object parameter)
        {            
            UpdateApos();
            UpdateAposCommand.IsEnabled = false;
        }

        /// <summary>
        /// The selected role and customer are copied into locals before the await. The result
        /// handler therefore updates exactly the pair that was sent, even if the user changes the
        /// selection while the call runs.
        /// </summary>
        async void addToPreislisteCommand_Execute(object parameter)
        {
            IsBusy = true;

            MiniWebShop.ShopService.RoleDetailsWithCustomers rd = SelectedPreisliste;
            MiniWebShop.ShopService.CustomerProfile p = SelectedKundeNotInPreisliste;

            // Repeats the enablement rule, because the selection can change between the command
            // being enabled and being executed.
            if (SelectedApo != null && p != null && rd != null)
            {
                AsyncWSResult<MiniWebShop.ShopService.UpdatePreislistengruppeResponse> asyncResult =
                    await ServiceFactory.Instance.CallWebservice<MiniWebShop.ShopService.UpdatePreislistengruppeResponse>(service =>
                        service.UpdatePreislistengruppeAsync(SelectedApo.ID, p, rd));

                if (asyncResult.IsSuccessful)
                    WSCompl_UpdatePreislistengruppe(asyncResult.Data, p, rd);
                else
                    App.Current.StatusBar.SetStatusText("Server-Fehler beim Aktualisieren der Preislisten", "addToPreislisteCommand_Execute");
            }
            
            // Also runs when the guard fails or the transport call fails, so the loading indicator
            // always stops for this command.
            IsBusy = false;
        }

        /// <summary>
        /// Shopping-cart counterpart of addToPreislisteCommand_Execute, with the same capture of
        /// role and customer into locals before the await.
        /// </summary>
        async void addToWarenkorbCommand_Execute(object parameter)
        {
            IsBusy = true;

            MiniWebShop.ShopService.RoleDetailsWithCustomers rd = SelectedWarenkorb;
            MiniWebShop.ShopService.CustomerProfile p = SelectedKundeNotInWarenkorb;


            if (SelectedApo != null && p != null && rd != null)
            {
                AsyncWSResult<MiniWebShop.ShopService.UpdateBestellgruppeResponse> asyncResult =
                    await ServiceFactory.Instance.CallWebservice<MiniWebShop.ShopService.UpdateBestellgruppeResponse>(service =>
                        service.UpdateBestellgruppeAsync(SelectedApo.ID, p, rd));

                if (asyncResult.IsSuccessful)
                    service_UpdateBestellgruppeCompleted(asyncResult.Data, p, rd);
                else
                    App.Current.StatusBar.SetStatusText("Server-Fehler beim Aktualisieren der Warenkörbe", "addToWarenkorbCommand_Execute");
                
                // This reset sits inside the guarded block, so only calls that pass the guard
                // clear the busy flag here.
                IsBusy = false;
            }
        }

		#endregion Methods

		#region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name; with no subscribers the call does
        /// nothing. Names are plain strings, so a renamed property must be changed here by hand.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

		#endregion INotifyPropertyChanged Members
    }
}
