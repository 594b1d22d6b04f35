/*
 * Lets an employee request a deactivated sub-account under the company's shop login. The personal
 * fields bind two-way to a UserInputData DataContext, while the company login and password are
 * read straight from their controls. Every key-up clears the found company and restarts a one-shot
 * one-second timer, so the domain lookup runs only after typing pauses. A match stores the company
 * in Firma, reveals its address row and enables the request button. Submitting sends the found
 * company name with the entered data and, on success, swaps the form for a confirmation notice.
 */
using MiniWebShop.ShopService;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Threading;
using System.Diagnostics;
using System.Reflection;
using Galtania.Framework.CommandLine;

namespace MiniWebShop.Pages.Firmenkunden
{
	public partial class FirmenkundenZugangBeantragen : BaseMiniWebShopPanel
	{
		/// <summary>
		/// DataContext of the page; every setter raises PropertyChanged so the bound boxes and the
		/// company address box update. Firma stays null until a lookup finds a company, and the
		/// request button depends on it being non-null.
		/// </summary>
		public class UserInputData : INotifyPropertyChanged
		{
			private string vorname = string.Empty;
			public string Vorname
			{
				get { return vorname; }
				set { vorname = value; OnPropertychanged("Vorname"); }
			}

			private string nachname = string.Empty;
			public string Nachname
			{
				get { return nachname; }
				set { nachname = value; OnPropertychanged("Nachname"); }
			}

			private string email = string.Empty;
			public string Email
			{
				get { return email; }
				set { email = value; OnPropertychanged("Email"); }
			}

			private User firma = null;
			public User Firma
			{
				get { return firma; }
				set { firma = value; OnPropertychanged("Firma"); OnPropertychanged("FirmenAdresse"); }
			}

			private string usr = string.Empty;
			public string RequestedUser
			{
				get { return usr; }
				set { usr = value; OnPropertychanged("RequestedUser"); }
			}


			private void OnPropertychanged(string propName)
			{
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs(propName));
			}

			public event PropertyChangedEventHandler PropertyChanged;
		}

		/// <summary>
		/// Delay between the last key-up and the company lookup.
		/// </summary>
		private const double UPDATE_INTERVAL = 1000; // millisec
		private bool isSearching = false;
		public bool IsSearching
		{
			get { return isSearching; }
			// While true, the company login and password boxes are disabled.
			set
			{
				isSearching = value;
				txtFirmaUsername.IsEnabled = !isSearching;
				txtFirmaPass.IsEnabled = !isSearching;
			}
		}

		DispatcherTimer myUpdateTimer = new DispatcherTimer();

		public FirmenkundenZugangBeantragen()
		{
			InitializeComponent();

			myUpdateTimer.Tick += new EventHandler(myUpdateTimer_Tick);

		}

		void myUpdateTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the timer fire once per pause in typing; the next key-up starts
			// it again.
			myUpdateTimer.Stop();
			WS_GetUserAccountForEmailDomain();
		}

		public override string Title
		{
			get { return "Zugang für Firmenkunden beantragen"; }
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Prepare UI
			UserInputData dataContext = new UserInputData();
			// Both flags must end up true for the preload: loginSet records the company-login
			// argument, passwordSet the password argument.
			bool passwordSet = false;
			bool loginSet = false;

			// check for command line args
			if (CommandLineArguments.Instance.IsSet("firmenkundenzugang"))
			{
				this.txtFirmaUsername.Text = CommandLineArguments.Instance.GetArgument("firmenkundenzugang").FirstValue;
				loginSet = true;
			}

			if (CommandLineArguments.Instance.IsSet("firmenkundenkennwort"))
			{
				this.txtFirmaPass.Password = CommandLineArguments.Instance.GetArgument("firmenkundenkennwort").FirstValue;
				passwordSet = true;
			}

			// then set it into the view
			this.DataContext = dataContext;

			// then calucate Firma if we have it ready
			if (loginSet && passwordSet) // speed things up if we have the command line values defined
			{
				// With both command-line values present, the company is fetched directly instead
				// of waiting for the typed-input lookup.
				PreloadFirma(this.txtFirmaUsername.Text, this.txtFirmaPass.Password);
			}

		}

		private async void PreloadFirma(string firmaUser, string firmaPass)
		{

			var serviceResult = await ServiceFactory.Instance.CallWebservice(service =>
			{
				return service.GetFirmenkundeAsync(firmaUser, firmaPass);
			});

			if (serviceResult.IsSuccessful)
			{
				WSCompl_GetFirmenkundeCompleted(serviceResult.Data);
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler: " + serviceResult.Error.Message, Colors.Red, "PreloadFirma");
			}

		}

		private void WSCompl_GetFirmenkundeCompleted(GetFirmenkundeResponse response)
		{

			// A null result means no company matches the credentials, so Firma is cleared and the
			// address hidden. Either way, SetButtonEnabledState then recomputes the button and the
			// row height.
			if (response.Body.GetFirmenkundeResult != null)
			{
                ((UserInputData)this.DataContext).Firma = response.Body.GetFirmenkundeResult;

                this.lblFirma.Visibility = Visibility.Visible;
                this.txtFirma.Visibility = Visibility.Visible;

				App.Current.StatusBar.SetStatusText("Passende Firma gefunden", "WSCompl_GetFirmenkundeCompleted");
			}
			else
			{
                ((UserInputData)this.DataContext).Firma = null;

                this.lblFirma.Visibility = Visibility.Collapsed;
                this.txtFirma.Visibility = Visibility.Collapsed;

				App.Current.StatusBar.SetStatusText("Keine passende Firma gefunden", Colors.Red, "WSCompl_GetFirmenkundeCompleted");
			}

			SetButtonEnabledState();
		}

		private void btOk_Click(object sender, RoutedEventArgs e)
		{
			WS_CreateAccountForExistingAccount((UserInputData)this.DataContext);
		}

		private async void WS_CreateAccountForExistingAccount(UserInputData userInputData)
		{
			// Only the field checks are repeated here; the company itself comes from the earlier
			// lookup stored in Firma.
			if (IsInputValid())
			{
				var serviceResult = await ServiceFactory.Instance.CallWebservice(service =>
				{
					// The company name from the lookup result is sent, not the typed company
					// login, together with the typed company password.
					return service.CreateDeactivatedSubAccountAsync(
						 userInputData.Firma.Name, txtFirmaPass.Password,
						 userInputData.RequestedUser, userInputData.Email,
						 userInputData.Vorname, userInputData.Nachname);
				});
				App.Current.StatusBar.StartLoading();

				if (serviceResult.IsSuccessful)
				{
					WSCompl_CreateDeactivatedSubAccount(serviceResult.Data);
				}
				else
				{
					App.Current.StatusBar.SetStatusText("Fehler beim Anlegen: " + serviceResult.Error.Message, "WS_CreateAccountForExistingAccount");
				}

				App.Current.StatusBar.StopLoading();
			}
			else
			{
				Page.Current.ShowMessageBox("Fehlende Daten", "Bitte füllen Sie alle Eingabefelder aus");
			}
		}

		private async void WS_GetUserAccountForEmailDomain()
		{
			// A lookup is skipped while one is running or while any field is too short, so timer
			// ticks do nothing until the form is complete.
			if (!IsSearching && IsInputValid())
			{
				// Call service
				var serviceResult = await ServiceFactory.Instance.CallWebservice(service =>
				{
					return service.GetUserAccountForEmailDomainAsync(this.txtFirmaUsername.Text, txtFirmaPass.Password, txtRequestedUsername.Text, txtEmail.Text);
				});

				// Visual Feedback Loading
				App.Current.StatusBar.SetStatusText("Prüfe Eingabe, suche passende Firma...", "WS_GetUserAccountForEmailDomain");
				App.Current.StatusBar.StartLoading();

				IsSearching = true;

				if (serviceResult.IsSuccessful)
				{
					WSCompl_GetUserAccountForEmailDomain(serviceResult.Data);
				}
				else
				{
					App.Current.StatusBar.SetStatusText("Fehler beim Anlegen: " + serviceResult.Error.Message, "WS_GetUserAccountForEmailDomain");
				}

				App.Current.StatusBar.StopLoading();
				IsSearching = false;
			}
		}
		private void WSCompl_GetUserAccountForEmailDomain(GetUserAccountForEmailDomainResponse response)
		{
			// The button is disabled first and only re-enabled on a match.
			this.btOk.IsEnabled = false;

			IsSearching = false;

			// 0 is a match; -14, -21 and -20 map to specific status messages and any other code to
			// a generic one. Every non-match clears Firma and hides the address box.
			if (response.Body.GetUserAccountForEmailDomainResult == 0)
			{
                ((UserInputData)this.DataContext).Firma = response.Body.result;

                this.lblFirma.Visibility = Visibility.Visible;
                this.txtFirma.Visibility = Visibility.Visible;

				App.Current.StatusBar.SetStatusText("Passende Firma gefunden", "WSCompl_GetUserAccountForEmailDomain");

				this.btOk.Focus(); // Pass Focus
				this.btOk.IsEnabled = true; 
			}
			else if (response.Body.GetUserAccountForEmailDomainResult == -14)
			{
				App.Current.StatusBar.SetStatusText("Keine Firma mit diesem Namen registriert!", Colors.Red, "WSCompl_GetUserAccountForEmailDomain");

                this.lblFirma.Visibility = Visibility.Collapsed;
                this.txtFirma.Visibility = Visibility.Collapsed;

                ((UserInputData)this.DataContext).Firma = null;
            }
			else if (response.Body.GetUserAccountForEmailDomainResult == -21)
			{
				App.Current.StatusBar.SetStatusText("Benutzername existiert schon oder fehlende Berechtigung!", Colors.Red, "WSCompl_GetUserAccountForEmailDomain");

                this.lblFirma.Visibility = Visibility.Collapsed;
                this.txtFirma.Visibility = Visibility.Collapsed;

                ((UserInputData)this.DataContext).Firma = null;
            }
			else if (response.Body.GetUserAccountForEmailDomainResult == -20)
			{
				App.Current.StatusBar.SetStatusText("Keine Firmen-E-Mailadresse angegeben!", Colors.Red, "WSCompl_GetUserAccountForEmailDomain");

                this.lblFirma.Visibility = Visibility.Collapsed;
                this.txtFirma.Visibility = Visibility.Collapsed;

                ((UserInputData)this.DataContext).Firma = null;
            }
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Überprüfen der Daten", Colors.Red, "WSCompl_GetUserAccountForEmailDomain");

                this.lblFirma.Visibility = Visibility.Collapsed;
                this.txtFirma.Visibility = Visibility.Collapsed;

                ((UserInputData)this.DataContext).Firma = null;
            }
			App.Current.StatusBar.StopLoading();
			// Runs last, so the button and the address row height reflect the final Firma value.
			SetButtonEnabledState();
		}
		private void WSCompl_CreateDeactivatedSubAccount(CreateDeactivatedSubAccountResponse response)
		{
			// Both 0 and -2 replace the form with the confirmation notice, -2 with an 'already
			// exists' error in the status bar. Any other code keeps the form and shows the numeric
			// code.
			if (response.Body.CreateDeactivatedSubAccountResult == 0)
			{
				App.Current.StatusBar.SetStatusText("Zugang erfolgreich angelegt.", "WSCompl_CreateDeactivatedSubAccount");

				this.contentData.Visibility = Visibility.Collapsed;
				this.finishInfo.Visibility = Visibility.Visible;
			}
			else if (response.Body.CreateDeactivatedSubAccountResult == -2)
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Anlegen: Der Zugang existiert bereits!", Colors.Red, "WSCompl_CreateDeactivatedSubAccount");
				this.contentData.Visibility = Visibility.Collapsed;
				this.finishInfo.Visibility = Visibility.Visible;
			}
			else
			{
				App.Current.StatusBar.SetStatusText("Fehler beim Anlegen: Errorcode " + response.Body.CreateDeactivatedSubAccountResult.ToString(),
					"WSCompl_CreateDeactivatedSubAccount");
				SetButtonEnabledState();
			}

			App.Current.StatusBar.StopLoading();
		}

		private void txt_KeyUp(object sender, KeyEventArgs e)
		{
            ((UserInputData)this.DataContext).Firma = null;
			// A keystroke invalidates an earlier match by clearing Firma, and restarting the timer
			// makes the lookup fire 1000 ms after the last key-up. For example, keys at 0 ms and
			// 600 ms give one lookup at 1600 ms.
			myUpdateTimer.Stop();
			myUpdateTimer.Interval = TimeSpan.FromMilliseconds(UPDATE_INTERVAL);
			myUpdateTimer.Start();
			SetButtonEnabledState();				

			if (e.Key == Key.Enter && this.btOk.IsEnabled && this.btOk.Visibility == Visibility.Visible)
			{
				btOk_Click(sender, null);
			}
		}

		private void SetButtonEnabledState()
		{
			this.btOk.IsEnabled = IsInputValid() && ((UserInputData)this.DataContext).Firma != null;
			// The company row is sized to its content only while a company is present; otherwise
			// it is zero pixels high, hiding the label and address box placed in it.
			this.rowFirma.Height = ((UserInputData)this.DataContext).Firma != null ? new GridLength(1, GridUnitType.Auto) : new GridLength(0, GridUnitType.Pixel);
		}

		private bool IsInputValid()
		{
			// Effective rule: e-mail, first name, last name and requested user name must be
			// non-empty, and the company login and company password need at least three characters
			// each.
			return this.txtEmail.Text.Length > 0
				&& this.txtVorname.Text.Length > 0
				&& this.txtNachname.Text.Length > 0
				&& this.txtFirmaUsername.Text.Length > 0
				&& this.txtFirmaUsername.Text.Length > 2
				&& this.txtFirmaPass.Password.Length > 2
				&& this.txtRequestedUsername.Text.Length > 0
				;
		}

		private void ZurueckButton_Click(object sender, RoutedEventArgs e)
		{
			string assemblyPath = Assembly.GetEntryAssembly().Location;
			// The entry assembly path has its last four characters replaced by .exe, e.g. Shop.dll
			// becomes Shop.exe. That program is started with /isRestartedApp before this instance
			// shuts down.
			assemblyPath = assemblyPath.Substring(0, assemblyPath.Length - 4) + ".exe";

			ProcessStartInfo psi = new ProcessStartInfo(assemblyPath, "/isRestartedApp");

			Process.Start(psi);

			App.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
			App.Current.Shutdown();
		}
	}
}
