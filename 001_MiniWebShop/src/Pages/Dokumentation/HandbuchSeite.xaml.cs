/*
 * Sets up the manuals page: the constructor reads the signed-in user's role into two visibility
 * properties that the XAML binds to. The Loaded handler then gives each hyperlink its target. The
 * three online-help links use fixed absolute URLs. The troubleshooting, further-settings and
 * system-administration manuals are resolved against the service base address.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace MiniWebShop.Pages.Dokumentation
{
    /// <summary>
    /// Interaction logic for HandbuchSeite.xaml
    /// </summary>
    public partial class HandbuchSeite : BaseMiniWebShopPanel
    {
        public Uri OnlineHilfeApoUrl = new Uri("https://hilfe.example/handbuch/apo/index.htm");
        public Uri OnlineHilfeApoKundenUrl = new Uri("https://hilfe.example/handbuch/apokunde/index.htm");
        public Uri OnlineHilfeSublieferantUrl = new Uri("https://hilfe.example/handbuch/sub/index.htm");

        public HandbuchSeite()
        {
            // Only the roles "Apotheke" and "SYSADMIN_ROLE" see the pharmacy help. Hidden keeps
            // the link's layout space instead of collapsing it.
            IsForApoOrAdminVisible = App.Current.User.Role.Equals("Apotheke") || App.Current.User.Role.Equals("SYSADMIN_ROLE") ? Visibility.Visible : Visibility.Hidden;
            IsForAdminVisibile = App.Current.User.Role.Equals("SYSADMIN_ROLE") ? Visibility.Visible : Visibility.Hidden;

            // The getter-only properties raise no change notification, so their values must be set
            // before the bindings read them.
            this.DataContext = this;
            InitializeComponent();
        }
        public Visibility IsForApoOrAdminVisible { get; }
        public Visibility IsForAdminVisibile { get; }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Uri baseUri = new Uri(ServiceFactory.Instance.GetBaseUri());
            // A relative Uri replaces the base's last path segment unless the base ends with a
            // slash.
            Uri troubleshoot = new Uri(baseUri, "Manual.aspx?downloadUri=Troubleshoot");
            Uri weitereEinstellungen = new Uri(baseUri, "Manual.aspx?downloadUri=WeitereEinstellungen");
            Uri sysadmin = new Uri(baseUri, "Manual.aspx?downloadUri=Sysadmin");

            onlineHilfeApo.NavigateUri = OnlineHilfeApoUrl;
            onlineHilfeApoKunde.NavigateUri = OnlineHilfeApoKundenUrl;
            this.btnSublieferenten.NavigateUri = OnlineHilfeSublieferantUrl;

            this.btnTroubleshoot.NavigateUri = troubleshoot;
            this.btnWeitere.NavigateUri = weitereEinstellungen;
            this.btnSysadmin.NavigateUri = sysadmin;
        }

        public override String Title
        {
            get
            {
                return "Handbücher";
            }
        }
    }
}
