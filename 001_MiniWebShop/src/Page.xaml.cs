/*
 * The root page inside MainWindow. It creates the status bar, shows the login (or, when the
 * command line asks for it, a company-account form), logs in through the shop service, starts the
 * loads of WSData, fills the menu with the panels the user's role and rights allow and switches
 * between them. Every screen reaches it through Page.Current for logout, message boxes and
 * confirm dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Galtania.Framework.CommandLine;
using Galtania.SLFramework.Windows;
using Galtania.SLFramework.Windows.Dialogs;
using MiniWebShop.Pages;
using MiniWebShop.Pages.Apostatistik;
using MiniWebShop.Pages.Dokumentation;
using MiniWebShop.Pages.Einkauf;
using MiniWebShop.Pages.Einkauf.View;
using MiniWebShop.Pages.Firmenkunden;
using MiniWebShop.Pages.Kundenstatistik;
using MiniWebShop.Pages.Profil;
using MiniWebShop.Pages.Sublieferanten;
using MiniWebShop.Pages.Verwaltung;
using MiniWebShop.ShopService;
using MiniWebShopNetCore.Controls.Settings;

namespace MiniWebShop
{
    public partial class Page : UserControl
    {
        /// <summary>
        /// Sent with every login as the client type, next to the assembly version.
        /// </summary>
        private const string CLIENT_APP_TYPE = "WPF";

        /// <summary>
        /// Assigned by the constructor, so it holds the last Page that was built. Screens use it to
        /// log out and to open dialogs.
        /// </summary>
        public static Page Current { get; private set; }

        /// <summary>
        /// Assembly-qualified name of the panel shown after the next login; the start page when
        /// empty.
        /// </summary>
        public string StartPanelType { get; set; }

        /// <summary>
        /// One instance per panel type for the logged-in user; dropped on logout.
        /// </summary>
        private readonly Dictionary<Type, BaseMiniWebShopPanel> panels = new Dictionary<Type, BaseMiniWebShopPanel>();

        /// <summary>
        /// Null before the first panel and after a logout, so ShowPanel then skips Unload.
        /// </summary>
        private BaseMiniWebShopPanel currentPanel;

        public Page()
        {
            InitializeComponent();

            // Current, RootVisual and StatusBar are set before ShowCommandLinePanel, so a panel
            // created there already finds them.
            Current = this;
            App.Current.RootVisual = this;
            App.Current.StatusBar = this.statusBar;

            // If no matching argument is given, nothing is shown here and the login panel stays
            // visible.
            ShowCommandLinePanel();
        }

        /// <summary>
        /// /firmenkundenzugang:FIRMA /firmenkundenkennwort:KENNWORT opens the request form for a
        /// company sub-account, /firmenkundenzugang:BENUTZER /firmenkundenzugang:SCHLUESSEL the
        /// activation form. After the restart from the request form (isRestartedApp) the login
        /// shows.
        /// </summary>
        private void ShowCommandLinePanel()
        {
            var args = CommandLineArguments.Instance;
            // isRestartedApp wins: with it set, the login shows even when firmenkundenzugang is
            // present.
            if (!args.IsSet("isRestartedApp") && args.IsSet("firmenkundenzugang"))
            {
                var zugang = args.GetArgument("firmenkundenzugang");
                // One value opens the request form. Two or more open the activation form with the
                // first two values, and any further values are ignored. These panel instances go
                // straight to ShowPanel and are not kept in panels.
                if (zugang.Values.Count > 1)
                    ShowPanel(new FirmenkundenZugangAktivieren(zugang.Values[0], zugang.Values[1]));
                else
                    ShowPanel(new FirmenkundenZugangBeantragen());
            }
        }

        #region Login / Logout

        private void btLogin_Click(object sender, RoutedEventArgs e)
        {
            WS_ValidateUser();
        }

        private void Login_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                WS_ValidateUser();
        }

        public async void WS_ValidateUser()
        {
            // The button stays disabled until the end of this method on every path, so a second
            // click cannot start a second login meanwhile.
            btLogin.IsEnabled = false;
            App.Current.StatusBar.StartLoading();
            App.Current.StatusBar.SetStatusText("Anmeldung läuft...", "WS_ValidateUser");

            string version = typeof(App).Assembly.GetName().Version.ToString();
            // A result code of 0 means the credentials were accepted; any other code only shows
            // the failure text.
            var validateResult = await ServiceFactory.Instance.CallWebservice(service =>
                service.ValidateUser2Async(txtUser.Text, txtPasswort.Password, CLIENT_APP_TYPE, version));

            if (!validateResult.IsSuccessful)
            {
                App.Current.StatusBar.SetStatusText("Fehler bei der Anmeldung: " + validateResult.Error.Message, Colors.Red, "WS_ValidateUser");
            }
            else if (validateResult.Data.Body.ValidateUser2Result != 0)
            {
                App.Current.StatusBar.SetStatusText("Anmeldung fehlgeschlagen. Bitte prüfen Sie Benutzername und Kennwort.", Colors.Red, "WS_ValidateUser");
            }
            else
            {
                // The user data comes from a second call. If that call fails or returns no user,
                // the login stays visible with an error.
                var userResult = await ServiceFactory.Instance.CallWebservice(service => service.GetSessionUserAsync());
                if (userResult.IsSuccessful && userResult.Data.Body.GetSessionUserResult != null)
                {
                    OnLoggedIn(userResult.Data.Body.GetSessionUserResult);
                }
                else
                {
                    App.Current.StatusBar.SetStatusText("Benutzerdaten konnten nicht geladen werden.", Colors.Red, "WS_ValidateUser");
                }
            }

            // Loading is stopped and the button re-enabled after all three outcomes.
            App.Current.StatusBar.StopLoading();
            btLogin.IsEnabled = true;
        }

        private void OnLoggedIn(User user)
        {
            App.Current.User = user;
            // The password is cleared, so the next login after a logout starts with an empty
            // field.
            txtPasswort.Clear();
            loginPanel.Visibility = Visibility.Collapsed;
            mainMenu.Visibility = Visibility.Visible;
            mnuLogout.IsEnabled = true;
            App.Current.StatusBar.SetStatusText("Angemeldet als " + user.Name + ".", "OnLoggedIn");

            // Taxe and WarenkorbPage take WSData's change events from their construction on, so
            // they are made before the loads below answer.
            GetPanel(typeof(Taxe));
            GetPanel(typeof(WarenkorbPage));

            WSData.Instance.UpdatePricesList();
            WSData.Instance.WS_LoadBasket();
            WSData.Instance.UpdatePatienten();
            // The shipping data is requested with the logged-in user's profile key.
            WSData.Instance.UpdateVersanddaten(user.Profile.Key);
            WSData.Instance.UpdateAbholorte();

            // BuildMenu reads App.Current.User, so it must run after the user is stored above.
            BuildMenu();

            // StartPanelType is used once and then cleared. A later login after a logout starts on
            // NewsPanel again unless it is set anew.
            Type startPanel = string.IsNullOrEmpty(StartPanelType) ? typeof(NewsPanel) : Type.GetType(StartPanelType);
            StartPanelType = null;
            ShowPanel(startPanel);
        }

        /// <summary>
        /// Tells the service, forgets the user and the user's panels and returns to the login.
        /// </summary>
        public void LogoutUser()
        {
            // The logout call is not awaited, so the local state below is reset at once, whatever
            // the service answers.
            _ = ServiceFactory.Instance.CallWebservice(service => service.LogoutUserAsync());

            App.Current.User = null;
            // The shared data is reset and the cached panels are dropped, so the next user gets
            // fresh panel instances.
            WSData.Reset();
            // The shown panel is dropped without calling Unload, so it cannot refuse a logout.
            currentPanel = null;
            panels.Clear();
            panelHost.Content = null;
            mainMenu.Items.Clear();
            mainMenu.Visibility = Visibility.Collapsed;
            mnuLogout.IsEnabled = false;
            loginPanel.Visibility = Visibility.Visible;
            txtTitle.Text = "Anmeldung";
            App.Current.StatusBar.SetStatusText("Abgemeldet.", "LogoutUser");
        }

        private void Logout_Click(object sender, RoutedEventArgs e)
        {
            LogoutUser();
        }

        #endregion

        #region Navigation

        /// <summary>
        /// The menu: every panel with the role or right that shows it. Further panels are added
        /// here with AddEntry.
        /// </summary>
        private void BuildMenu()
        {
            User user = App.Current.User;
            // SYSADMIN_ROLE also counts as Apotheke. A sysadmin sees every Apotheke entry plus the
            // two sysadmin entries. The role "Apotheke" sees everything except Apothekenverwaltung
            // and Rollenverwaltung.
            bool isApotheke = user.Role == "Apotheke" || user.Role == "SYSADMIN_ROLE";
            bool isSysadmin = user.Role == "SYSADMIN_ROLE";
            // The basket entry shows if either right is present.
            bool mayUseBasket = user.Profile.HasRight("IsAddToWarenkorbAllowed") || user.Profile.HasRight("IsOrderAllowed");

            // The menu is cleared first, so building it again does not duplicate entries.
            mainMenu.Items.Clear();

            MenuItem einkauf = AddMenu("Einkauf");
            AddEntry<NewsPanel>(einkauf, "Startseite", true);
            AddEntry<Taxe>(einkauf, "Artikelsuche", true);
            AddEntry<WarenkorbPage>(einkauf, "Warenkorb", mayUseBasket);
            AddEntry<PatientenEditPage>(einkauf, "Patienten", true);

            MenuItem statistik = AddMenu("Statistik");
            AddEntry<BestellHistorie>(statistik, "Bestellhistorie", true);
            AddEntry<KundenStatistikPage>(statistik, "Bestellstatistik", true);
            AddEntry<ApoBestellstatistik>(statistik, "Apotheken-Bestellstatistik", isApotheke);

            MenuItem verwaltung = AddMenu("Verwaltung");
            AddEntry<ProfilePanel>(verwaltung, "Mein Profil", true);
            AddEntry<SubSupplierPage>(verwaltung, "Sublieferanten", isApotheke);
            AddEntry<Artikelpflege>(verwaltung, "Preislisten", isApotheke);
            AddEntry<Eigenartikel>(verwaltung, "Eigenartikel", isApotheke);
            AddEntry<MailTemplates>(verwaltung, "Mail-Vorlagen", isApotheke);
            AddEntry<NewsVerwaltung>(verwaltung, "News", isApotheke);
            AddEntry<Kundenverwaltung>(verwaltung, "Kundenverwaltung", isApotheke);
            AddEntry<ApothekenVerwaltung>(verwaltung, "Apothekenverwaltung", isSysadmin);
            AddEntry<RollenVerwaltung>(verwaltung, "Rollenverwaltung", isSysadmin);

            MenuItem hilfe = AddMenu("Hilfe");
            AddEntry<HandbuchSeite>(hilfe, "Handbuch", true);
        }

        private MenuItem AddMenu(string header)
        {
            var item = new MenuItem() { Header = header };
            mainMenu.Items.Add(item);
            return item;
        }

        private void AddEntry<T>(MenuItem parent, string header, bool visible) where T : BaseMiniWebShopPanel
        {
            // Entries the user may not see are never added. A menu header is added even when none
            // of its entries are.
            if (visible)
            {
                var item = new MenuItem() { Header = header };
                // The click only passes the type; GetPanel creates the panel on the first click.
                item.Click += (sender, e) => ShowPanel(typeof(T));
                parent.Items.Add(item);
            }
        }

        private void ShowPanel(Type panelType)
        {
            ShowPanel(GetPanel(panelType));
        }

        private BaseMiniWebShopPanel GetPanel(Type panelType)
        {
            BaseMiniWebShopPanel panel;
            // One instance per type is created lazily and then reused. Switching away keeps a
            // panel's state until logout.
            if (!panels.TryGetValue(panelType, out panel))
            {
                // Activator uses the parameterless constructor, so every panel type in the menu
                // needs one.
                panel = (BaseMiniWebShopPanel)Activator.CreateInstance(panelType);
                panels.Add(panelType, panel);
            }
            return panel;
        }

        private void ShowPanel(BaseMiniWebShopPanel panel)
        {
            if (currentPanel != null)
            {
                // When Unload returns false, the switch is cancelled: the panel, its handler, the
                // title and the host all stay unchanged.
                if (!currentPanel.Unload())
                    return;
                // The old panel is unhooked, so only the shown panel's navigation requests are
                // followed.
                currentPanel.NavigationNeeded -= Panel_NavigationNeeded;
            }

            currentPanel = panel;
            panel.NavigationNeeded += Panel_NavigationNeeded;
            // Hides the login also when a command-line panel is shown before anyone has logged in.
            loginPanel.Visibility = Visibility.Collapsed;
            panelHost.Content = panel;
            txtTitle.Text = panel.Title;
            // Load runs last, after the panel is in the host and its title is shown.
            panel.Load();
        }

        private void Panel_NavigationNeeded(object sender, BaseMiniWebShopPanel panel)
        {
            // A requested panel goes through the same Unload check. It is shown as passed and is
            // not stored in panels.
            ShowPanel(panel);
        }

        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            AppSettingsView.ShowDialog();
        }

        #endregion

        #region Dialogs

        public void ShowMessageBox(string title, string message)
        {
            // Without a cancel button, the message box offers only OK.
            var dialog = new OKCancelDialogContent(title, CreateMessageText(message)) { CanCancel = false };
            dialog.Show();
        }

        public void ShowConfirmDialog(string title, string message, EventHandler<DialogResultEventArgs> closed)
        {
            var dialog = new OKCancelDialogContent(title, CreateMessageText(message))
            {
                OkButtonContent = "Ja",
                CancelButtonContent = "Nein"
            };
            // The caller's handler is attached before Show. It receives Ok for "Ja" and tells the
            // answers apart by DialogResult.
            dialog.Closed += closed;
            dialog.Show();
        }

        private static TextBlock CreateMessageText(string message)
        {
            // MaxWidth and wrapping keep long messages to a readable width.
            return new TextBlock() { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 480, Margin = new Thickness(10) };
        }

        #endregion
    }
}
