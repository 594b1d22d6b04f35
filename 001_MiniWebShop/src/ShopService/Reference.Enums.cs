#pragma warning disable 1591

namespace MiniWebShop.ShopService {
    public enum BasketImportState : int {
        
        Wartet = 0,
        
        Import = 1,
        
        Ok = 2,
        
        Fehler = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Btm", Namespace="http://www.galtania.de/MiniWebShopService")]
    public enum Btm : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unbekannt = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nein = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ja = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JaAusgenommeneZubereitung = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JoinType", Namespace="http://www.galtania.de/MiniWebShopService")]
    public enum JoinType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inner = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewsUserLevel", Namespace="http://www.galtania.de/MiniWebShopService")]
    public enum NewsUserLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Basic = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WithDetails = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WithBugs = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Berater = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Galtania = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sysadmin = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NormGroesse", Namespace="http://www.galtania.de/MiniWebShopService")]
    public enum NormGroesse : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeineAngabe = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NichtBetroffen = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeineTherapiegerechtePackungsgroesse = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        N1 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        N2 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        N3 = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientWunschLieferart", Namespace="http://www.galtania.de/MiniWebShopService")]
    public enum PatientWunschLieferart : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AN_ARZT_KLINIK_LIEFERN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AN_KUNDE_LIEFERN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KUNDE_HOLT_AB = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PresriptionRequirement", Namespace="http://www.galtania.de/MiniWebShopService")]
    public enum PresriptionRequirement : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSpecified = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Reimport", Namespace="http://www.galtania.de/MiniWebShopService")]
    public enum Reimport : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nein = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ja = 1,
    }
}

#pragma warning restore 1591
