using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace MiniWebShop.ShopService {
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="CustomerProfile", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class CustomerProfile : System.Object, System.IEquatable<CustomerProfile>, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged {
        
        private bool hasChanged;
        
        private string _displayName;
        
        private System.Collections.ObjectModel.ObservableCollection<Right> RightsField;
        
        private bool IsApprovedField;
        
        private bool IsLockedField;
        
        private System.DateTime CreationDateField;
        
        private string EmailField;
        
        private string UsernameField;
        
        private string KeyField;
        
        private int KundenNummerField;
        
        private string PasswortField;
        
        private string AnredeField;
        
        private string VornameField;
        
        private string NachnameField;
        
        private System.Collections.ObjectModel.ObservableCollection<WarenkorbStatistik> BestellungenField;
        
        private string StrasseField;
        
        private int PlzField;
        
        private string OrtField;
        
        private ArrayOfGuid SubProfileIdsField;
        
        private string SuperProfileIdField;
        
        private string TelefonField;
        
        private int BetriebsstaettennrField;
        
        private int ArztnrField;
        
        private string LandField;
        
        private string AdresszusatzField;

        public bool HasChanged {
            get {
                return hasChanged;
            }
            set {
                hasChanged = value;
                RaisePropertyChanged("HasChanged");
                RaisePropertyChanged("IsValid");
                RaisePropertyChanged("HasAdditionalDataErrors");
                RaisePropertyChanged("HasStammdatenErrors");
            }
        }

        public bool HasAdditionalDataErrors {
            get {
                return !string.IsNullOrEmpty(this["Arztnr"]) ||
                    !string.IsNullOrEmpty(this["Betriebsstaettennr"]) ||
                    !string.IsNullOrEmpty(this["KundenNummer"]) ||
                    !string.IsNullOrEmpty(this["Telefon"]);
            }
        }

        public bool HasStammdatenErrors {
            get {
                return !string.IsNullOrEmpty(this["Nachname"]) ||
                    !string.IsNullOrEmpty(this["Vorname"]) ||
                    !string.IsNullOrEmpty(this["Strasse"]) ||
                    !string.IsNullOrEmpty(this["Plz"]) ||
                    !string.IsNullOrEmpty(this["Ort"]) ||
                    !string.IsNullOrEmpty(this["Username"]) ||
                    !string.IsNullOrEmpty(this["Passwort"]) ||
                    !string.IsNullOrEmpty(this["Anrede"]) ||
                    !string.IsNullOrEmpty(this["Land"]) ||
                    !string.IsNullOrEmpty(this["Email"]);
            }
        }

        public string LockText {
            get {
                if (IsLocked)
                    return "jetzt entsperren";
                return "nein";
            }
            set {
                RaisePropertyChanged("LockText");
            }
        }

        public string DisplayName {
            get {
                if (_displayName == null)
                {
                    StringBuilder name = new StringBuilder();

                    if (!string.IsNullOrEmpty(Vorname))
                    {
                        name.Append(Vorname);
                        name.Append(" ");
                    }

                    if (!string.IsNullOrEmpty(Nachname))
                    {
                        name.Append(Nachname);
                        name.Append(" ");
                    }

                    name.Append("(");
                    name.Append(Username);
                    name.Append(")");

                    _displayName = name.ToString();
                }
                
                return _displayName;
            }
        }

        internal void OnPropertyChanged(string propName)
        {
            this.RaisePropertyChanged(propName);
        }

        #region IEquatable<CustomerProfile> Members

        public bool Equals(CustomerProfile other)
        {
            return other != null && this.Key == other.Key;
        }

        #endregion

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        #region IDataErrorInfo Members

        public bool IsValid {
            get { return string.IsNullOrWhiteSpace(this["Vorname"]) &&
                string.IsNullOrWhiteSpace(this["Nachname"]) &&
                string.IsNullOrWhiteSpace(this["Plz"]) &&
                string.IsNullOrWhiteSpace(this["Email"]) &&
                string.IsNullOrWhiteSpace(this["Land"]) && 
                HasChanged; }
        }

        public string Error {
            get {
                StringBuilder errors = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(this["Plz"]))
                    errors.AppendLine(this["Plz"]);
                if (!string.IsNullOrWhiteSpace(this["Vorname"]))
                    errors.AppendLine(this["Vorname"]);
                if (!string.IsNullOrWhiteSpace(this["Nachname"]))
                    errors.AppendLine(this["Nachname"]);
                if (!string.IsNullOrWhiteSpace(this["Email"]))
                    errors.AppendLine(this["Email"]);
                if (!string.IsNullOrEmpty(this["Land"]))
                    errors.AppendLine(this["Land"]);

                return errors.ToString();
            }
        }

        public string this[string columnName]
        {
            get {
                switch (columnName)
                {
                    case "Plz":
                        if (!MiniWebShop.Pages.Profil.ProfilePanel.UserProfilePlzValidator.Validate(Plz.ToString()))
                            return "Bitte geben Sie eine gültige Postleitzahl an";
                        break;
                    case "Vorname":
                        if (string.IsNullOrWhiteSpace(Vorname)) return "Der Vorname muss angegeben werden";
                        else if (Vorname.Length > 150) return "Der Vorname darf maximal 150 Zeichen lang sein";
                        break;
                    case "Nachname":
                        if (string.IsNullOrWhiteSpace(Nachname)) return "Der Nachname muss angegeben werden";
                        else if (Nachname.Length > 150) return "Der Nachname darf maximal 150 Zeichen lang sein";
                        break;
                    case "Email":
                        if (Email == null || !Regex.IsMatch(Email, App.EMAIL_VALIDATE_MULTI_REGEX))
                            return "Geben die E-Mailadresse(n) des Kunden ein";
                        break;
                    case "Land":
                        if (!string.IsNullOrEmpty(Land) && Land.Length > 50)
                            return "Das Land darf höchstens 50 Zeichen lang sein";
                        break;
                    default:
                        return null;
                }

                return null;
            }
        }

        #endregion

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public bool IsApproved {
            get {
                return this.IsApprovedField;
            }
            set {
                if ((this.IsApprovedField.Equals(value) != true)) {
                    this.IsApprovedField = value;
                    this.RaisePropertyChanged("IsApproved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool IsLocked {
            get {
                return this.IsLockedField;
            }
            set {
                if ((this.IsLockedField.Equals(value) != true)) {
                    this.IsLockedField = value;
                    this.RaisePropertyChanged("IsLocked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.UsernameField, value) != true)) {
                    this.UsernameField = value;
                    this._displayName = null;
                    this.RaisePropertyChanged("Username");
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int KundenNummer {
            get {
                return this.KundenNummerField;
            }
            set {
                if ((this.KundenNummerField.Equals(value) != true)) {
                    this.KundenNummerField = value;
                    this.RaisePropertyChanged("KundenNummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Passwort {
            get {
                return this.PasswortField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswortField, value) != true)) {
                    this.PasswortField = value;
                    this.RaisePropertyChanged("Passwort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Vorname {
            get {
                return this.VornameField;
            }
            set {
                if ((object.ReferenceEquals(this.VornameField, value) != true)) {
                    this.VornameField = value;
                    this._displayName = null;
                    this.RaisePropertyChanged("Vorname");
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Nachname {
            get {
                return this.NachnameField;
            }
            set {
                if ((object.ReferenceEquals(this.NachnameField, value) != true)) {
                    this.NachnameField = value;
                    this._displayName = null;
                    this.RaisePropertyChanged("Nachname");
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public System.Collections.ObjectModel.ObservableCollection<WarenkorbStatistik> Bestellungen {
            get {
                return this.BestellungenField;
            }
            set {
                if ((object.ReferenceEquals(this.BestellungenField, value) != true)) {
                    this.BestellungenField = value;
                    this.RaisePropertyChanged("Bestellungen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public int Plz {
            get {
                return this.PlzField;
            }
            set {
                if ((this.PlzField.Equals(value) != true)) {
                    this.PlzField = value;
                    this.RaisePropertyChanged("Plz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public ArrayOfGuid SubProfileIds {
            get {
                return this.SubProfileIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.SubProfileIdsField, value) != true)) {
                    this.SubProfileIdsField = value;
                    this.RaisePropertyChanged("SubProfileIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=17)]
        public string SuperProfileId {
            get {
                return this.SuperProfileIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SuperProfileIdField, value) != true)) {
                    this.SuperProfileIdField = value;
                    this.RaisePropertyChanged("SuperProfileId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string Telefon {
            get {
                return this.TelefonField;
            }
            set {
                if ((object.ReferenceEquals(this.TelefonField, value) != true)) {
                    this.TelefonField = value;
                    this.RaisePropertyChanged("Telefon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public int Betriebsstaettennr {
            get {
                return this.BetriebsstaettennrField;
            }
            set {
                if ((this.BetriebsstaettennrField.Equals(value) != true)) {
                    this.BetriebsstaettennrField = value;
                    this.RaisePropertyChanged("Betriebsstaettennr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public int Arztnr {
            get {
                return this.ArztnrField;
            }
            set {
                if ((this.ArztnrField.Equals(value) != true)) {
                    this.ArztnrField = value;
                    this.RaisePropertyChanged("Arztnr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string Land {
            get {
                return this.LandField;
            }
            set {
                if ((object.ReferenceEquals(this.LandField, value) != true)) {
                    this.LandField = value;
                    this.RaisePropertyChanged("Land");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string Adresszusatz {
            get {
                return this.AdresszusatzField;
            }
            set {
                if ((object.ReferenceEquals(this.AdresszusatzField, value) != true)) {
                    this.AdresszusatzField = value;
                    this.RaisePropertyChanged("Adresszusatz");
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
    [DataContractAttribute(Name="ExtensionValuePair", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class ExtensionValuePair : System.Object, System.ComponentModel.INotifyPropertyChanged {
        private string ExtensionNameField;

        private string ExtensionValueField;
        
        private string IDField;

        public const string ERSATZPZN_EXT_NAME = "ErsatzPZN";
        public const string BESTELLVERBOT_EXT_NAME = "Bestellverbot";
        public const string BUSINESS_GROUP_KEY_EXT_NAME = "Gruppierungsschluessel";

        public ExtensionValuePair()
        {
            this.PropertyChanged += new PropertyChangedEventHandler(this_PropertyChanged);
        }

        private void this_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ExtensionValue"))
            {
                this.RaisePropertyChanged("HasExtensionValue");
            }
        }

        public bool HasChanged { get; set; }

        public bool HasExtensionValue
        {
            get { return !string.IsNullOrEmpty(this.ExtensionValue); }
        }

        public void DoPropertyChanged(string propname)
        {
            if (!string.IsNullOrEmpty(propname))
            {
                RaisePropertyChanged(propname);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ExtensionName {
            get {
                return this.ExtensionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtensionNameField, value) != true)) {
                    this.ExtensionNameField = value;
                    this.RaisePropertyChanged("ExtensionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ExtensionValue {
            get {
                return this.ExtensionValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtensionValueField, value) != true)) {
                    this.ExtensionValueField = value;
                    this.RaisePropertyChanged("ExtensionValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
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
    [DataContractAttribute(Name="Geschaeftsstelle", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class Geschaeftsstelle : System.Object, System.IEquatable<Geschaeftsstelle>, IComparable<Geschaeftsstelle>, System.ComponentModel.INotifyPropertyChanged {
        
        private int IDField;
        
        private string KurznameField;
        
        private string NameField;

        public int CompareTo(Geschaeftsstelle other)
        {
            if (other == null)
                return 1;

            return ID.CompareTo(other.ID);
        }

        public bool Equals(Geschaeftsstelle other)
        {
            if (other == null)
                return false;

            return ID.Equals(other.ID);
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is Geschaeftsstelle) && Equals((Geschaeftsstelle)obj);
        }

        public override string ToString()
        {
            return Name + " (" + Kurzname + ")";
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Kurzname {
            get {
                return this.KurznameField;
            }
            set {
                if ((object.ReferenceEquals(this.KurznameField, value) != true)) {
                    this.KurznameField = value;
                    this.RaisePropertyChanged("Kurzname");
                }
            }
        }
        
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
    [DataContractAttribute(Name="Order", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class Order : System.Object, System.ComponentModel.INotifyPropertyChanged {
        
        private string IDField;
        
        private string SupplierIDField;
        
        private string CustomerIDField;
        
        private System.DateTime DatumField;
        
        private int AnzahlPositionenField;
        
        private string FreitextField;
        
        private System.Collections.ObjectModel.ObservableCollection<OrderDetails> PositionenField;

        private string FK_PatientField;

        private Patient LieferadresseField;

        private bool HasRezeptfotosField;

        private WawiOrderStatusInfo WawiStatusField;

        public bool HasLieferadresse
        {
            get { return Lieferadresse != null; }
        }

        public string PatientGroupKey
        {
            get
            {
                if (Lieferadresse != null && !string.IsNullOrEmpty(Lieferadresse.NachnameVorname))
                    return Lieferadresse.NachnameVornameOrt;
                else
                    return "Keine Lieferadresse/Patient";
            }
        }

        public DateTime DatumGroupKey
        {
            get { return new DateTime(Datum.Year, Datum.Month, Datum.Day); }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string SupplierID {
            get {
                return this.SupplierIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplierIDField, value) != true)) {
                    this.SupplierIDField = value;
                    this.RaisePropertyChanged("SupplierID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string CustomerID {
            get {
                return this.CustomerIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerIDField, value) != true)) {
                    this.CustomerIDField = value;
                    this.RaisePropertyChanged("CustomerID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Freitext {
            get {
                return this.FreitextField;
            }
            set {
                if ((object.ReferenceEquals(this.FreitextField, value) != true)) {
                    this.FreitextField = value;
                    this.RaisePropertyChanged("Freitext");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string FK_Patient {
            get {
                return this.FK_PatientField;
            }
            set {
                if ((object.ReferenceEquals(this.FK_PatientField, value) != true)) {
                    this.FK_PatientField = value;
                    this.RaisePropertyChanged("FK_Patient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public Patient Lieferadresse {
            get {
                return this.LieferadresseField;
            }
            set {
                if ((object.ReferenceEquals(this.LieferadresseField, value) != true)) {
                    this.LieferadresseField = value;
                    this.RaisePropertyChanged("Lieferadresse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public bool HasRezeptfotos {
            get {
                return this.HasRezeptfotosField;
            }
            set {
                if ((this.HasRezeptfotosField.Equals(value) != true)) {
                    this.HasRezeptfotosField = value;
                    this.RaisePropertyChanged("HasRezeptfotos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public WawiOrderStatusInfo WawiStatus {
            get {
                return this.WawiStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.WawiStatusField, value) != true)) {
                    this.WawiStatusField = value;
                    this.RaisePropertyChanged("WawiStatus");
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
}
