/*
 * Loads a deactivated business sub-account by user name and activation key, lets the user complete
 * its data, and activates it through the shop service. On load the account is fetched; if found it
 * becomes the DataContext that fills the bound fields, otherwise a not-found message replaces the
 * form. Each text change re-runs Validate to enable the button. A successful activation hands the
 * entered credentials to the root page and starts its login.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Markup;

using Telerik.Windows.Controls;

using MiniWebShop.ShopService;

namespace MiniWebShop.Pages.Firmenkunden
{
	public partial class FirmenkundenZugangAktivieren : BaseMiniWebShopPanel
	{
		/// <summary>
		/// The parameterless form passes nulls, so the Loaded fetch is skipped and both the form
		/// and the info box stay collapsed.
		/// </summary>
		public FirmenkundenZugangAktivieren() : this(null, null) { }
		public FirmenkundenZugangAktivieren(string userName, string activationKey)
		{
			InitializeComponent();

			this.userName = userName;
			this.activationkey = activationKey;
		}

		/// <summary>
		/// Both come from the constructor; the key is sent again on activation, while the user name
		/// is only used for the lookup.
		/// </summary>
		private string userName;
		private string activationkey;


		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			WS_GetDeactivatedAccountData();
		}

		private async void WS_GetDeactivatedAccountData()
		{
			// Nothing is fetched unless both values are non-empty.
			if (!String.IsNullOrEmpty(this.userName) && !String.IsNullOrEmpty(this.activationkey))
			{
				StartLoading("Kontodaten für Benutzer " + this.userName + " werden geladen...");

				var serviceResult = await ServiceFactory.Instance.CallWebservice(service => { return service.GetDeactivatedCustomerAccountAsync(this.userName, this.activationkey); });

				if (serviceResult.IsSuccessful)
				{
					WSCompl_GetDeactivatedCustomerAccount(serviceResult.Data);
				}
				else
				{
					StopLoading();
					App.Current.StatusBar.SetStatusText("Fehler: " + serviceResult.Error.Message, Colors.Red, "WS_GetDeactivatedAccountData");
				}
			}
		}

		private void WSCompl_GetDeactivatedCustomerAccount(GetDeactivatedCustomerAccountResponse response)
		{
			StopLoading();
			// A result of 0 means the account was found; any other value shows the not-found
			// message. The bound account supplies Name, Vorname, Nachname and Email, while the
			// password box is unbound and starts empty.
			if (response.Body.GetDeactivatedCustomerAccountResult == 0)
			{
				this.DataContext = response.Body.account;
				this.contentData.Visibility = Visibility.Visible;
				this.info.Visibility = Visibility.Collapsed;

			}
			else
			{
				this.infoText.Text = "Zugangsdaten für die angegebenen Parameter nicht gefunden";
				this.info.Visibility = Visibility.Visible;
				this.contentData.Visibility = Visibility.Collapsed;
			}
		}

		public override string Title
		{
			get { return "Firmenkunden-Zugang bestätigen und aktivieren"; }
		}

		private async void WS_ActivateCustomerAccount()
		{
			if (Validate())
			{
				StartLoading("Zugang wird nun freigeschaltet...");

				var serviceResult = await ServiceFactory.Instance.CallWebservice(service =>
				{
					// User name, password and e-mail are read from the boxes, so any edits to the
					// loaded values are what get sent; the key is the one from the constructor.
					return service.ActivateCustomerAccountAsync(txtUsername.Text, txtPass.Text, txtEmail.Text, activationkey);
				});

				StopLoading();

				if (serviceResult.IsSuccessful)
				{
					WS_Compl_ActivateCustomerAccount(serviceResult.Data);
				}
				else
				{
					App.Current.StatusBar.SetStatusText("Fehler: " + serviceResult.Error.Message, Colors.Red, "WS_ActivateCustomerAccount");
				}

			}
		}

		private void WS_Compl_ActivateCustomerAccount(ActivateCustomerAccountResponse response)
		{
			// Result 0 activates; -14, -21 and -16 each replace the form with their own message,
			// and any other code changes nothing here.
			if (response.Body.ActivateCustomerAccountResult == 0)
			{
				this.infoText.Text = "Ihr Zugang wurde erfolgreich freigeschaltet. ";
				this.contentData.Visibility = Visibility.Collapsed;
				this.info.Visibility = Visibility.Visible;

				// Start login process
				var page = App.Current.RootVisual;

				// The root page's login fields get the just-activated credentials, its start panel
				// is set to the profile panel, and WS_ValidateUser then runs the login.
				page.txtUser.Text = this.txtUsername.Text;
				page.txtPasswort.Password = this.txtPass.Text;

				this.Visibility = Visibility.Collapsed;

				page.StartPanelType = typeof(MiniWebShop.Pages.Profil.ProfilePanel).AssemblyQualifiedName;
				page.WS_ValidateUser();
			}
			else if (response.Body.ActivateCustomerAccountResult == -14)
			{
				this.infoText.Text = "Ihr Aktivierungsschlüssel ist nicht mehr gültig. ";
				this.contentData.Visibility = Visibility.Collapsed;
				this.info.Visibility = Visibility.Visible;
			}
			else if (response.Body.ActivateCustomerAccountResult == -21)
			{
				this.infoText.Text = "Benutzerzugang nicht gefunden; kann nicht aktiviert werden. ";
				this.contentData.Visibility = Visibility.Collapsed;
				this.info.Visibility = Visibility.Visible;
			}
			else if (response.Body.ActivateCustomerAccountResult == -16)
			{
				this.infoText.Text = "Beim Aktivieren des Zugangs ist ein unerwarteter Fehler aufgetreten. ";
				this.contentData.Visibility = Visibility.Collapsed;
				this.info.Visibility = Visibility.Visible;

			}

		}

		private void StartLoading(string msg)
		{
			info.Visibility = Visibility.Visible;
			infoText.Text = msg;
			// The storyboard pulses the lower gradient stop between LightGray and LightSteelBlue
			// once a second, reversing forever until StopLoading stops it.
			Storyboard anim = (Storyboard)Resources["anim"];
			anim.Begin();
		}

		private void StopLoading()
		{
			Storyboard anim = (Storyboard)Resources["anim"];
			anim.Stop();

			info.Visibility = Visibility.Collapsed;
		}

		private void txt_TextChanged(object sender, TextChangedEventArgs e)
		{
			SetButtonStates();
		}

		private void SetButtonStates()
		{
			bool enable = Validate();

			btActivate.IsEnabled = enable;
		}

		private bool Validate()
		{
			// Both the button state and the activation call depend on this: e-mail and password
			// must pass their ValidatingTextBox checks and the three name fields must be
			// non-empty.
			return txtEmail.IsValid
			&& !String.IsNullOrEmpty(txtNachname.Text)
			&& txtPass.IsValid
			&& !String.IsNullOrEmpty(txtUsername.Text)
			&& !String.IsNullOrEmpty(txtVorname.Text);
		}

		private void btActivate_Click(object sender, RoutedEventArgs e)
		{
			WS_ActivateCustomerAccount();
		}
	}
}
