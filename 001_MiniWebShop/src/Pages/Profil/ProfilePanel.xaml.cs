/*
 * The logged-in user's own profile: Load fetches the CustomerProfile through GetCustomerProfile
 * into CustomerProfileForm, which edits and saves it. Result code -2 logs the user out.
 * UserProfilePlzValidator checks German postcodes for CustomerProfile's validation.
 */
using System.Globalization;
using System.Windows.Media;
using MiniWebShop.ShopService;

namespace MiniWebShop.Pages.Profil
{
    public partial class ProfilePanel : BaseMiniWebShopPanel
    {
        public static class UserProfilePlzValidator
        {
            /// <summary>
            /// A postcode has four or five digits (a leading zero is lost in the number form).
            /// </summary>
            public static bool Validate(string plz)
            {
                int value;
                return int.TryParse(plz, NumberStyles.None, CultureInfo.InvariantCulture, out value) && value >= 1000 && value <= 99999;
            }
        }

        public ProfilePanel()
        {
            InitializeComponent();
        }

        public override string Title
        {
            get { return "Mein Profil"; }
        }

        public override void Load()
        {
            WS_GetCustomerProfile();
        }

        async void WS_GetCustomerProfile()
        {
            App.Current.StatusBar.SetStatusText("Profil wird geladen...", "WS_GetCustomerProfile");
            App.Current.StatusBar.StartLoading();

            AsyncWSResult<GetCustomerProfileResponse> result = await ServiceFactory.Instance.CallWebservice(service => service.GetCustomerProfileAsync());
            if (!result.IsSuccessful)
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, Colors.Red, "WS_GetCustomerProfile");
            }
            else if (result.Data.Body.GetCustomerProfileResult == 0)
            {
                this.DataContext = result.Data.Body.profile;
                App.Current.StatusBar.SetStatusText("Profil geladen.", "WS_GetCustomerProfile");
            }
            else if (result.Data.Body.GetCustomerProfileResult == -2)
            {
                Page.Current.LogoutUser();
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler beim Laden des Profils.", Colors.Red, "WS_GetCustomerProfile");
            }
            App.Current.StatusBar.StopLoading();
        }
    }
}
