#pragma warning disable 1591

namespace MiniWebShop.ShopService {
    using System.Runtime.Serialization;
    using Telerik.Windows.Data;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApoBestellStatistikZeile", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class ApoBestellStatistikZeile : object, System.ComponentModel.INotifyPropertyChanged {
        
        private static System.Windows.Data.IValueConverter _moneyConver = new Galtania.Silverlight.Extensions.Converters.EuroCurrencyConverter();
        
        private static string _moneyConverParam = "0";
        
        private string WarenkorbIDField;
        
        private string SubSupplierIDField;
        
        private string KundennameField;
        
        private System.Nullable<System.DateTime> BestelldatumField;
        
        private string FreitextField;
        
        private int PZNField;
        
        private string ArtikelnameField;
        
        private int BestellmengeField;
        
        private int BestellpreisField;
        
        private bool HasRezeptfotosField;
        
        private UserProfile SupplierField;
        
        public string NiceName {
            get {
                if (Bestelldatum.HasValue) {
                    return "Bestellung vom " + Bestelldatum.Value.ToString("G");
                }
                return "Bestellung";
            }
        }
        
        public string LieferantNiceName {
            get {
                if (Supplier != null) {
                    return Supplier.Nachname;
                }
                return "Unbekannt";
            }
        }
        
        public string BestelldatumDate {
            get {
                if (Bestelldatum.HasValue) {
                    return Bestelldatum.Value.ToShortDateString();
                }
                return System.DateTime.MinValue.ToShortDateString();
            }
        }
        
        public string BestellmengeGroupmember {
            get {
                int group = Bestellmenge / 10;
                return ((group * 10)).ToString() + " - " + ( ((group * 10) + 9)).ToString();
            }
        }
        
        public string BestellpreisGroupmember {
            get {
                int group = Bestellpreis / 1000;
                return (string)_moneyConver.Convert(((group * 1000)), typeof(string), _moneyConverParam, System.Globalization.CultureInfo.CurrentCulture) + " - " + (string)_moneyConver.Convert(((group * 1000) + 999), typeof(string), _moneyConverParam, System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string WarenkorbID {
            get {
                return this.WarenkorbIDField;
            }
            set {
                if ((object.ReferenceEquals(this.WarenkorbIDField, value) != true)) {
                    this.WarenkorbIDField = value;
                    this.RaisePropertyChanged("WarenkorbID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string SubSupplierID {
            get {
                return this.SubSupplierIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SubSupplierIDField, value) != true)) {
                    this.SubSupplierIDField = value;
                    this.RaisePropertyChanged("SubSupplierID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Kundenname {
            get {
                return this.KundennameField;
            }
            set {
                if ((object.ReferenceEquals(this.KundennameField, value) != true)) {
                    this.KundennameField = value;
                    this.RaisePropertyChanged("Kundenname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Nullable<System.DateTime> Bestelldatum {
            get {
                return this.BestelldatumField;
            }
            set {
                if ((this.BestelldatumField.Equals(value) != true)) {
                    this.BestelldatumField = value;
                    this.RaisePropertyChanged("Bestelldatum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Artikelname {
            get {
                return this.ArtikelnameField;
            }
            set {
                if ((object.ReferenceEquals(this.ArtikelnameField, value) != true)) {
                    this.ArtikelnameField = value;
                    this.RaisePropertyChanged("Artikelname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int Bestellmenge {
            get {
                return this.BestellmengeField;
            }
            set {
                if ((this.BestellmengeField.Equals(value) != true)) {
                    this.BestellmengeField = value;
                    this.RaisePropertyChanged("Bestellmenge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int Bestellpreis {
            get {
                return this.BestellpreisField;
            }
            set {
                if ((this.BestellpreisField.Equals(value) != true)) {
                    this.BestellpreisField = value;
                    this.RaisePropertyChanged("Bestellpreis");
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
        public UserProfile Supplier {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
