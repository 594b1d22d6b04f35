/*
 * Sets up the WPF application for the shop client. The constructor fixes German culture and
 * localization resources and subscribes the Startup and Exit handlers. Startup then builds the
 * file logger at the level from the app settings, hooks the global exception handlers, parses
 * command-line arguments and applies the Office_Black theme. The build branch, read from the
 * assembly description, decides which server display text AppBranchName reports, and IsDevBranch
 * compares that text with the customer server. Dispatcher and AppDomain exceptions both go through
 * one handler that logs them and shows them in the status bar, or in a message box while no status
 * bar is set.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows;
using MiniWebShop.Controls;
using MiniWebShop.Helper;
using MiniWebShop.ShopService;
using MiniWebShopNetCore;
using MiniWebShopNetCore.Controls.Settings;
using Galtania.Framework.CommandLine;
using Galtania.Framework.Logging;
using Galtania.Framework.Logging.LogWriters;
using Telerik.Windows.Controls;

namespace MiniWebShop
{
    public partial class App : Application
    {
        private StatusBar statusBar;

        private ShopService.User my_User;

        /// <summary>
        /// Zentrale Statusleiste.
        /// </summary>
        public StatusBar StatusBar { get => statusBar; set => statusBar = value; }

        /// <summary>
        /// Tag and release builds resolve to the customer-server text and so count as non-dev. The
        /// trade-fair pattern and every other branch count as dev. The comparison is ordinal, so
        /// the texts must match exactly.
        /// </summary>
        public static bool IsDevBranch => !string.Equals(AppBranchName, new ServiceEndpointTypeViewModel(ServiceEndpointType.Kundenserver).ServerDisplayText, StringComparison.Ordinal);

        public static string AppBranchFullName
        {
            get
            {
                var assembly = typeof(App).Assembly;
                var assemblyDiscription = assembly.GetCustomAttributes<AssemblyDescriptionAttribute>().FirstOrDefault();

                // Only the first AssemblyDescription attribute is used; "Unbekannt" is returned
                // when there is none or its description is null.
                return assemblyDiscription?.Description ?? "Unbekannt";
            }
        }

        public static string AppBranchName
        {
            get
            {
                var branchName = AppBranchFullName;
                // The checks run in order: tags and release heads map to the customer server,
                // names containing either develop pattern map to the trade-fair server, and
                // anything else keeps its last path segment. For example,
                // "refs/heads/feature/cart" yields "cart", and "Unbekannt" has no slash, so it
                // stays unchanged.
                if (branchName.StartsWith("refs/tags", StringComparison.OrdinalIgnoreCase))
                    branchName = new ServiceEndpointTypeViewModel(ServiceEndpointType.Kundenserver).ServerDisplayText;
                else if (branchName.StartsWith("refs/heads/release", StringComparison.OrdinalIgnoreCase))
                    branchName = new ServiceEndpointTypeViewModel(ServiceEndpointType.Kundenserver).ServerDisplayText;
                else if (branchName.Contains("develop/peltanix", StringComparison.OrdinalIgnoreCase) || branchName.Contains("peltanix-develop", StringComparison.OrdinalIgnoreCase))
                    branchName = new ServiceEndpointTypeViewModel(ServiceEndpointType.Messeserver).ServerDisplayText;
                else
                    branchName = branchName.Split("/").LastOrDefault() ?? branchName;

                return branchName;
            }
        }

        public App()
        {
            // Both cultures are set before InitializeComponent, so XAML resources and formatting
            // load as German.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
            LocalizationManager.DefaultResourceManager = German.ResourceManager;
            this.Startup += this.Application_Startup;
            this.Exit += Application_Exit;
            this.InitializeComponent();
        }

        public new static App Current
        {
            get { return Application.Current as App; }
        }

        public User User
        {
            get { return my_User; }
            set { this.my_User = value; }
        }

        /// <summary>
        /// A property for providing easy access to the Application's Root Visual
        /// </summary>
        public Page RootVisual { get; internal set; }

        /// <summary>
        /// The multi variant allows a comma after each address, so a whole comma-separated list
        /// matches as one string.
        /// </summary>
        internal static string EMAIL_VALIDATE_REGEX = @"^([\w+-.%]+@[\w-.]+\.[A-Za-z]{2,4}?)+$";
        internal static string EMAIL_VALIDATE_MULTI_REGEX = @"^([\w+-.%]+@[\w-.]+\.[A-Za-z]{2,4},?)+$";

        /// <summary>
        /// Log writer, that all logging will be written to.
        /// </summary>
        public FileLogWriter FileLogWriter
        {
            get
            {
                // The writer is created on first access and then reused, so ChangeErrorLevel
                // changes the same instance that the logger holds.
                if (_FileLogWriter == null)
                {
                    _FileLogWriter = new FileLogWriter();
                }

                return _FileLogWriter;
            }
        }

        private FileLogWriter _FileLogWriter;

        public ErrorLevel Loglevel
        {
            get
            {
                // The level is read from the settings singleton on every access rather than
                // cached.
                return MiniWebShopNetCore.Controls.Settings.AppSettingsViewModel.Instance.LogLevel;
            }
        }

        /// <summary>
        /// Call this after the log level in the settings changes; the writer does not follow the
        /// setting on its own.
        /// </summary>
        public void ChangeErrorLevel()
        {
            FileLogWriter.MinLogLevel = Loglevel;
        }

        private void CreateLoggerInstance()
        {
            // The level is applied before the writer is added to the logger, so the first entries
            // are already filtered.
            FileLogWriter.MinLogLevel = Loglevel;
            Logger.StaticInstance = Logger.CreateDefaultLogger();
            Logger.Instance.AddLogWriter(FileLogWriter);
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The logger is created before the exception handlers are hooked, because
            // HandleApplicationException writes through Logger.Instance.
            CreateLoggerInstance();
            Logger.Instance.LogAlways("MiniWenShop gestartet.");
            var app = AppDomain.CurrentDomain;
            // Stellen Sie sicher, dass alle nicht abgefangenen Ausnahmen abgefangen werden.
            app.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Stellen Sie sicher, dass alle Ausnahmen, die von einer Dispatcher-Anforderung stammen, abgefangen werden.
            DispatcherUnhandledException += App_DispatcherUnhandledException;

            CommandLineArguments.CreateInstance(e.Args, AppCommandLine.AllowedArguments, false);
            ServiceFactory.Instance.ServiceSettings = AppSettingsViewModel.Instance;

            // Styles for the views are added according primarly to the ApplicationTheme instead of the default fallback theme.
            // If the ApplicationTheme is set to Custom or Default then the default fallback theme would be applied to the controls inside the views without explici style setting.
            // By default, ApplicationTheme is Windows8.
            StyleManager.ApplicationTheme = ThemeManager.FromName("Office_Black");
            LocalizationManager.DefaultResourceManager = German.ResourceManager;
        }

        private void App_DispatcherUnhandledException(object sender,
                                                      System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the application running after a UI-thread error
            // instead of ending it.
            e.Handled = true;
            var ex = e.Exception;
            HandleApplicationException(ex);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // An AppDomain unhandled exception cannot be cancelled here; the handler can only log
            // it and report it before the process ends.
            var ex = (Exception)e.ExceptionObject;
            HandleApplicationException(ex);
        }

        private static void HandleApplicationException(Exception ex)
        {
            Logger.Instance.LogException(ex);

            // StatusBar stays null until some other code assigns it, so errors raised before then
            // appear in a message box instead.
            if (Current.StatusBar != null)
            {
                Logger.Instance.LogError("Ein interner Fehler ist aufgetreten!");
                Current.StatusBar.SetStatusText("Ein interner Fehler ist aufgetreten!", System.Windows.Media.Colors.Red);
                Current.StatusBar.AddLog(ex.Message);
                Current.StatusBar.AddLog(ex.StackTrace);
            }
            else
            {
                MessageBox.Show(ex.Message,
                                "Ein interner Fehler ist aufgetreten!",
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
            }
        }

        private void Application_Exit(object sender, EventArgs e)
        {
        }
    }
}
