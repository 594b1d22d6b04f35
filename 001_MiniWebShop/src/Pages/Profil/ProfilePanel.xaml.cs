/*
 * The logged-in user's own profile, as the session user the login loaded. UserProfilePlzValidator
 * checks German postcodes for CustomerProfile's validation.
 */
using System.Globalization;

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
            this.DataContext = App.Current.User;
        }
    }
}
