namespace MiniWebShop.ShopService {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedUsageStatisticEntry", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class ExtendedUsageStatisticEntry : object, System.ComponentModel.INotifyPropertyChanged {
        private long IDField;
        
        private string UserIdField;
        
        private System.DateTime DatumField;
        
        private string ClientVersionField;
        
        private string ClientAppTypeField;
        
        private string UsernameField;
        
        private string ApothekeField;
        
        private string UserRoleField;
        
        private string OrtField;
        
        private string GSField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long ID {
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                if ((object.ReferenceEquals(this.UserIdField, value) != true)) {
                    this.UserIdField = value;
                    this.RaisePropertyChanged("UserId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ClientVersion {
            get {
                return this.ClientVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientVersionField, value) != true)) {
                    this.ClientVersionField = value;
                    this.RaisePropertyChanged("ClientVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ClientAppType {
            get {
                return this.ClientAppTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientAppTypeField, value) != true)) {
                    this.ClientAppTypeField = value;
                    this.RaisePropertyChanged("ClientAppType");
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
                    this.RaisePropertyChanged("Username");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Apotheke {
            get {
                return this.ApothekeField;
            }
            set {
                if ((object.ReferenceEquals(this.ApothekeField, value) != true)) {
                    this.ApothekeField = value;
                    this.RaisePropertyChanged("Apotheke");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string UserRole {
            get {
                return this.UserRoleField;
            }
            set {
                if ((object.ReferenceEquals(this.UserRoleField, value) != true)) {
                    this.UserRoleField = value;
                    this.RaisePropertyChanged("UserRole");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string GS {
            get {
                return this.GSField;
            }
            set {
                if ((object.ReferenceEquals(this.GSField, value) != true)) {
                    this.GSField = value;
                    this.RaisePropertyChanged("GS");
                }
            }
        }
        
        public int Jahr
        {
            get
            {
                return Datum.Year;
            }
        }

        public int Monat
        {
            get
            {
                return Datum.Month;
            }
        }

        public int Tag
        {
            get
            {
                return Datum.Day; 
            }
        }

        public int Stunde
        {
            get
            {
                return Datum.Hour; 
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PriceImportData", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class PriceImportData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private MiniWebShop.ShopService.PriceImportResult _CheckResult;
        
        private string GuidField;
        
        private MiniWebShop.ShopService.ArrayOfString RawDataField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MiniWebShop.ShopService.PriceImportResult CheckResult {
            get {
                return this._CheckResult;
            }
            set {
                if ((object.ReferenceEquals(this._CheckResult, value) != true)) {
                    this._CheckResult = value;
                    this.RaisePropertyChanged("CheckResult");
                }
            }
        }
        
        public PriceImportData() {
            this.RawData = new MiniWebShop.ShopService.ArrayOfString();
            this.Guid = System.Guid.NewGuid().ToString();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public MiniWebShop.ShopService.ArrayOfString RawData {
            get {
                return this.RawDataField;
            }
            set {
                if ((object.ReferenceEquals(this.RawDataField, value) != true)) {
                    this.RawDataField = value;
                    this.RaisePropertyChanged("RawData");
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PriceImportResult", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class PriceImportResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private MiniWebShop.BusinessObjects.ImportStatusEntry _ImportStatus;
        
        private System.Collections.ObjectModel.ObservableCollection<ExtensionValuePair> ExtensionsValuesField;
        
        private string GuidField;
        
        private int PZNField;
        
        private string BezeichnungField;
        
        private int PriceField;
        
        private int KundenPriceField;
        
        private string CustomerUsernameField;

        private bool IsPznOkField;
        
        private bool IsBezeichnungOkField;
        
        private bool IsPriceOkField;
        
        private bool IsCustomerOkField;
        
        private bool IsAbdaArtikelField;
        
        private bool IsEigenArtikelField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MiniWebShop.BusinessObjects.ImportStatusEntry ImportStatus {
            get {
                return this._ImportStatus;
            }
            set {
                if ((object.ReferenceEquals(this._ImportStatus, value) != true)) {
                    this._ImportStatus = value;
                    this.RaisePropertyChanged("ImportStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.ObjectModel.ObservableCollection<ExtensionValuePair> ExtensionsValues {
            get {
                return this.ExtensionsValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtensionsValuesField, value) != true)) {
                    this.ExtensionsValuesField = value;
                    this.RaisePropertyChanged("ExtensionsValues");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int Price {
            get {
                return this.PriceField;
            }
            set {
                if ((this.PriceField.Equals(value) != true)) {
                    this.PriceField = value;
                    this.RaisePropertyChanged("Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int KundenPrice {
            get {
                return this.KundenPriceField;
            }
            set {
                if ((this.KundenPriceField.Equals(value) != true)) {
                    this.KundenPriceField = value;
                    this.RaisePropertyChanged("KundenPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string CustomerUsername {
            get {
                return this.CustomerUsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerUsernameField, value) != true)) {
                    this.CustomerUsernameField = value;
                    this.RaisePropertyChanged("CustomerUsername");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public bool IsPznOk {
            get {
                return this.IsPznOkField;
            }
            set {
                if ((this.IsPznOkField.Equals(value) != true)) {
                    this.IsPznOkField = value;
                    this.RaisePropertyChanged("IsPznOk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public bool IsBezeichnungOk {
            get {
                return this.IsBezeichnungOkField;
            }
            set {
                if ((this.IsBezeichnungOkField.Equals(value) != true)) {
                    this.IsBezeichnungOkField = value;
                    this.RaisePropertyChanged("IsBezeichnungOk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public bool IsPriceOk {
            get {
                return this.IsPriceOkField;
            }
            set {
                if ((this.IsPriceOkField.Equals(value) != true)) {
                    this.IsPriceOkField = value;
                    this.RaisePropertyChanged("IsPriceOk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public bool IsCustomerOk {
            get {
                return this.IsCustomerOkField;
            }
            set {
                if ((this.IsCustomerOkField.Equals(value) != true)) {
                    this.IsCustomerOkField = value;
                    this.RaisePropertyChanged("IsCustomerOk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public bool IsAbdaArtikel {
            get {
                return this.IsAbdaArtikelField;
            }
            set {
                if ((this.IsAbdaArtikelField.Equals(value) != true)) {
                    this.IsAbdaArtikelField = value;
                    this.RaisePropertyChanged("IsAbdaArtikel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public bool IsEigenArtikel {
            get {
                return this.IsEigenArtikelField;
            }
            set {
                if ((this.IsEigenArtikelField.Equals(value) != true)) {
                    this.IsEigenArtikelField = value;
                    this.RaisePropertyChanged("IsEigenArtikel");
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentInfo", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class DocumentInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int PZNField;
        
        private string HeaderField;
        
        private string DocumentUriField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Header {
            get {
                return this.HeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.HeaderField, value) != true)) {
                    this.HeaderField = value;
                    this.RaisePropertyChanged("Header");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DocumentUri {
            get {
                return this.DocumentUriField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentUriField, value) != true)) {
                    this.DocumentUriField = value;
                    this.RaisePropertyChanged("DocumentUri");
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GelbeListeArticleInfo", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class GelbeListeArticleInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int PZNField;
        
        private double DurchmesserMillimeterField;
        
        private double HoeheMillimeterField;
        
        private double LaengeMillimeterField;
        
        private double GewichtMilligrammField;
        
        private double BreiteMillimeterField;
        
        private string PraegungVorneBildNameField;
        
        private string PraegungHintenBildNameField;
        
        private MiniWebShop.ShopService.IdentaFarbe FarbeField;
        
        private MiniWebShop.ShopService.IdentaForm FormField;
        
        private MiniWebShop.ShopService.TeilbarkeitsInfo TeilbarkeitField;
        
        private MiniWebShop.ShopService.SondenInfos SondengaengigkeitField;
        
        private string HerkunftField;
        
        private System.Collections.ObjectModel.ObservableCollection<StringStringPair> InternalListField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public double DurchmesserMillimeter {
            get {
                return this.DurchmesserMillimeterField;
            }
            set {
                if ((this.DurchmesserMillimeterField.Equals(value) != true)) {
                    this.DurchmesserMillimeterField = value;
                    this.RaisePropertyChanged("DurchmesserMillimeter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public double HoeheMillimeter {
            get {
                return this.HoeheMillimeterField;
            }
            set {
                if ((this.HoeheMillimeterField.Equals(value) != true)) {
                    this.HoeheMillimeterField = value;
                    this.RaisePropertyChanged("HoeheMillimeter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public double LaengeMillimeter {
            get {
                return this.LaengeMillimeterField;
            }
            set {
                if ((this.LaengeMillimeterField.Equals(value) != true)) {
                    this.LaengeMillimeterField = value;
                    this.RaisePropertyChanged("LaengeMillimeter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double GewichtMilligramm {
            get {
                return this.GewichtMilligrammField;
            }
            set {
                if ((this.GewichtMilligrammField.Equals(value) != true)) {
                    this.GewichtMilligrammField = value;
                    this.RaisePropertyChanged("GewichtMilligramm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public double BreiteMillimeter {
            get {
                return this.BreiteMillimeterField;
            }
            set {
                if ((this.BreiteMillimeterField.Equals(value) != true)) {
                    this.BreiteMillimeterField = value;
                    this.RaisePropertyChanged("BreiteMillimeter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string PraegungVorneBildName {
            get {
                return this.PraegungVorneBildNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PraegungVorneBildNameField, value) != true)) {
                    this.PraegungVorneBildNameField = value;
                    this.RaisePropertyChanged("PraegungVorneBildName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string PraegungHintenBildName {
            get {
                return this.PraegungHintenBildNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PraegungHintenBildNameField, value) != true)) {
                    this.PraegungHintenBildNameField = value;
                    this.RaisePropertyChanged("PraegungHintenBildName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public MiniWebShop.ShopService.IdentaFarbe Farbe {
            get {
                return this.FarbeField;
            }
            set {
                if ((object.ReferenceEquals(this.FarbeField, value) != true)) {
                    this.FarbeField = value;
                    this.RaisePropertyChanged("Farbe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public MiniWebShop.ShopService.IdentaForm Form {
            get {
                return this.FormField;
            }
            set {
                if ((object.ReferenceEquals(this.FormField, value) != true)) {
                    this.FormField = value;
                    this.RaisePropertyChanged("Form");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public MiniWebShop.ShopService.TeilbarkeitsInfo Teilbarkeit {
            get {
                return this.TeilbarkeitField;
            }
            set {
                if ((object.ReferenceEquals(this.TeilbarkeitField, value) != true)) {
                    this.TeilbarkeitField = value;
                    this.RaisePropertyChanged("Teilbarkeit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public MiniWebShop.ShopService.SondenInfos Sondengaengigkeit {
            get {
                return this.SondengaengigkeitField;
            }
            set {
                if ((object.ReferenceEquals(this.SondengaengigkeitField, value) != true)) {
                    this.SondengaengigkeitField = value;
                    this.RaisePropertyChanged("Sondengaengigkeit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Herkunft {
            get {
                return this.HerkunftField;
            }
            set {
                if ((object.ReferenceEquals(this.HerkunftField, value) != true)) {
                    this.HerkunftField = value;
                    this.RaisePropertyChanged("Herkunft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public System.Collections.ObjectModel.ObservableCollection<StringStringPair> InternalList {
            get {
                return this.InternalListField;
            }
            set {
                if ((object.ReferenceEquals(this.InternalListField, value) != true)) {
                    this.InternalListField = value;
                    this.RaisePropertyChanged("InternalList");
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IdentaFarbe", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class IdentaFarbe : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int FarbeNummerField;
        
        private int SortierungField;
        
        private string BezeichnungField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int FarbeNummer {
            get {
                return this.FarbeNummerField;
            }
            set {
                if ((this.FarbeNummerField.Equals(value) != true)) {
                    this.FarbeNummerField = value;
                    this.RaisePropertyChanged("FarbeNummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Sortierung {
            get {
                return this.SortierungField;
            }
            set {
                if ((this.SortierungField.Equals(value) != true)) {
                    this.SortierungField = value;
                    this.RaisePropertyChanged("Sortierung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IdentaForm", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class IdentaForm : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int FormNummerField;
        
        private int SortierungField;
        
        private string BezeichnungField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int FormNummer {
            get {
                return this.FormNummerField;
            }
            set {
                if ((this.FormNummerField.Equals(value) != true)) {
                    this.FormNummerField = value;
                    this.RaisePropertyChanged("FormNummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Sortierung {
            get {
                return this.SortierungField;
            }
            set {
                if ((this.SortierungField.Equals(value) != true)) {
                    this.SortierungField = value;
                    this.RaisePropertyChanged("Sortierung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TeilbarkeitsInfo", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class TeilbarkeitsInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int PznField;
        
        private string DivisibilityField;
        
        private int BreaklineTypeField;
        
        private string InfoField;
        
        private string ProducerField;
        
        private string HinweiseZubereitungGabeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Divisibility {
            get {
                return this.DivisibilityField;
            }
            set {
                if ((object.ReferenceEquals(this.DivisibilityField, value) != true)) {
                    this.DivisibilityField = value;
                    this.RaisePropertyChanged("Divisibility");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int BreaklineType {
            get {
                return this.BreaklineTypeField;
            }
            set {
                if ((this.BreaklineTypeField.Equals(value) != true)) {
                    this.BreaklineTypeField = value;
                    this.RaisePropertyChanged("BreaklineType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Info {
            get {
                return this.InfoField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoField, value) != true)) {
                    this.InfoField = value;
                    this.RaisePropertyChanged("Info");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Producer {
            get {
                return this.ProducerField;
            }
            set {
                if ((object.ReferenceEquals(this.ProducerField, value) != true)) {
                    this.ProducerField = value;
                    this.RaisePropertyChanged("Producer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string HinweiseZubereitungGabe {
            get {
                return this.HinweiseZubereitungGabeField;
            }
            set {
                if ((object.ReferenceEquals(this.HinweiseZubereitungGabeField, value) != true)) {
                    this.HinweiseZubereitungGabeField = value;
                    this.RaisePropertyChanged("HinweiseZubereitungGabe");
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SondenInfos", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class SondenInfos : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ProducerField;
        
        private System.Collections.ObjectModel.ObservableCollection<StringStringPair> InternalListField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Producer {
            get {
                return this.ProducerField;
            }
            set {
                if ((object.ReferenceEquals(this.ProducerField, value) != true)) {
                    this.ProducerField = value;
                    this.RaisePropertyChanged("Producer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.Collections.ObjectModel.ObservableCollection<StringStringPair> InternalList {
            get {
                return this.InternalListField;
            }
            set {
                if ((object.ReferenceEquals(this.InternalListField, value) != true)) {
                    this.InternalListField = value;
                    this.RaisePropertyChanged("InternalList");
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StringStringPair", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class StringStringPair : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string FirstField;
        
        private string SecondField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string First {
            get {
                return this.FirstField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstField, value) != true)) {
                    this.FirstField = value;
                    this.RaisePropertyChanged("First");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Second {
            get {
                return this.SecondField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondField, value) != true)) {
                    this.SecondField = value;
                    this.RaisePropertyChanged("Second");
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
