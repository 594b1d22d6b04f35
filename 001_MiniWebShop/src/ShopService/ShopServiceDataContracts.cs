using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace MiniWebShop.ShopService {
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="User", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class User : System.Object, System.ComponentModel.IEditableObject, System.ComponentModel.INotifyPropertyChanged {
        private string NameField;

        private string KeyField;

        private string EMailField;

        private string PasswordField;

        private string RoleField;

        private bool IsLockedOutField;

        private bool IsTemporarilyLockedField;

        private UserProfile ProfileField;

        private User _backup;

        private UserProfile _profileBackup;

        /// <summary>
        /// Gesetzt, wenn die Sperre eines geladenen Zugangs aufgehoben wird; dann wird kein Kennwort gesendet.
        /// </summary>
        public bool WasLockedOut { get; set; }

        public string Strasse {
            get { return Profile == null ? null : Profile.Strasse; }
        }

        public string Plz {
            get { return Profile == null ? null : Profile.Plz; }
        }

        public string Ort {
            get { return Profile == null ? null : Profile.Ort; }
        }

        public static User CreateEmpty()
        {
            return new User()
            {
                Name = string.Empty,
                EMail = string.Empty,
                Password = string.Empty,
                Role = "Apotheke",
                Profile = new UserProfile() { Rights = new ObservableCollection<Right>() }
            };
        }

        /// <summary>
        /// Fehler in den Zugangsdaten (Benutzername, Kennwort, E-Mail, Schnittstelle, Vertragsdaten), sonst null.
        /// </summary>
        public string ZugangsErrorsMeldung {
            get {
                StringBuilder errors = new StringBuilder();
                if (string.IsNullOrWhiteSpace(Name))
                    errors.AppendLine("Der Benutzername muss angegeben werden");
                if (string.IsNullOrEmpty(Key) && !WasLockedOut && string.IsNullOrWhiteSpace(Password))
                    errors.AppendLine("Das Kennwort muss angegeben werden");
                if (EMail == null || !Regex.IsMatch(EMail, App.EMAIL_VALIDATE_MULTI_REGEX))
                    errors.AppendLine("Geben Sie die E-Mailadresse(n) der Apotheke ein");
                if (Profile != null) {
                    if (!Profile.IsUsingWcfInterface && (Profile.XmlEmail == null || !Regex.IsMatch(Profile.XmlEmail, App.EMAIL_VALIDATE_MULTI_REGEX)))
                        errors.AppendLine("Ohne Webservice-Schnittstelle muss die E-Mailadresse für die XML-Bestellungen angegeben werden");
                    if (Profile.AnfangTestphase.HasValue && Profile.EndeTestphase.HasValue && Profile.EndeTestphase.Value < Profile.AnfangTestphase.Value)
                        errors.AppendLine("Das Ende der Testphase liegt vor ihrem Anfang");
                    if (Profile.Installationsdatum.HasValue && Profile.Kuendigungssdatum.HasValue && Profile.Kuendigungssdatum.Value < Profile.Installationsdatum.Value)
                        errors.AppendLine("Das Kündigungsdatum liegt vor dem Installationsdatum");
                }
                return errors.Length == 0 ? null : errors.ToString();
            }
        }

        /// <summary>
        /// Fehler in den Stammdaten des Profils, sonst null.
        /// </summary>
        public string StammdatenErrorsMeldung {
            get {
                if (Profile == null)
                    return "Es sind keine Stammdaten vorhanden";
                StringBuilder errors = new StringBuilder();
                if (string.IsNullOrWhiteSpace(Profile.Nachname))
                    errors.AppendLine("Der Name muss angegeben werden");
                if (string.IsNullOrWhiteSpace(Profile.Strasse))
                    errors.AppendLine("Die Straße muss angegeben werden");
                if (!MiniWebShop.Pages.Profil.ProfilePanel.UserProfilePlzValidator.Validate(Profile.Plz))
                    errors.AppendLine("Bitte geben Sie eine gültige Postleitzahl an");
                if (string.IsNullOrWhiteSpace(Profile.Ort))
                    errors.AppendLine("Der Ort muss angegeben werden");
                return errors.Length == 0 ? null : errors.ToString();
            }
        }

        /// <summary>
        /// Zugangsdaten und Anschrift als Text für die Zwischenablage.
        /// </summary>
        public string ClipboardSerialize()
        {
            StringBuilder text = new StringBuilder();
            if (Profile != null) {
                text.AppendLine(Profile.Nachname);
                text.AppendLine(Profile.Strasse);
                text.AppendLine(Profile.Plz + " " + Profile.Ort);
                text.AppendLine();
            }
            text.AppendLine("Benutzername: " + Name);
            if (!string.IsNullOrEmpty(Password))
                text.AppendLine("Kennwort: " + Password);
            text.AppendLine("E-Mail: " + EMail);
            return text.ToString();
        }

        #region IEditableObject Members

        public void BeginEdit()
        {
            _backup = (User)this.MemberwiseClone();
            _profileBackup = Profile == null ? null : Profile.Copy();
        }

        public void CancelEdit()
        {
            if (_backup == null)
                return;
            NameField = _backup.NameField;
            KeyField = _backup.KeyField;
            EMailField = _backup.EMailField;
            PasswordField = _backup.PasswordField;
            RoleField = _backup.RoleField;
            IsLockedOutField = _backup.IsLockedOutField;
            IsTemporarilyLockedField = _backup.IsTemporarilyLockedField;
            WasLockedOut = _backup.WasLockedOut;
            if (Profile != null && _profileBackup != null)
                Profile.CopyFrom(_profileBackup);
            _backup = null;
            _profileBackup = null;
            RaisePropertyChanged(string.Empty);
        }

        public void EndEdit()
        {
            _backup = null;
            _profileBackup = null;
        }

        #endregion

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string EMail {
            get {
                return this.EMailField;
            }
            set {
                if ((object.ReferenceEquals(this.EMailField, value) != true)) {
                    this.EMailField = value;
                    this.RaisePropertyChanged("EMail");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Role {
            get {
                return this.RoleField;
            }
            set {
                if ((object.ReferenceEquals(this.RoleField, value) != true)) {
                    this.RoleField = value;
                    this.RaisePropertyChanged("Role");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool IsLockedOut {
            get {
                return this.IsLockedOutField;
            }
            set {
                if ((this.IsLockedOutField.Equals(value) != true)) {
                    this.IsLockedOutField = value;
                    this.RaisePropertyChanged("IsLockedOut");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool IsTemporarilyLocked {
            get {
                return this.IsTemporarilyLockedField;
            }
            set {
                if ((this.IsTemporarilyLockedField.Equals(value) != true)) {
                    this.IsTemporarilyLockedField = value;
                    this.RaisePropertyChanged("IsTemporarilyLocked");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public UserProfile Profile {
            get {
                return this.ProfileField;
            }
            set {
                if ((object.ReferenceEquals(this.ProfileField, value) != true)) {
                    this.ProfileField = value;
                    this.RaisePropertyChanged("Profile");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="UserProfile", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class UserProfile : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string KeyField;

        private string EmailField;

        private string XmlEmailField;

        private string AnredeField;

        private string VornameField;

        private string NachnameField;

        private string StrasseField;

        private string PlzField;

        private string OrtField;

        private System.Nullable<System.DateTime> InstallationsdatumField;

        private System.Nullable<System.DateTime> KuendigungssdatumField;

        private System.Nullable<System.DateTime> AnfangTestphaseField;

        private System.Nullable<System.DateTime> EndeTestphaseField;

        private System.Collections.ObjectModel.ObservableCollection<Right> RightsField;

        private bool IsUsingWcfInterfaceField;

        private Geschaeftsstelle GeschaeftsstelleField;

        private WWSys WarenwirtschaftField;

        private string KommentarField;

        /// <summary>
        /// Die Rechte des Profils sind die ihm gewährten Rechte.
        /// </summary>
        public bool HasRight(string rightName)
        {
            return Rights != null && Rights.Any(right => string.Equals(right.Name, rightName));
        }

        public void NotifyInstallationsdatumChanged()
        {
            RaisePropertyChanged("Installationsdatum");
        }

        internal UserProfile Copy()
        {
            return (UserProfile)this.MemberwiseClone();
        }

        internal void CopyFrom(UserProfile other)
        {
            KeyField = other.KeyField;
            EmailField = other.EmailField;
            XmlEmailField = other.XmlEmailField;
            AnredeField = other.AnredeField;
            VornameField = other.VornameField;
            NachnameField = other.NachnameField;
            StrasseField = other.StrasseField;
            PlzField = other.PlzField;
            OrtField = other.OrtField;
            InstallationsdatumField = other.InstallationsdatumField;
            KuendigungssdatumField = other.KuendigungssdatumField;
            AnfangTestphaseField = other.AnfangTestphaseField;
            EndeTestphaseField = other.EndeTestphaseField;
            RightsField = other.RightsField;
            IsUsingWcfInterfaceField = other.IsUsingWcfInterfaceField;
            GeschaeftsstelleField = other.GeschaeftsstelleField;
            WarenwirtschaftField = other.WarenwirtschaftField;
            KommentarField = other.KommentarField;
            RaisePropertyChanged(string.Empty);
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string XmlEmail {
            get {
                return this.XmlEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.XmlEmailField, value) != true)) {
                    this.XmlEmailField = value;
                    this.RaisePropertyChanged("XmlEmail");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Anrede {
            get {
                return this.AnredeField;
            }
            set {
                if ((object.ReferenceEquals(this.AnredeField, value) != true)) {
                    this.AnredeField = value;
                    this.RaisePropertyChanged("Anrede");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Vorname {
            get {
                return this.VornameField;
            }
            set {
                if ((object.ReferenceEquals(this.VornameField, value) != true)) {
                    this.VornameField = value;
                    this.RaisePropertyChanged("Vorname");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Nachname {
            get {
                return this.NachnameField;
            }
            set {
                if ((object.ReferenceEquals(this.NachnameField, value) != true)) {
                    this.NachnameField = value;
                    this.RaisePropertyChanged("Nachname");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Strasse {
            get {
                return this.StrasseField;
            }
            set {
                if ((object.ReferenceEquals(this.StrasseField, value) != true)) {
                    this.StrasseField = value;
                    this.RaisePropertyChanged("Strasse");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Plz {
            get {
                return this.PlzField;
            }
            set {
                if ((object.ReferenceEquals(this.PlzField, value) != true)) {
                    this.PlzField = value;
                    this.RaisePropertyChanged("Plz");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Ort {
            get {
                return this.OrtField;
            }
            set {
                if ((object.ReferenceEquals(this.OrtField, value) != true)) {
                    this.OrtField = value;
                    this.RaisePropertyChanged("Ort");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Nullable<System.DateTime> Installationsdatum {
            get {
                return this.InstallationsdatumField;
            }
            set {
                if ((this.InstallationsdatumField.Equals(value) != true)) {
                    this.InstallationsdatumField = value;
                    this.RaisePropertyChanged("Installationsdatum");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public System.Nullable<System.DateTime> Kuendigungssdatum {
            get {
                return this.KuendigungssdatumField;
            }
            set {
                if ((this.KuendigungssdatumField.Equals(value) != true)) {
                    this.KuendigungssdatumField = value;
                    this.RaisePropertyChanged("Kuendigungssdatum");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public System.Nullable<System.DateTime> AnfangTestphase {
            get {
                return this.AnfangTestphaseField;
            }
            set {
                if ((this.AnfangTestphaseField.Equals(value) != true)) {
                    this.AnfangTestphaseField = value;
                    this.RaisePropertyChanged("AnfangTestphase");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public System.Nullable<System.DateTime> EndeTestphase {
            get {
                return this.EndeTestphaseField;
            }
            set {
                if ((this.EndeTestphaseField.Equals(value) != true)) {
                    this.EndeTestphaseField = value;
                    this.RaisePropertyChanged("EndeTestphase");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public System.Collections.ObjectModel.ObservableCollection<Right> Rights {
            get {
                return this.RightsField;
            }
            set {
                if ((object.ReferenceEquals(this.RightsField, value) != true)) {
                    this.RightsField = value;
                    this.RaisePropertyChanged("Rights");
                }
            }
        }

        public bool IsUsingWcfInterface {
            get {
                return this.IsUsingWcfInterfaceField;
            }
            set {
                if ((this.IsUsingWcfInterfaceField.Equals(value) != true)) {
                    this.IsUsingWcfInterfaceField = value;
                    this.RaisePropertyChanged("IsUsingWcfInterface");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public Geschaeftsstelle Geschaeftsstelle {
            get {
                return this.GeschaeftsstelleField;
            }
            set {
                if ((object.ReferenceEquals(this.GeschaeftsstelleField, value) != true)) {
                    this.GeschaeftsstelleField = value;
                    this.RaisePropertyChanged("Geschaeftsstelle");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public WWSys Warenwirtschaft {
            get {
                return this.WarenwirtschaftField;
            }
            set {
                if ((this.WarenwirtschaftField.Equals(value) != true)) {
                    this.WarenwirtschaftField = value;
                    this.RaisePropertyChanged("Warenwirtschaft");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string Kommentar {
            get {
                return this.KommentarField;
            }
            set {
                if ((object.ReferenceEquals(this.KommentarField, value) != true)) {
                    this.KommentarField = value;
                    this.RaisePropertyChanged("Kommentar");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Right", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class Right : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string IdField;

        private string NameField;

        private string VisibleNameField;

        private int SortingField;

        private bool IsGrantedField;

        private bool IsEnabledField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string VisibleName {
            get {
                return this.VisibleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VisibleNameField, value) != true)) {
                    this.VisibleNameField = value;
                    this.RaisePropertyChanged("VisibleName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int Sorting {
            get {
                return this.SortingField;
            }
            set {
                if ((this.SortingField.Equals(value) != true)) {
                    this.SortingField = value;
                    this.RaisePropertyChanged("Sorting");
                }
            }
        }

        public bool IsGranted {
            get {
                return this.IsGrantedField;
            }
            set {
                if ((this.IsGrantedField.Equals(value) != true)) {
                    this.IsGrantedField = value;
                    this.RaisePropertyChanged("IsGranted");
                }
            }
        }

        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                if ((this.IsEnabledField.Equals(value) != true)) {
                    this.IsEnabledField = value;
                    this.RaisePropertyChanged("IsEnabled");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="RoleDetails", Namespace="http://www.galtania.de/MiniWebShopService")]
    [KnownTypeAttribute(typeof(RoleDetailsWithCustomers))]
    public class RoleDetails : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string IDField;

        private string DisplayNameField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="RoleDetailsWithCustomers", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class RoleDetailsWithCustomers : RoleDetails {
        private System.Collections.ObjectModel.ObservableCollection<CustomerProfile> AssociatedCustomersField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.ObjectModel.ObservableCollection<CustomerProfile> AssociatedCustomers {
            get {
                return this.AssociatedCustomersField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedCustomersField, value) != true)) {
                    this.AssociatedCustomersField = value;
                    this.RaisePropertyChanged("AssociatedCustomers");
                }
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="SubSupplierUserProfile", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class SubSupplierUserProfile : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string KeyField;

        private string NachnameField;

        private string EmailField;

        private string EmailXmlField;

        private string StrasseField;

        private string PlzField;

        private string OrtField;

        private System.Collections.ObjectModel.ObservableCollection<SubSupplierArticle> AssignedArticlesField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Nachname {
            get {
                return this.NachnameField;
            }
            set {
                if ((object.ReferenceEquals(this.NachnameField, value) != true)) {
                    this.NachnameField = value;
                    this.RaisePropertyChanged("Nachname");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string EmailXml {
            get {
                return this.EmailXmlField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailXmlField, value) != true)) {
                    this.EmailXmlField = value;
                    this.RaisePropertyChanged("EmailXml");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Strasse {
            get {
                return this.StrasseField;
            }
            set {
                if ((object.ReferenceEquals(this.StrasseField, value) != true)) {
                    this.StrasseField = value;
                    this.RaisePropertyChanged("Strasse");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Plz {
            get {
                return this.PlzField;
            }
            set {
                if ((object.ReferenceEquals(this.PlzField, value) != true)) {
                    this.PlzField = value;
                    this.RaisePropertyChanged("Plz");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Ort {
            get {
                return this.OrtField;
            }
            set {
                if ((object.ReferenceEquals(this.OrtField, value) != true)) {
                    this.OrtField = value;
                    this.RaisePropertyChanged("Ort");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public System.Collections.ObjectModel.ObservableCollection<SubSupplierArticle> AssignedArticles {
            get {
                return this.AssignedArticlesField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedArticlesField, value) != true)) {
                    this.AssignedArticlesField = value;
                    this.RaisePropertyChanged("AssignedArticles");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="SubSupplierArticle", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class SubSupplierArticle : System.Object, System.IEquatable<SubSupplierArticle>, System.ComponentModel.INotifyPropertyChanged {
        private string ArticleIdField;

        private string SubSupplierIdField;

        private int PZNField;

        private string BezeichnungField;

        private bool IsVisibleField = true;

        // The serializer creates the object without running the initialiser above.
        [OnDeserializing]
        private void ShowWhenDeserializing(StreamingContext context) { IsVisibleField = true; }

        public bool Equals(SubSupplierArticle other)
        {
            return other != null && string.Equals(ArticleId, other.ArticleId);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SubSupplierArticle);
        }

        public override int GetHashCode()
        {
            return ArticleId == null ? 0 : ArticleId.GetHashCode();
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ArticleId {
            get {
                return this.ArticleIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ArticleIdField, value) != true)) {
                    this.ArticleIdField = value;
                    this.RaisePropertyChanged("ArticleId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SubSupplierId {
            get {
                return this.SubSupplierIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SubSupplierIdField, value) != true)) {
                    this.SubSupplierIdField = value;
                    this.RaisePropertyChanged("SubSupplierId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int PZN {
            get {
                return this.PZNField;
            }
            set {
                if ((this.PZNField.Equals(value) != true)) {
                    this.PZNField = value;
                    this.RaisePropertyChanged("PZN");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Bezeichnung {
            get {
                return this.BezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.BezeichnungField, value) != true)) {
                    this.BezeichnungField = value;
                    this.RaisePropertyChanged("Bezeichnung");
                }
            }
        }

        public bool IsVisible {
            get {
                return this.IsVisibleField;
            }
            set {
                if ((this.IsVisibleField.Equals(value) != true)) {
                    this.IsVisibleField = value;
                    this.RaisePropertyChanged("IsVisible");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ArticleDetails", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class ArticleDetails : System.Object, System.IEquatable<ArticleDetails>, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged {
        private string ArticleGuidField;

        private string PriceListGuidField;

        private int PznField;

        private string BezeichnungField;

        private string HerstellerField;

        private double VKField;

        private double HauslistenVKField;

        private double AbdaVKField;

        private System.Nullable<System.DateTime> LastOrderDateField;

        private string SearchTextField;

        private System.Collections.ObjectModel.ObservableCollection<ExtensionValuePair> ExtensionsField;

        private int MengeField;

        private bool ValidateBestellmengeField;

        private bool ValidatePriceField;

        /// <summary>
        /// Der Preis des Kunden in Euro: der Hauslistenpreis, wenn einer gesetzt ist, sonst der Verkaufspreis.
        /// </summary>
        public double Preis {
            get { return HauslistenVK > 0 ? HauslistenVK : VK; }
        }

        /// <summary>
        /// Ersparnis gegenüber dem Apothekenverkaufspreis in Prozent.
        /// </summary>
        public string PriceSaving {
            get {
                if (AbdaVK <= 0 || Preis <= 0 || Preis >= AbdaVK)
                    return string.Empty;
                return ((AbdaVK - Preis) / AbdaVK).ToString("P0", System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        public string BusinessGroupKey {
            get { return GetExtensionValue(ExtensionValuePair.BUSINESS_GROUP_KEY_EXT_NAME); }
        }

        public string GetExtensionValue(string extensionName)
        {
            if (Extensions == null)
                return null;
            ExtensionValuePair pair = Extensions.FirstOrDefault(item => string.Equals(item.ExtensionName, extensionName));
            return pair == null ? null : pair.ExtensionValue;
        }

        /// <summary>
        /// Ob einer der Erweiterungswerte den Text enthält (ohne Beachtung der Groß-/Kleinschreibung).
        /// </summary>
        public bool HasExtensionValue(string text)
        {
            return Extensions != null && Extensions.Any(item => item.ExtensionValue != null && item.ExtensionValue.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        public OrderDetails ToOrderDetails(int menge)
        {
            return new OrderDetails()
            {
                Guid = System.Guid.NewGuid().ToString(),
                ArticleGuid = ArticleGuid,
                Pzn = Pzn,
                Bezeichnung = Bezeichnung,
                Hersteller = Hersteller,
                Menge = menge,
                Preis = Preis
            };
        }

        public bool Equals(ArticleDetails other)
        {
            return other != null && string.Equals(ArticleGuid, other.ArticleGuid);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ArticleDetails);
        }

        public override int GetHashCode()
        {
            return ArticleGuid == null ? 0 : ArticleGuid.GetHashCode();
        }

        #region IDataErrorInfo Members

        public string Error {
            get {
                string error = this["Menge"] ?? this["HauslistenVK"];
                return error;
            }
        }

        public string this[string columnName] {
            get {
                switch (columnName) {
                    case "Menge":
                        if (ValidateBestellmenge && Menge < 0)
                            return "Die Bestellmenge darf nicht negativ sein";
                        break;
                    case "HauslistenVK":
                        if (ValidatePrice && HauslistenVK < 0)
                            return "Der Preis darf nicht negativ sein";
                        break;
                }
                return null;
            }
        }

        #endregion

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ArticleGuid {
            get {
                return this.ArticleGuidField;
            }
            set {
                if ((object.ReferenceEquals(this.ArticleGuidField, value) != true)) {
                    this.ArticleGuidField = value;
                    this.RaisePropertyChanged("ArticleGuid");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PriceListGuid {
            get {
                return this.PriceListGuidField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceListGuidField, value) != true)) {
                    this.PriceListGuidField = value;
                    this.RaisePropertyChanged("PriceListGuid");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int Pzn {
            get {
                return this.PznField;
            }
            set {
                if ((this.PznField.Equals(value) != true)) {
                    this.PznField = value;
                    this.RaisePropertyChanged("Pzn");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Bezeichnung {
            get {
                return this.BezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.BezeichnungField, value) != true)) {
                    this.BezeichnungField = value;
                    this.RaisePropertyChanged("Bezeichnung");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Hersteller {
            get {
                return this.HerstellerField;
            }
            set {
                if ((object.ReferenceEquals(this.HerstellerField, value) != true)) {
                    this.HerstellerField = value;
                    this.RaisePropertyChanged("Hersteller");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public double VK {
            get {
                return this.VKField;
            }
            set {
                if ((this.VKField.Equals(value) != true)) {
                    this.VKField = value;
                    this.RaisePropertyChanged("VK");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public double HauslistenVK {
            get {
                return this.HauslistenVKField;
            }
            set {
                if ((this.HauslistenVKField.Equals(value) != true)) {
                    this.HauslistenVKField = value;
                    this.RaisePropertyChanged("HauslistenVK");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public double AbdaVK {
            get {
                return this.AbdaVKField;
            }
            set {
                if ((this.AbdaVKField.Equals(value) != true)) {
                    this.AbdaVKField = value;
                    this.RaisePropertyChanged("AbdaVK");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Nullable<System.DateTime> LastOrderDate {
            get {
                return this.LastOrderDateField;
            }
            set {
                if ((this.LastOrderDateField.Equals(value) != true)) {
                    this.LastOrderDateField = value;
                    this.RaisePropertyChanged("LastOrderDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string SearchText {
            get {
                return this.SearchTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchTextField, value) != true)) {
                    this.SearchTextField = value;
                    this.RaisePropertyChanged("SearchText");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public System.Collections.ObjectModel.ObservableCollection<ExtensionValuePair> Extensions {
            get {
                return this.ExtensionsField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtensionsField, value) != true)) {
                    this.ExtensionsField = value;
                    this.RaisePropertyChanged("Extensions");
                }
            }
        }

        public int Menge {
            get {
                return this.MengeField;
            }
            set {
                if ((this.MengeField.Equals(value) != true)) {
                    this.MengeField = value;
                    this.RaisePropertyChanged("Menge");
                }
            }
        }

        public bool ValidateBestellmenge {
            get {
                return this.ValidateBestellmengeField;
            }
            set {
                if ((this.ValidateBestellmengeField.Equals(value) != true)) {
                    this.ValidateBestellmengeField = value;
                    this.RaisePropertyChanged("ValidateBestellmenge");
                }
            }
        }

        public bool ValidatePrice {
            get {
                return this.ValidatePriceField;
            }
            set {
                if ((this.ValidatePriceField.Equals(value) != true)) {
                    this.ValidatePriceField = value;
                    this.RaisePropertyChanged("ValidatePrice");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="FindArticleRequest", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class FindArticleRequest : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string ArticleNameSearchStringField;

        private string CustomerField;

        private string SupplierField;

        private string SupplierNameSearchStringField;

        private bool ExcludeCustomerField;

        private bool ExcludeDeactivatedField;

        private bool IsCoolField;

        private bool IsDrogeField;

        private bool IsRezeptField;

        private bool IsInfoArtikelField;

        private bool IsEigenartikelField;

        private bool GetCustomerPricesField;

        private bool GetExtensionsField;

        private bool GetLastOrderDateField;

        private bool CalculateSearchStringField;

        private bool GetErsatzPznField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ArticleNameSearchString {
            get {
                return this.ArticleNameSearchStringField;
            }
            set {
                if ((object.ReferenceEquals(this.ArticleNameSearchStringField, value) != true)) {
                    this.ArticleNameSearchStringField = value;
                    this.RaisePropertyChanged("ArticleNameSearchString");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Customer {
            get {
                return this.CustomerField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerField, value) != true)) {
                    this.CustomerField = value;
                    this.RaisePropertyChanged("Customer");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Supplier {
            get {
                return this.SupplierField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplierField, value) != true)) {
                    this.SupplierField = value;
                    this.RaisePropertyChanged("Supplier");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string SupplierNameSearchString {
            get {
                return this.SupplierNameSearchStringField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplierNameSearchStringField, value) != true)) {
                    this.SupplierNameSearchStringField = value;
                    this.RaisePropertyChanged("SupplierNameSearchString");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool ExcludeCustomer {
            get {
                return this.ExcludeCustomerField;
            }
            set {
                if ((this.ExcludeCustomerField.Equals(value) != true)) {
                    this.ExcludeCustomerField = value;
                    this.RaisePropertyChanged("ExcludeCustomer");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool ExcludeDeactivated {
            get {
                return this.ExcludeDeactivatedField;
            }
            set {
                if ((this.ExcludeDeactivatedField.Equals(value) != true)) {
                    this.ExcludeDeactivatedField = value;
                    this.RaisePropertyChanged("ExcludeDeactivated");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool IsCool {
            get {
                return this.IsCoolField;
            }
            set {
                if ((this.IsCoolField.Equals(value) != true)) {
                    this.IsCoolField = value;
                    this.RaisePropertyChanged("IsCool");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool IsDroge {
            get {
                return this.IsDrogeField;
            }
            set {
                if ((this.IsDrogeField.Equals(value) != true)) {
                    this.IsDrogeField = value;
                    this.RaisePropertyChanged("IsDroge");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public bool IsRezept {
            get {
                return this.IsRezeptField;
            }
            set {
                if ((this.IsRezeptField.Equals(value) != true)) {
                    this.IsRezeptField = value;
                    this.RaisePropertyChanged("IsRezept");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool IsInfoArtikel {
            get {
                return this.IsInfoArtikelField;
            }
            set {
                if ((this.IsInfoArtikelField.Equals(value) != true)) {
                    this.IsInfoArtikelField = value;
                    this.RaisePropertyChanged("IsInfoArtikel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public bool IsEigenartikel {
            get {
                return this.IsEigenartikelField;
            }
            set {
                if ((this.IsEigenartikelField.Equals(value) != true)) {
                    this.IsEigenartikelField = value;
                    this.RaisePropertyChanged("IsEigenartikel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public bool GetCustomerPrices {
            get {
                return this.GetCustomerPricesField;
            }
            set {
                if ((this.GetCustomerPricesField.Equals(value) != true)) {
                    this.GetCustomerPricesField = value;
                    this.RaisePropertyChanged("GetCustomerPrices");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public bool GetExtensions {
            get {
                return this.GetExtensionsField;
            }
            set {
                if ((this.GetExtensionsField.Equals(value) != true)) {
                    this.GetExtensionsField = value;
                    this.RaisePropertyChanged("GetExtensions");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public bool GetLastOrderDate {
            get {
                return this.GetLastOrderDateField;
            }
            set {
                if ((this.GetLastOrderDateField.Equals(value) != true)) {
                    this.GetLastOrderDateField = value;
                    this.RaisePropertyChanged("GetLastOrderDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public bool CalculateSearchString {
            get {
                return this.CalculateSearchStringField;
            }
            set {
                if ((this.CalculateSearchStringField.Equals(value) != true)) {
                    this.CalculateSearchStringField = value;
                    this.RaisePropertyChanged("CalculateSearchString");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public bool GetErsatzPzn {
            get {
                return this.GetErsatzPznField;
            }
            set {
                if ((this.GetErsatzPznField.Equals(value) != true)) {
                    this.GetErsatzPznField = value;
                    this.RaisePropertyChanged("GetErsatzPzn");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="AddAbdaArticlesRequest", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class AddAbdaArticlesRequest : System.Object {
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="OrderDetails", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class OrderDetails : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string GuidField;

        private string ArticleGuidField;

        private int PznField;

        private string BezeichnungField;

        private string HerstellerField;

        private int MengeField;

        private double PreisField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Guid {
            get {
                return this.GuidField;
            }
            set {
                if ((object.ReferenceEquals(this.GuidField, value) != true)) {
                    this.GuidField = value;
                    this.RaisePropertyChanged("Guid");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ArticleGuid {
            get {
                return this.ArticleGuidField;
            }
            set {
                if ((object.ReferenceEquals(this.ArticleGuidField, value) != true)) {
                    this.ArticleGuidField = value;
                    this.RaisePropertyChanged("ArticleGuid");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int Pzn {
            get {
                return this.PznField;
            }
            set {
                if ((this.PznField.Equals(value) != true)) {
                    this.PznField = value;
                    this.RaisePropertyChanged("Pzn");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Bezeichnung {
            get {
                return this.BezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.BezeichnungField, value) != true)) {
                    this.BezeichnungField = value;
                    this.RaisePropertyChanged("Bezeichnung");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Hersteller {
            get {
                return this.HerstellerField;
            }
            set {
                if ((object.ReferenceEquals(this.HerstellerField, value) != true)) {
                    this.HerstellerField = value;
                    this.RaisePropertyChanged("Hersteller");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int Menge {
            get {
                return this.MengeField;
            }
            set {
                if ((this.MengeField.Equals(value) != true)) {
                    this.MengeField = value;
                    this.RaisePropertyChanged("Menge");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public double Preis {
            get {
                return this.PreisField;
            }
            set {
                if ((this.PreisField.Equals(value) != true)) {
                    this.PreisField = value;
                    this.RaisePropertyChanged("Preis");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Warenkorb", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class Warenkorb : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string GUIDField;

        private string OwnerField;

        private string TargetField;

        private System.DateTime CreationDateField;

        private System.DateTime OrderDateField;

        private System.DateTime LastUpdateDateField;

        private System.Nullable<System.DateTime> SupplyDateField;

        private string LieferKorridorField;

        private string CommentField;

        private Patient AssociatedPatientField;

        private System.Collections.ObjectModel.ObservableCollection<OrderDetails> PositionenField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string GUID {
            get {
                return this.GUIDField;
            }
            set {
                if ((object.ReferenceEquals(this.GUIDField, value) != true)) {
                    this.GUIDField = value;
                    this.RaisePropertyChanged("GUID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Owner {
            get {
                return this.OwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerField, value) != true)) {
                    this.OwnerField = value;
                    this.RaisePropertyChanged("Owner");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Target {
            get {
                return this.TargetField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetField, value) != true)) {
                    this.TargetField = value;
                    this.RaisePropertyChanged("Target");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime CreationDate {
            get {
                return this.CreationDateField;
            }
            set {
                if ((this.CreationDateField.Equals(value) != true)) {
                    this.CreationDateField = value;
                    this.RaisePropertyChanged("CreationDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime OrderDate {
            get {
                return this.OrderDateField;
            }
            set {
                if ((this.OrderDateField.Equals(value) != true)) {
                    this.OrderDateField = value;
                    this.RaisePropertyChanged("OrderDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.DateTime LastUpdateDate {
            get {
                return this.LastUpdateDateField;
            }
            set {
                if ((this.LastUpdateDateField.Equals(value) != true)) {
                    this.LastUpdateDateField = value;
                    this.RaisePropertyChanged("LastUpdateDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<System.DateTime> SupplyDate {
            get {
                return this.SupplyDateField;
            }
            set {
                if ((this.SupplyDateField.Equals(value) != true)) {
                    this.SupplyDateField = value;
                    this.RaisePropertyChanged("SupplyDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string LieferKorridor {
            get {
                return this.LieferKorridorField;
            }
            set {
                if ((object.ReferenceEquals(this.LieferKorridorField, value) != true)) {
                    this.LieferKorridorField = value;
                    this.RaisePropertyChanged("LieferKorridor");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentField, value) != true)) {
                    this.CommentField = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public Patient AssociatedPatient {
            get {
                return this.AssociatedPatientField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedPatientField, value) != true)) {
                    this.AssociatedPatientField = value;
                    this.RaisePropertyChanged("AssociatedPatient");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public System.Collections.ObjectModel.ObservableCollection<OrderDetails> Positionen {
            get {
                return this.PositionenField;
            }
            set {
                if ((object.ReferenceEquals(this.PositionenField, value) != true)) {
                    this.PositionenField = value;
                    this.RaisePropertyChanged("Positionen");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="BasketImportRow", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class BasketImportRow : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private int PznField;

        private int MengeField;

        private BasketImportState StateField;

        private string MessageField;

        public BasketImportRow(int pzn, int menge)
        {
            this.PznField = pzn;
            this.MengeField = menge;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Pzn {
            get {
                return this.PznField;
            }
            set {
                if ((this.PznField.Equals(value) != true)) {
                    this.PznField = value;
                    this.RaisePropertyChanged("Pzn");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int Menge {
            get {
                return this.MengeField;
            }
            set {
                if ((this.MengeField.Equals(value) != true)) {
                    this.MengeField = value;
                    this.RaisePropertyChanged("Menge");
                }
            }
        }

        public BasketImportState State {
            get {
                return this.StateField;
            }
            set {
                if ((this.StateField.Equals(value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }

        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ImportBasketRowResult", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class ImportBasketRowResult : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private bool SuccessField;

        private string MessageField;

        private OrderDetails ArticleField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public OrderDetails Article {
            get {
                return this.ArticleField;
            }
            set {
                if ((object.ReferenceEquals(this.ArticleField, value) != true)) {
                    this.ArticleField = value;
                    this.RaisePropertyChanged("Article");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="IndikationInfo", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class IndikationInfo : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string IndikationField;

        private string BezeichnungField;

        private string ArticleNameField;

        private int PZNField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Indikation {
            get {
                return this.IndikationField;
            }
            set {
                if ((object.ReferenceEquals(this.IndikationField, value) != true)) {
                    this.IndikationField = value;
                    this.RaisePropertyChanged("Indikation");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Bezeichnung {
            get {
                return this.BezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.BezeichnungField, value) != true)) {
                    this.BezeichnungField = value;
                    this.RaisePropertyChanged("Bezeichnung");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ArticleName {
            get {
                return this.ArticleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ArticleNameField, value) != true)) {
                    this.ArticleNameField = value;
                    this.RaisePropertyChanged("ArticleName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int PZN {
            get {
                return this.PZNField;
            }
            set {
                if ((this.PZNField.Equals(value) != true)) {
                    this.PZNField = value;
                    this.RaisePropertyChanged("PZN");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Patient", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class Patient : System.Object, System.ComponentModel.IEditableObject, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged {
        private string IDField;

        private string FK_OwnerField;

        private string KundennummerField;

        private string AnredeField;

        private string VornameField;

        private string NachnameField;

        private string OrtField;

        private System.Nullable<PatientWunschLieferart> WunschLieferArtField;

        private Patient _backup;

        private static readonly KeyValuePair<PatientWunschLieferart, string>[] _alleLieferarten = new KeyValuePair<PatientWunschLieferart, string>[]
        {
            new KeyValuePair<PatientWunschLieferart, string>(PatientWunschLieferart.AN_KUNDE_LIEFERN, "An Kunden liefern"),
            new KeyValuePair<PatientWunschLieferart, string>(PatientWunschLieferart.AN_ARZT_KLINIK_LIEFERN, "An Arzt/Klinik liefern"),
            new KeyValuePair<PatientWunschLieferart, string>(PatientWunschLieferart.KUNDE_HOLT_AB, "Kunde holt ab")
        };

        public static IEnumerable<KeyValuePair<PatientWunschLieferart, string>> AlleLieferarten {
            get { return _alleLieferarten; }
        }

        public string NachnameVorname {
            get {
                if (string.IsNullOrEmpty(Vorname))
                    return Nachname;
                return Nachname + ", " + Vorname;
            }
        }

        public string NachnameVornameOrt {
            get {
                if (string.IsNullOrEmpty(Ort))
                    return NachnameVorname;
                return NachnameVorname + " (" + Ort + ")";
            }
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// null, solange der Patient gültig ist.
        /// </summary>
        public string Error {
            get {
                StringBuilder errors = new StringBuilder();
                if (this["Vorname"] != null)
                    errors.AppendLine(this["Vorname"]);
                if (this["Nachname"] != null)
                    errors.AppendLine(this["Nachname"]);
                return errors.Length == 0 ? null : errors.ToString();
            }
        }

        public string this[string columnName] {
            get {
                switch (columnName) {
                    case "Vorname":
                        if (string.IsNullOrWhiteSpace(Vorname)) return "Der Vorname muss angegeben werden";
                        break;
                    case "Nachname":
                        if (string.IsNullOrWhiteSpace(Nachname)) return "Der Nachname muss angegeben werden";
                        break;
                }
                return null;
            }
        }

        #endregion

        #region IEditableObject Members

        public void BeginEdit()
        {
            _backup = (Patient)this.MemberwiseClone();
        }

        public void CancelEdit()
        {
            if (_backup == null)
                return;
            IDField = _backup.IDField;
            FK_OwnerField = _backup.FK_OwnerField;
            KundennummerField = _backup.KundennummerField;
            AnredeField = _backup.AnredeField;
            VornameField = _backup.VornameField;
            NachnameField = _backup.NachnameField;
            OrtField = _backup.OrtField;
            WunschLieferArtField = _backup.WunschLieferArtField;
            _backup = null;
            RaisePropertyChanged(string.Empty);
        }

        public void EndEdit()
        {
            _backup = null;
        }

        #endregion

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string FK_Owner {
            get {
                return this.FK_OwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.FK_OwnerField, value) != true)) {
                    this.FK_OwnerField = value;
                    this.RaisePropertyChanged("FK_Owner");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Kundennummer {
            get {
                return this.KundennummerField;
            }
            set {
                if ((object.ReferenceEquals(this.KundennummerField, value) != true)) {
                    this.KundennummerField = value;
                    this.RaisePropertyChanged("Kundennummer");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Anrede {
            get {
                return this.AnredeField;
            }
            set {
                if ((object.ReferenceEquals(this.AnredeField, value) != true)) {
                    this.AnredeField = value;
                    this.RaisePropertyChanged("Anrede");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Vorname {
            get {
                return this.VornameField;
            }
            set {
                if ((object.ReferenceEquals(this.VornameField, value) != true)) {
                    this.VornameField = value;
                    this.RaisePropertyChanged("Vorname");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Nachname {
            get {
                return this.NachnameField;
            }
            set {
                if ((object.ReferenceEquals(this.NachnameField, value) != true)) {
                    this.NachnameField = value;
                    this.RaisePropertyChanged("Nachname");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Ort {
            get {
                return this.OrtField;
            }
            set {
                if ((object.ReferenceEquals(this.OrtField, value) != true)) {
                    this.OrtField = value;
                    this.RaisePropertyChanged("Ort");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public System.Nullable<PatientWunschLieferart> WunschLieferArt {
            get {
                return this.WunschLieferArtField;
            }
            set {
                if ((this.WunschLieferArtField.Equals(value) != true)) {
                    this.WunschLieferArtField = value;
                    this.RaisePropertyChanged("WunschLieferArt");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="VersandDaten", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class VersandDaten : System.Object, System.ComponentModel.IEditableObject, System.ComponentModel.INotifyPropertyChanged {
        private string FK_OwnerField;

        private bool IsNewDatasetField;

        private int VersandkostenField;

        private string KommentarField;

        private VersandDaten _backup;

        /// <summary>
        /// Versandkosten in Euro; Versandkosten selbst sind Cent.
        /// </summary>
        public double VersandkostenDouble {
            get { return Versandkosten / 100.0; }
            set {
                Versandkosten = (int)Math.Round(value * 100);
                RaisePropertyChanged("VersandkostenDouble");
            }
        }

        #region IEditableObject Members

        public void BeginEdit()
        {
            _backup = (VersandDaten)this.MemberwiseClone();
        }

        public void CancelEdit()
        {
            if (_backup == null)
                return;
            FK_OwnerField = _backup.FK_OwnerField;
            IsNewDatasetField = _backup.IsNewDatasetField;
            VersandkostenField = _backup.VersandkostenField;
            KommentarField = _backup.KommentarField;
            _backup = null;
            RaisePropertyChanged(string.Empty);
        }

        public void EndEdit()
        {
            _backup = null;
        }

        #endregion

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FK_Owner {
            get {
                return this.FK_OwnerField;
            }
            set {
                if ((object.ReferenceEquals(this.FK_OwnerField, value) != true)) {
                    this.FK_OwnerField = value;
                    this.RaisePropertyChanged("FK_Owner");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool IsNewDataset {
            get {
                return this.IsNewDatasetField;
            }
            set {
                if ((this.IsNewDatasetField.Equals(value) != true)) {
                    this.IsNewDatasetField = value;
                    this.RaisePropertyChanged("IsNewDataset");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int Versandkosten {
            get {
                return this.VersandkostenField;
            }
            set {
                if ((this.VersandkostenField.Equals(value) != true)) {
                    this.VersandkostenField = value;
                    this.RaisePropertyChanged("Versandkosten");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Kommentar {
            get {
                return this.KommentarField;
            }
            set {
                if ((object.ReferenceEquals(this.KommentarField, value) != true)) {
                    this.KommentarField = value;
                    this.RaisePropertyChanged("Kommentar");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="Abholort", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class Abholort : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private int IDField;

        private string NameField;

        public override string ToString()
        {
            return Name;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="RezeptUploadData", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class RezeptUploadData : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private int IDField;

        private string FK_WarenkorbField;

        private byte[] RezeptFotoRawDataField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string FK_Warenkorb {
            get {
                return this.FK_WarenkorbField;
            }
            set {
                if ((object.ReferenceEquals(this.FK_WarenkorbField, value) != true)) {
                    this.FK_WarenkorbField = value;
                    this.RaisePropertyChanged("FK_Warenkorb");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] RezeptFotoRawData {
            get {
                return this.RezeptFotoRawDataField;
            }
            set {
                if ((object.ReferenceEquals(this.RezeptFotoRawDataField, value) != true)) {
                    this.RezeptFotoRawDataField = value;
                    this.RaisePropertyChanged("RezeptFotoRawData");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="NewsMessage", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class NewsMessage : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string IDField;

        private string TitleField;

        private string BodyField;

        private string TargetUserNameField;

        private System.DateTime CreateDateField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Body {
            get {
                return this.BodyField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyField, value) != true)) {
                    this.BodyField = value;
                    this.RaisePropertyChanged("Body");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string TargetUserName {
            get {
                return this.TargetUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetUserNameField, value) != true)) {
                    this.TargetUserNameField = value;
                    this.RaisePropertyChanged("TargetUserName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ApplicationNews", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class ApplicationNews : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private ArrayOfString NewsBlocksField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ArrayOfString NewsBlocks {
            get {
                return this.NewsBlocksField;
            }
            set {
                if ((object.ReferenceEquals(this.NewsBlocksField, value) != true)) {
                    this.NewsBlocksField = value;
                    this.RaisePropertyChanged("NewsBlocks");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="DeactivatedCustomerAccount", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class DeactivatedCustomerAccount : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string NameField;

        private string VornameField;

        private string NachnameField;

        private string EmailField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Vorname {
            get {
                return this.VornameField;
            }
            set {
                if ((object.ReferenceEquals(this.VornameField, value) != true)) {
                    this.VornameField = value;
                    this.RaisePropertyChanged("Vorname");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Nachname {
            get {
                return this.NachnameField;
            }
            set {
                if ((object.ReferenceEquals(this.NachnameField, value) != true)) {
                    this.NachnameField = value;
                    this.RaisePropertyChanged("Nachname");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="WarenkorbStatistik", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class WarenkorbStatistik : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private System.DateTime BestellDatumField;

        private int AnzahlBestellungenField;

        private int AnzahlPositionenField;

        private int WertField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BestellDatum {
            get {
                return this.BestellDatumField;
            }
            set {
                if ((this.BestellDatumField.Equals(value) != true)) {
                    this.BestellDatumField = value;
                    this.RaisePropertyChanged("BestellDatum");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int AnzahlBestellungen {
            get {
                return this.AnzahlBestellungenField;
            }
            set {
                if ((this.AnzahlBestellungenField.Equals(value) != true)) {
                    this.AnzahlBestellungenField = value;
                    this.RaisePropertyChanged("AnzahlBestellungen");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int AnzahlPositionen {
            get {
                return this.AnzahlPositionenField;
            }
            set {
                if ((this.AnzahlPositionenField.Equals(value) != true)) {
                    this.AnzahlPositionenField = value;
                    this.RaisePropertyChanged("AnzahlPositionen");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int Wert {
            get {
                return this.WertField;
            }
            set {
                if ((this.WertField.Equals(value) != true)) {
                    this.WertField = value;
                    this.RaisePropertyChanged("Wert");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="WawiOrderStatusInfo", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class WawiOrderStatusInfo : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string OrderIdField;

        private WawiOrderStatus StatusField;

        private System.DateTime DatumField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OrderId {
            get {
                return this.OrderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderIdField, value) != true)) {
                    this.OrderIdField = value;
                    this.RaisePropertyChanged("OrderId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public WawiOrderStatus Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime Datum {
            get {
                return this.DatumField;
            }
            set {
                if ((this.DatumField.Equals(value) != true)) {
                    this.DatumField = value;
                    this.RaisePropertyChanged("Datum");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="MailPlaceholder", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class MailPlaceholder : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string NameField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="DesignContainer", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class DesignContainer : System.Object {
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://www.galtania.de/MiniWebShopService", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [CollectionDataContractAttribute(Name="ArrayOfGuid", Namespace="http://www.galtania.de/MiniWebShopService", ItemName="guid")]
    public class ArrayOfGuid : System.Collections.Generic.List<System.Guid> {
    }
}
