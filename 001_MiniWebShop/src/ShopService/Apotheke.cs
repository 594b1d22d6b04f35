#pragma warning disable 1591

namespace MiniWebShop.ShopService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Apotheke", Namespace="http://www.galtania.de/MiniWebShopService")]
    public class Apotheke : object, System.ComponentModel.INotifyPropertyChanged {
        private string _displayName;
        
        private string IDField;
        
        private string NameField;
        
        private string OrtField;
        
        private bool IsTestzugangField;
        
        private System.Nullable<System.DateTime> TestphaseEndeField;
        
        private System.Nullable<System.DateTime> TestphaseAnfangField;
        
        private System.Nullable<System.DateTime> InstallationsdatumField;
        
        private System.Nullable<System.DateTime> KuendigungsdatumField;
        
        private int FkGeschaeftsstelleField;
        
        private Geschaeftsstelle GeschaeftsstelleField;
        
        private bool IsApprovedField;
        
        private string UsernameField;
        
        public string DisplayName {
            get {
                if (_displayName == null) {
                    var sb = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(Name)) {
                        sb.Append(Name);
                    }
                    if (!string.IsNullOrEmpty(Username)) {
                        sb.Append(" (");
                        sb.Append(Username);
                        sb.Append(")");
                    }
                    _displayName = sb.ToString();
                }
                return _displayName;
            }
        }
        
        public bool IsTestzugangAbgelaufen {
            get {
                if (IsApproved && IsTestzugang) {
                    if (TestphaseEnde.HasValue) {
                        return (TestphaseEnde.Value < System.DateTime.Today);
                    }
                }
                return false;
            }
        }
        
        internal void RaiseIsTestzugangAbgelaufenChanged() {
            RaisePropertyChanged("IsTestzugangAbgelaufen");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this._displayName = null;
                    this.RaisePropertyChanged("Name");
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool IsTestzugang {
            get {
                return this.IsTestzugangField;
            }
            set {
                if ((this.IsTestzugangField.Equals(value) != true)) {
                    this.IsTestzugangField = value;
                    this.RaisePropertyChanged("IsTestzugang");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Nullable<System.DateTime> TestphaseEnde {
            get {
                return this.TestphaseEndeField;
            }
            set {
                if ((this.TestphaseEndeField.Equals(value) != true)) {
                    this.TestphaseEndeField = value;
                    this.RaisePropertyChanged("TestphaseEnde");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.Nullable<System.DateTime> TestphaseAnfang {
            get {
                return this.TestphaseAnfangField;
            }
            set {
                if ((this.TestphaseAnfangField.Equals(value) != true)) {
                    this.TestphaseAnfangField = value;
                    this.RaisePropertyChanged("TestphaseAnfang");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.Nullable<System.DateTime> Kuendigungsdatum {
            get {
                return this.KuendigungsdatumField;
            }
            set {
                if ((this.KuendigungsdatumField.Equals(value) != true)) {
                    this.KuendigungsdatumField = value;
                    this.RaisePropertyChanged("Kuendigungsdatum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int FkGeschaeftsstelle {
            get {
                return this.FkGeschaeftsstelleField;
            }
            set {
                if ((this.FkGeschaeftsstelleField.Equals(value) != true)) {
                    this.FkGeschaeftsstelleField = value;
                    this.RaisePropertyChanged("FkGeschaeftsstelle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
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
