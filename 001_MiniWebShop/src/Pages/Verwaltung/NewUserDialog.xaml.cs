/*
 * Collects a new customer's name, e-mail and password and validates all three on every key
 * release; a valid form can be submitted with the save button or Enter. Submission sends the
 * fields and the two e-mail checkbox choices to CreateCustomerAsync, and WSCompl_CreateCustomer
 * turns the result code into a status message or, on success, returns to the panel passed to the
 * constructor.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using MiniWebShop.ShopService;

namespace MiniWebShop.Pages.Verwaltung;

public partial class NewUserDialog : BaseMiniWebShopPanel
{
    /// <summary>
    /// The panel shown again on cancel or after a successful create.
    /// </summary>
    private readonly BaseMiniWebShopPanel parent;

    public NewUserDialog(BaseMiniWebShopPanel parentPanel)
    {
        this.InitializeComponent();
        this.parent = parentPanel;
    }

    private async void WS_CreateCustomer()
    {
        App.Current.StatusBar.StartLoading();
        // An indeterminate (null) checkbox state counts as false.
        bool emailToApo = this.chkEmailApo.IsChecked.HasValue ? this.chkEmailApo.IsChecked.Value : false;
        bool emailToCustomer = this.chkEmailKunde.IsChecked.HasValue ? this.chkEmailKunde.IsChecked.Value : false;
        AsyncWSResult<CreateCustomerResponse> result = await ServiceFactory.Instance.CallWebservice<CreateCustomerResponse>((service) => service.CreateCustomerAsync(this.txtName.Text, this.txtEMail.Text, this.txtPassword.Text, emailToApo, emailToCustomer));
        if (result.IsSuccessful)
        {
            this.WSCompl_CreateCustomer(result.Data);
        }
        else
        {
            App.Current.StatusBar.SetStatusText("Fehler beim Anlegen des Kunden.", Colors.Red, "WS_CreateCustomer");
            App.Current.StatusBar.StopLoading();
        }
    }

    private void WSCompl_CreateCustomer(CreateCustomerResponse response)
    {
        // On any code other than 0 the dialog stays open with a status message, so the input can
        // be corrected and sent again.
        if (response.Body.CreateCustomerResult == 0) 
        { 
            this.NavigateBack();
            App.Current.StatusBar.SetStatusText("Kunde erfolgreich angelegt", "WSCompl_CreateCustomer");
        } 
        else if (response.Body.CreateCustomerResult == -2) 
        { 
            Page.Current.LogoutUser(); 
        } 
        else if (response.Body.CreateCustomerResult == -20) 
        { 
            App.Current.StatusBar.SetStatusText("Benutzername ungültig, bitte korrigieren.", Colors.Red, "WSCompl_CreateCustomer"); 
        } 
        else if(response.Body.CreateCustomerResult == -24)
        { 
            App.Current.StatusBar.SetStatusText("Benutzername bereits belegt. Bitte anderen Benutzernamen wählen.", Colors.Red, "WSCompl_CreateCustomer"); 
        }
        else 
        { 
            App.Current.StatusBar.SetStatusText("Fehler beim Anlegen des Kunden.", Colors.Red, "WSCompl_CreateCustomer"); 
        }
        App.Current.StatusBar.StopLoading();
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        this.NavigateBack();
    }

    private void NavigateBack()
    {
        this.OnNavigationNeeded(this.parent);
    }

    private void SaveProfile_Click(object sender, RoutedEventArgs e)
    {
        this.WS_CreateCustomer();
    }

    private bool ValidateInput()
    {
        // Name: at least three word characters or spaces. Password: at least three characters from
        // word characters, spaces and the listed symbols. E-mail: letters, digits, underscores,
        // dots or hyphens, then an @, a domain and a lowercase ending of two to four letters.
        // Example: "ab" fails the name rule and "abc" passes it.
        bool name = Regex.IsMatch(this.txtName.Text, @"^[\w ]{3,}$");
        bool pass = Regex.IsMatch(this.txtPassword.Text, @"^[\w !%$§()=/\.,]{3,}$");
        bool mail = Regex.IsMatch(this.txtEMail.Text, @"^[a-zA-Z0-9_\.-]+[a-zA-Z0-9_-]*@[a-zA-Z0-9_\.-]+\.[a-z]{2,4}$");

        return name && pass && mail;
    }

    public override string Title
    {
        get
        {
            return "Neuer Benutzer";
        }
    }

    private void txt_KeyUp(object sender, KeyEventArgs e)
    {
        bool validate = this.ValidateInput();
        // Save is enabled only while all three fields match.
        this.buttonSave.IsEnabled = validate;

        if (validate && e.Key == System.Windows.Input.Key.Enter)
        {
            // The save handler does not use its event arguments, so null is passed.
            this.SaveProfile_Click(sender, null);
        }
    }
}
