/*
 * Shows the full list of rights from the web service in a grid and marks which of them the
 * selected customer profile holds. On request it copies the marked rights back into that profile.
 * Load fetches the rights asynchronously, and the completion handler refills the shared allrights
 * collection that the grid displays. It then calls UpdateRights, and so does the Profile setter,
 * so the grant flags match the profile whichever of the two happens last. The checkbox handlers
 * keep dependent rights in step, and DoWriteBack replaces the profile's rights list with the
 * granted entries.
 */
#region Using Directives

using MiniWebShop.ShopService;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Linq;

#endregion

namespace MiniWebShop.Pages.Verwaltung
{
    public partial class RechteVerwaltung : BaseMiniWebShopPanel
    {
        /// <summary>
        /// Backing field for Profile; null means no profile is selected, which makes UpdateRights
        /// clear every flag and disable the grid.
        /// </summary>
        CustomerProfile profile;

        internal CustomerProfile Profile
        {
            get
            {
                return profile;
            }
            set
            {
                profile = value;
                // Reapplies the grant flags as soon as a profile (or null) is assigned, so the
                // grid never shows the previous profile's rights.
                UpdateRights();
            }
        }

        /// <summary>
        /// The grid's one item source, assigned in the constructor; it is cleared and refilled in
        /// place, never replaced, so the binding stays attached.
        /// </summary>
        readonly ObservableCollection<Right> allrights = new ObservableCollection<Right>();

        public RechteVerwaltung()
        {
            InitializeComponent();
            this.dgRights.ItemsSource = allrights;
        }

        public void UserControl_Loaded(object sender, EventArgs e)
        {
            Load();
        }

        async void WS_GetAllRights()
        {
            // On success the response goes to WSCompl_GetAllRights; on a failed call only a red
            // status message is shown and the grid keeps its current rows.
            var result = await ServiceFactory.Instance.CallWebservice(service => service.GetAllRightsAsync());

            if (result.IsSuccessful)
                WSCompl_GetAllRights(result.Data);
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "WS_GetAllRights");
            }
        }

        void WSCompl_GetAllRights(GetAllRightsResponse response)
        {
            // Result code 0 means success and -2 forces a logout; any other code is ignored
            // without a message.
            if (response.Body.GetAllRightsResult == 0)
            {
                allrights.Clear();
                bool viewpricesallowed = false;
                // Sorted by Sorting, then by VisibleName, e.g. two rights with Sorting 1 named "B"
                // and "A" appear as A, B.
                foreach (Right right in response.Body.rights.OrderBy(item => item.Sorting).ThenBy(item => item.VisibleName))
                {
                    allrights.Add(right);
                    // Every right starts enabled; only IsPriceSavingVisible may be switched off
                    // below.
                    right.IsEnabled = true;
                    if (right.Name.Equals("IsViewPricesAllowed"))
                    {
                        // Reads the grant flag as delivered by the service, before UpdateRights
                        // overwrites the flags with the profile's rights.
                        viewpricesallowed = right.IsGranted;
                    }
                }
                if (viewpricesallowed == false)
                {
                    // The response array holds the same Right objects that were added to
                    // allrights, so disabling one here also disables its grid row.
                    foreach (Right right in response.Body.rights)
                    {
                        if (right.Name.Equals("IsPriceSavingVisible"))
                        {
                            right.IsEnabled = false;
                        }
                    }
                }
                UpdateRights();
            }
            else
            {
                if (response.Body.GetAllRightsResult == -2)
                    Page.Current.LogoutUser();
            }
        }

        void UpdateRights()
        {
            if (profile != null)
            {
                // A right counts as granted only if the profile holds an entry with the same Id;
                // every flag is reset first so rights the profile lacks are unticked.
                foreach (Right right in allrights)
                {
                    right.IsGranted = false;
                    foreach (Right accessRight in Profile.Rights)
                    {
                        if (right.Id.Equals(accessRight.Id))
                        {
                            right.IsGranted = true;
                            // The first match is enough, so duplicate Ids in the profile have no
                            // further effect.
                            break;
                        }
                    }
                }
                this.txtUsername.Text = profile.Username;
                this.dgRights.IsEnabled = true;
            }
            else
            {
                foreach (Right right in allrights)
                {
                    right.IsGranted = false;
                }
                this.txtUsername.Text = "###";
                this.dgRights.IsEnabled = false;
            }
        }

        /// <summary>
        /// Only IsGranted is checked, so a right that is disabled but still ticked is copied into
        /// the profile as well.
        /// </summary>
        public void DoWriteBack()
        {
            if (profile != null)
            {
                // Cleared first so rights unticked in the grid drop out of the profile.
                profile.Rights.Clear();

                foreach (Right right in allrights)
                {
                    if (right.IsGranted)
                        profile.Rights.Add(right);
                }
            }

        }

        public override void Load()
        {
            // Starts the call and returns at once; the grid fills only when the response arrives.
            WS_GetAllRights();
        }

        public override string Title => "Rechteverwaltung";

        private void CheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                // Only checkboxes whose Tag carries the row's Right take part; any other sender is
                // ignored.
                if (cb.Tag is Right)
                {
                    Right right = cb.Tag as Right;
                    //If one enables 'Create Sub Accounts' all other rights will be switched off
                    if (right.Name.Equals("IsCreateSubAccountsAllowed"))
                    {
                        foreach (Right r in allrights)
                        {
                            //If one can create subaccounts the special rights for adding to the cart and ordering also must not be set
                            if (r.Name.Equals("IsAddToWarenkorbAllowed") || r.Name.Equals("IsOrderAllowed"))
                            {
                                r.IsGranted = false;
                            }
                            //If one can create subaccounts, it can be configured if these must have an own email domain or not
                            if (r.Name.Equals("FirmenkundenUnterkundenCanHaveAnyEmailDomain"))
                            {
                                r.IsEnabled = true;
                            }
                        }
                    }
                    //If one enables the right to see the prices the option to see and change savings and overhead among others (IsPriceSavingVisible) is to be enabled as well
                    if (right.Name.Equals("IsViewPricesAllowed"))
                    {
                        // This only makes the option selectable; it stays ungranted until the user
                        // ticks it.
                        foreach (Right r in allrights)
                        {
                            if (r.Name.Equals("IsPriceSavingVisible"))
                            {
                                r.IsEnabled = true;
                            }
                        }
                    }
                }
            }
        }

        private void CheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                if (cb.Tag is Right)
                {
                    Right right = cb.Tag as Right;
                    //If one disables the right to see the prices automatically the right to see and change savings and overhead (and among others) has to be disabled
                    if (right.Name.Equals("IsViewPricesAllowed"))
                    {
                        foreach (Right r in allrights)
                        {
                            if (r.Name.Equals("IsPriceSavingVisible"))
                            {
                                // Both revoked and disabled, so the option cannot stay granted or
                                // be ticked while prices are hidden.
                                r.IsGranted = false;
                                r.IsEnabled = false;
                            }
                        }
                    }
                    //If one disables subaccounts the option if they need an own email domain should also be disabled
                    if (right.Name.Equals("IsCreateSubAccountsAllowed"))
                    {
                        foreach (Right r in allrights)
                        {
                            if (r.Name.Equals("FirmenkundenUnterkundenCanHaveAnyEmailDomain"))
                            {
                                r.IsEnabled = false;
                                r.IsGranted = false;
                            }
                        }
                    }
                }
            }
        }

        private void dgRights_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }
    }
}
