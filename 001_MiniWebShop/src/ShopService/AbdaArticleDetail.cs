#pragma warning disable 1591

namespace MiniWebShop.ShopService {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using Telerik.Windows;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AbdaArticleDetail", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class AbdaArticleDetail : object, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged {
        private bool _gelbeListeNotFound;
        
        private bool _isGelbeListeLoading;
        
        private bool _isPackungsbildLoading;
        
        private bool _isProduktbildLoading;
        
        private bool _addtionalinfosNotFound;
        
        private bool _isAddtionalInfosLoading;
        
        private bool _beipackNotFound;
        
        private bool _isBeipackLoading;
        
        private static readonly System.Uri _missingPictureUri = new System.Uri("/Images/Icons/delete.png", System.UriKind.Relative);
        
        private System.Uri _uriPackungsbild;
        
        private System.Uri _uriProduktbild;
        
        private GelbeListeArticleInfo _gelbeListe;
        
        private System.Collections.ObjectModel.ObservableCollection<DocumentInfo> _AdditionalDocumentlInfos;
        
        private System.Collections.ObjectModel.ObservableCollection<DocumentInfo> _BeipackzettelInfos;
        
        private System.Nullable<int> PZNField;
        
        private string NameField;
        
        private PresriptionRequirement RKZField;
        
        private StorageRequirement TKZField;
        
        private Reimport IsReimportField;
        
        private Btm IsBtmField;
        
        private System.Nullable<double> ABDAVKField;
        
        private System.Nullable<double> WawiShopVKField;
        
        private System.Nullable<double> ABDAEKField;
        
        private string HerstellerField;
        
        private string DarreichungsformField;
        
        private string EinheitField;
        
        private string PackungsgrößeField;
        
        private System.Nullable<int> BestellMengeField;
        
        private ArrayOfString WirkstoffeField;
        
        private NormGroesse NormgroesseField;
        
        public string NormgroesseDisplayMember {
            get {
                switch (Normgroesse) {
                    case (global::MiniWebShop.ShopService.NormGroesse.N1):
                        return "N1";
                    case (global::MiniWebShop.ShopService.NormGroesse.N2):
                        return "N2";
                    case (global::MiniWebShop.ShopService.NormGroesse.N3):
                        return "N3";
                    default:
                        return default(string);
                }
            }
        }
        
        public string RKZGroupMember {
            get {
                switch (RKZ) {
                    case (global::MiniWebShop.ShopService.PresriptionRequirement.No):
                        return "Nicht Rezeptpflichtig";
                    case (global::MiniWebShop.ShopService.PresriptionRequirement.Yes):
                        return "Rezeptpflichtig";
                    case (global::MiniWebShop.ShopService.PresriptionRequirement.NotSpecified):
                        return "Keine Angabe";
                    default:
                        return "Unbekannt";
                }
            }
        }
        
        public string TKZGroupMember {
            get {
                switch (TKZ) {
                    case (global::MiniWebShop.ShopService.StorageRequirement.ColdChain):
                        return "Kühlkette";
                    case (global::MiniWebShop.ShopService.StorageRequirement.NotAbove20Degrees):
                        return "Nicht über 20°";
                    case (global::MiniWebShop.ShopService.StorageRequirement.NotAbove25Degrees):
                        return "Nicht über 25°";
                    case (global::MiniWebShop.ShopService.StorageRequirement.NotAbove8Degrees):
                        return "Nicht über 8°";
                    case (global::MiniWebShop.ShopService.StorageRequirement.NotSpecified):
                        return "Keine Angabe";
                    default:
                        return "Unbekannt";
                }
            }
        }
        
        public string Error {
            get {
                return this["BestellMenge"];
            }
        }
        
        public string this[string columnName] {
            get {
                string errorMsg = null;
                
                if ("BestellMenge".Equals(columnName)) {
                    if (!BestellMenge.HasValue || BestellMenge.Value <= 0) {
                        errorMsg = "Positive Bestellmenge eingeben.";
                    }
                }
                return errorMsg;
            }
        }
        
        public bool HasPackungsbild {
            get {
                return _uriPackungsbild != null;
            }
        }
        
        public bool HasProduktbild {
            get {
                return _uriProduktbild != null;
            }
        }
        
        public bool HasGelbeListe {
            get {
                return _gelbeListe != null;
            }
        }
        
        [XmlIgnore()]
        public System.Uri Packungsbild {
            get {
                if (_uriPackungsbild == null && !_isPackungsbildLoading) {
                    UpdatePackungsbild();
                }
                return _uriPackungsbild;
            }
        }

        [XmlIgnore()]
        public GelbeListeArticleInfo GelbeListe {
            get {
                if (_gelbeListe == null && !_gelbeListeNotFound && !_isGelbeListeLoading) {
                    UpdateGelbeListe();
                }
                return _gelbeListe; 
            }
        }

        [XmlIgnore()]
        public System.Collections.ObjectModel.ObservableCollection<DocumentInfo> BeipackzettelInfos {
            get {

                if (_BeipackzettelInfos == null) {
                    UpdateBeipackzettel();
                }
                return _BeipackzettelInfos;
            }
        }

        [XmlIgnore()]
        public System.Collections.ObjectModel.ObservableCollection<DocumentInfo> AdditionalDocumentInfos {
            get {
                if (_AdditionalDocumentlInfos == null) {
                    UpdateAdditionalinfos();
                }
                return _AdditionalDocumentlInfos;
            }
        }

        [XmlIgnore()]
        public System.Uri Produktbild {
            get {

                if (_uriProduktbild == null && !_isProduktbildLoading) {
                    UpdateProduktbild();
                }
                return _uriProduktbild;

            }
        }

		private async void UpdateProduktbild()
		{
			if (_isProduktbildLoading)
			{
				return;
			}

            _isProduktbildLoading = true;
            AsyncWSResult<GetProduktbildUrlResponse> result =
                await ServiceFactory.Instance.CallWebservice(service => service.GetProduktbildUrlAsync(PZN.Value));
            if (result.IsSuccessful)
            {
                WSCompl_GetProduktbildUrl(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "UpdateProduktbild");
            }
		}


		private async void UpdatePackungsbild() {
			if (_isPackungsbildLoading)
			{
				return;
			}
            _isPackungsbildLoading = true;
            AsyncWSResult<GetPackungsbildUrlResponse> result =
                await ServiceFactory.Instance.CallWebservice(service => service.GetPackungsbildUrlAsync(PZN.Value));
            if (result.IsSuccessful)
            {
                WSCompl_GetPackungsbildUrl(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "UpdatePackungsbild");
            }
		}

		private async void UpdateGelbeListe()
		{
			if (_gelbeListeNotFound || _isGelbeListeLoading)
			{
				return;
			}
            _isGelbeListeLoading = true;
            AsyncWSResult<GetGelbeListeInfosResponse> result =
                await ServiceFactory.Instance.CallWebservice(service => service.GetGelbeListeInfosAsync(PZN.Value));
            if (result.IsSuccessful)
            {
                WSCompl_GetGelbeListeInfos(result.Data);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "UpdateGelbeListe");
            }
		}

		private async void UpdateBeipackzettel()
		{
			if (_beipackNotFound || _isBeipackLoading)
			{
				return;
			}
			_isBeipackLoading = true;
            AsyncWSResult<GetBeipackUrisResponse> result =
                await ServiceFactory.Instance.CallWebservice(service => service.GetBeipackUrisAsync(PZN.Value));
            if (result.IsSuccessful)
            {
                WSCompl_GetBeipackUris(result.Data, this);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "UpdateBeipackzettel");
            }
		}

		private async void UpdateAdditionalinfos()
		{
			if (_addtionalinfosNotFound || _isAddtionalInfosLoading)
			{
				return;
			}
            _isAddtionalInfosLoading = true;
            AsyncWSResult<GetAdditionalDocumentUrisResponse> result =
                await ServiceFactory.Instance.CallWebservice(service => service.GetAdditionalDocumentUrisAsync(PZN.Value));
            if (result.IsSuccessful)
            {
                WSCompl_GetAdditionalDocumentUris(result.Data, this);
            }
            else
            {
                App.Current.StatusBar.SetStatusText("Fehler: " + result.Error.Message, System.Windows.Media.Colors.Red, "UpdateAdditionalinfos");
            }
		}
		private void WSCompl_GetProduktbildUrl(GetProduktbildUrlResponse response)
		{
			if (response.Body.GetProduktbildUrlResult == 0)
			{
				this._uriProduktbild = new System.Uri(response.Body.pillenbildUri);
			}
			else
			{
				this._uriProduktbild = _missingPictureUri;
			}
			
			_isProduktbildLoading = false;
			RaisePropertyChanged("Produktbild");
			RaisePropertyChanged("HasProduktbild");
		}

		private void WSCompl_GetPackungsbildUrl(GetPackungsbildUrlResponse response)
		{
			if (response.Body.GetPackungsbildUrlResult == 0)
			{
				this._uriPackungsbild = new System.Uri(response.Body.packungsbildUri);
			}
			else
			{
				this._uriPackungsbild = _missingPictureUri;
			}
			_isPackungsbildLoading = false;
			RaisePropertyChanged("Packungsbild");
			RaisePropertyChanged("HasPackungsbild");
		}

		private void WSCompl_GetGelbeListeInfos(GetGelbeListeInfosResponse response)
		{
			if (response.Body.GetGelbeListeInfosResult == 0)
			{
				this._gelbeListe = response.Body.infos;
			}
			else
			{
				_gelbeListeNotFound = true;
			}
			_isGelbeListeLoading = false;
			RaisePropertyChanged("GelbeListe");
			RaisePropertyChanged("HasGelbeListe");
		}

		private void WSCompl_GetAdditionalDocumentUris(GetAdditionalDocumentUrisResponse response, AbdaArticleDetail articleDetail)
		{
			if (response.Body.GetAdditionalDocumentUrisResult == 0)
			{
                this._AdditionalDocumentlInfos = response.Body.documents;
			}
			else
			{
				_addtionalinfosNotFound = true;
			}
			_isAddtionalInfosLoading = false;
			RaisePropertyChanged("AdditionalDocumentInfos");
		}

		private void WSCompl_GetBeipackUris(GetBeipackUrisResponse response, AbdaArticleDetail articleDetail)
		{
			if (response.Body.GetBeipackUrisResult == 0)
			{
                this._BeipackzettelInfos = response.Body.documents;
			}
			else
			{
				_beipackNotFound = true;
			}
			_isBeipackLoading = false;
			RaisePropertyChanged("BeipackzettelInfos");
		}

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> PZN {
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public PresriptionRequirement RKZ {
            get {
                return this.RKZField;
            }
            set {
                if ((this.RKZField.Equals(value) != true)) {
                    this.RKZField = value;
                    this.RaisePropertyChanged("RKZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public StorageRequirement TKZ {
            get {
                return this.TKZField;
            }
            set {
                if ((this.TKZField.Equals(value) != true)) {
                    this.TKZField = value;
                    this.RaisePropertyChanged("TKZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public Reimport IsReimport {
            get {
                return this.IsReimportField;
            }
            set {
                if ((this.IsReimportField.Equals(value) != true)) {
                    this.IsReimportField = value;
                    this.RaisePropertyChanged("IsReimport");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public Btm IsBtm {
            get {
                return this.IsBtmField;
            }
            set {
                if ((this.IsBtmField.Equals(value) != true)) {
                    this.IsBtmField = value;
                    this.RaisePropertyChanged("IsBtm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.Nullable<double> ABDAVK {
            get {
                return this.ABDAVKField;
            }
            set {
                if ((this.ABDAVKField.Equals(value) != true)) {
                    this.ABDAVKField = value;
                    this.RaisePropertyChanged("ABDAVK");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.Nullable<double> WawiShopVK {
            get {
                return this.WawiShopVKField;
            }
            set {
                if ((this.WawiShopVKField.Equals(value) != true)) {
                    this.WawiShopVKField = value;
                    this.RaisePropertyChanged("WawiShopVK");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.Nullable<double> ABDAEK {
            get {
                return this.ABDAEKField;
            }
            set {
                if ((this.ABDAEKField.Equals(value) != true)) {
                    this.ABDAEKField = value;
                    this.RaisePropertyChanged("ABDAEK");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Darreichungsform {
            get {
                return this.DarreichungsformField;
            }
            set {
                if ((object.ReferenceEquals(this.DarreichungsformField, value) != true)) {
                    this.DarreichungsformField = value;
                    this.RaisePropertyChanged("Darreichungsform");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Einheit {
            get {
                return this.EinheitField;
            }
            set {
                if ((object.ReferenceEquals(this.EinheitField, value) != true)) {
                    this.EinheitField = value;
                    this.RaisePropertyChanged("Einheit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Packungsgröße {
            get {
                return this.PackungsgrößeField;
            }
            set {
                if ((object.ReferenceEquals(this.PackungsgrößeField, value) != true)) {
                    this.PackungsgrößeField = value;
                    this.RaisePropertyChanged("Packungsgröße");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public System.Nullable<int> BestellMenge {
            get {
                return this.BestellMengeField;
            }
            set {
                if ((this.BestellMengeField.Equals(value) != true)) {
                    this.BestellMengeField = value;
                    this.RaisePropertyChanged("BestellMenge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public ArrayOfString Wirkstoffe {
            get {
                return this.WirkstoffeField;
            }
            set {
                if ((object.ReferenceEquals(this.WirkstoffeField, value) != true)) {
                    this.WirkstoffeField = value;
                    this.RaisePropertyChanged("Wirkstoffe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public NormGroesse Normgroesse {
            get {
                return this.NormgroesseField;
            }
            set {
                if ((this.NormgroesseField.Equals(value) != true)) {
                    this.NormgroesseField = value;
                    this.RaisePropertyChanged("Normgroesse");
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
