namespace MiniWebShop.ShopService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WawiOrderStatus", Namespace="http://www.galtania.de/MiniWebShopService")]
    public enum WawiOrderStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unbekannt = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Neu = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        In_Bearbeitung = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fertig = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Storniert = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rücknahme = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TeilRücknahme = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ware_bestellt = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Abholbereit = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        In_Lieferung = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Versand = 10,
    }
}
