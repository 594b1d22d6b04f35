namespace MiniWebShop.ShopService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.shopvendor.example/MiniWebShopService", ConfigurationName="MiniWebShop.ShopService.ServiceSoap")]
    public interface ServiceSoap
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetPackungsbildUrl", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPackungsbildUrlResponse> GetPackungsbildUrlAsync(GetPackungsbildUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetProduktbildUrl", ReplyAction="*")]
        System.Threading.Tasks.Task<GetProduktbildUrlResponse> GetProduktbildUrlAsync(GetProduktbildUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetBeipackUris", ReplyAction="*")]
        System.Threading.Tasks.Task<GetBeipackUrisResponse> GetBeipackUrisAsync(GetBeipackUrisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetAdditionalDocumentUris", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAdditionalDocumentUrisResponse> GetAdditionalDocumentUrisAsync(GetAdditionalDocumentUrisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetGelbeListeInfos", ReplyAction="*")]
        System.Threading.Tasks.Task<GetGelbeListeInfosResponse> GetGelbeListeInfosAsync(GetGelbeListeInfosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetVersandDaten", ReplyAction="*")]
        System.Threading.Tasks.Task<GetVersandDatenResponse> GetVersandDatenAsync(GetVersandDatenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetVersandDaten", ReplyAction="*")]
        System.Threading.Tasks.Task<SetVersandDatenResponse> SetVersandDatenAsync(SetVersandDatenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetAbholorte", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAbholorteResponse> GetAbholorteAsync(GetAbholorteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetRezept", ReplyAction="*")]
        System.Threading.Tasks.Task<SetRezeptResponse> SetRezeptAsync(SetRezeptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetRezeptePreview", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRezeptePreviewResponse> GetRezeptePreviewAsync(GetRezeptePreviewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetRezept", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRezeptResponse> GetRezeptAsync(GetRezeptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetRezepte", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRezepteResponse> GetRezepteAsync(GetRezepteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/RemoveRezept", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveRezeptResponse> RemoveRezeptAsync(RemoveRezeptRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/ImportBasketRows", ReplyAction="*")]
        System.Threading.Tasks.Task<ImportBasketRowsResponse> ImportBasketRowsAsync(ImportBasketRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/ImportBasketRow", ReplyAction="*")]
        System.Threading.Tasks.Task<ImportBasketRowResponse> ImportBasketRowAsync(ImportBasketRowRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetindikationInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetindikationInfoResponse> GetindikationInfoAsync(GetindikationInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetOrderHistory", ReplyAction="*")]
        System.Threading.Tasks.Task<GetOrderHistoryResponse> GetOrderHistoryAsync(GetOrderHistoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/ValidateUser", ReplyAction="*")]
        System.Threading.Tasks.Task<ValidateUserResponse> ValidateUserAsync(ValidateUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/ValidateUser2", ReplyAction="*")]
        System.Threading.Tasks.Task<ValidateUser2Response> ValidateUser2Async(ValidateUser2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/LogoutUser", ReplyAction="*")]
        System.Threading.Tasks.Task<int> LogoutUserAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetGeschaeftsstellen", ReplyAction="*")]
        System.Threading.Tasks.Task<GetGeschaeftsstellenResponse> GetGeschaeftsstellenAsync(GetGeschaeftsstellenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/RemoveCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveCustomerResponse> RemoveCustomerAsync(RemoveCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/CreateCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateCustomerResponse> CreateCustomerAsync(CreateCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SendCustomerLogin", ReplyAction="*")]
        System.Threading.Tasks.Task<SendCustomerLoginResponse> SendCustomerLoginAsync(SendCustomerLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetCustomerProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerProfilesResponse> GetCustomerProfilesAsync(GetCustomerProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetApoBestellstatistik", ReplyAction="*")]
        System.Threading.Tasks.Task<GetApoBestellstatistikResponse> GetApoBestellstatistikAsync(GetApoBestellstatistikRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetWarenkorbStatistiken", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWarenkorbStatistikenResponse> GetWarenkorbStatistikenAsync(GetWarenkorbStatistikenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetCustomerOrders", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerOrdersResponse> GetCustomerOrdersAsync(GetCustomerOrdersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetCustomerOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerOrderResponse> GetCustomerOrderAsync(GetCustomerOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetCustomerOrderPositions", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerOrderPositionsResponse> GetCustomerOrderPositionsAsync(GetCustomerOrderPositionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetCustomerProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerProfileResponse> GetCustomerProfileAsync(GetCustomerProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdateCustomerProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateCustomerProfileResponse> UpdateCustomerProfileAsync(UpdateCustomerProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetAllRights", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllRightsResponse> GetAllRightsAsync(GetAllRightsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetRightsForUser", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRightsForUserResponse> GetRightsForUserAsync(GetRightsForUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetRightsForUser", ReplyAction="*")]
        System.Threading.Tasks.Task<SetRightsForUserResponse> SetRightsForUserAsync(SetRightsForUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/FindAbdaArticles", ReplyAction="*")]
        System.Threading.Tasks.Task<FindAbdaArticlesResponse> FindAbdaArticlesAsync(FindAbdaArticlesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetArticlesWithWirkstoff", ReplyAction="*")]
        System.Threading.Tasks.Task<GetArticlesWithWirkstoffResponse> GetArticlesWithWirkstoffAsync(GetArticlesWithWirkstoffRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/FindArticles", ReplyAction="*")]
        System.Threading.Tasks.Task<FindArticlesResponse> FindArticlesAsync(FindArticlesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/AddEigenArticle", ReplyAction="*")]
        System.Threading.Tasks.Task<AddEigenArticleResponse> AddEigenArticleAsync(AddEigenArticleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/RemoveEigenArticle", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveEigenArticleResponse> RemoveEigenArticleAsync(RemoveEigenArticleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/AddPriceListArticle", ReplyAction="*")]
        System.Threading.Tasks.Task<AddPriceListArticleResponse> AddPriceListArticleAsync(AddPriceListArticleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/RemovePriceListArticle", ReplyAction="*")]
        System.Threading.Tasks.Task<RemovePriceListArticleResponse> RemovePriceListArticleAsync(RemovePriceListArticleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdatePriceListArticle", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdatePriceListArticleResponse> UpdatePriceListArticleAsync(UpdatePriceListArticleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetWarenkorb", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWarenkorbResponse> GetWarenkorbAsync(GetWarenkorbRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/OrderWarenkorb", ReplyAction="*")]
        System.Threading.Tasks.Task<OrderWarenkorbResponse> OrderWarenkorbAsync(OrderWarenkorbRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/CheckSession", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> CheckSessionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetSessionUser", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSessionUserResponse> GetSessionUserAsync(GetSessionUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/AddToWarenkorb", ReplyAction="*")]
        System.Threading.Tasks.Task<AddToWarenkorbResponse> AddToWarenkorbAsync(AddToWarenkorbRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/RemoveFromWarenkorb", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveFromWarenkorbResponse> RemoveFromWarenkorbAsync(RemoveFromWarenkorbRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdateInWarenkorb", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateInWarenkorbResponse> UpdateInWarenkorbAsync(UpdateInWarenkorbRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetWarenkorbComment", ReplyAction="*")]
        System.Threading.Tasks.Task<SetWarenkorbCommentResponse> SetWarenkorbCommentAsync(SetWarenkorbCommentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetWarenkorbLieferdatum", ReplyAction="*")]
        System.Threading.Tasks.Task<SetWarenkorbLieferdatumResponse> SetWarenkorbLieferdatumAsync(SetWarenkorbLieferdatumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/PrintWarenkorb", ReplyAction="*")]
        System.Threading.Tasks.Task<PrintWarenkorbResponse> PrintWarenkorbAsync(PrintWarenkorbRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/AddAbdaArticleToBasket", ReplyAction="*")]
        System.Threading.Tasks.Task<AddAbdaArticleToBasketResponse> AddAbdaArticleToBasketAsync(AddAbdaArticleToBasketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/AddAbdaArticlesToBasket", ReplyAction="*")]
        System.Threading.Tasks.Task<AddAbdaArticlesToBasketResponse> AddAbdaArticlesToBasketAsync(AddAbdaArticlesToBasketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetWarenkorb", ReplyAction="*")]
        System.Threading.Tasks.Task<SetWarenkorbResponse> SetWarenkorbAsync(SetWarenkorbRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetApothekenUsers", ReplyAction="*")]
        System.Threading.Tasks.Task<GetApothekenUsersResponse> GetApothekenUsersAsync(GetApothekenUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetApothekenUserDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<GetApothekenUserDetailsResponse> GetApothekenUserDetailsAsync(GetApothekenUserDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdateApothekenUser", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateApothekenUserResponse> UpdateApothekenUserAsync(UpdateApothekenUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/DeleteApothekenUser", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteApothekenUserResponse> DeleteApothekenUserAsync(DeleteApothekenUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetCustomerRolesOfApo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerRolesOfApoResponse> GetCustomerRolesOfApoAsync(GetCustomerRolesOfApoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdateBestellgruppe", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateBestellgruppeResponse> UpdateBestellgruppeAsync(UpdateBestellgruppeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdatePreislistengruppe", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdatePreislistengruppeResponse> UpdatePreislistengruppeAsync(UpdatePreislistengruppeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetUsageStatistics", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUsageStatisticsResponse> GetUsageStatisticsAsync(GetUsageStatisticsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/CheckImportedPrices", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckImportedPricesResponse> CheckImportedPricesAsync(CheckImportedPricesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/ActivateImportedPrices", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateImportedPricesResponse> ActivateImportedPricesAsync(ActivateImportedPricesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetDesign", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDesignResponse> GetDesignAsync(GetDesignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetEmailTemplatePlaceholders", ReplyAction="*")]
        System.Threading.Tasks.Task<GetEmailTemplatePlaceholdersResponse> GetEmailTemplatePlaceholdersAsync(GetEmailTemplatePlaceholdersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetEmailTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<GetEmailTemplateResponse> GetEmailTemplateAsync(GetEmailTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetEmailTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<SetEmailTemplateResponse> SetEmailTemplateAsync(SetEmailTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetDesign", ReplyAction="*")]
        System.Threading.Tasks.Task<SetDesignResponse> SetDesignAsync(SetDesignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetWirkstoffe", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWirkstoffeResponse> GetWirkstoffeAsync(GetWirkstoffeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetWirkstoffeOfPZN", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWirkstoffeOfPZNResponse> GetWirkstoffeOfPZNAsync(GetWirkstoffeOfPZNRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetPZNsWithWirkstoff", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPZNsWithWirkstoffResponse> GetPZNsWithWirkstoffAsync(GetPZNsWithWirkstoffRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetBeratungstexte", ReplyAction="*")]
        System.Threading.Tasks.Task<GetBeratungstexteResponse> GetBeratungstexteAsync(GetBeratungstexteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetNews", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNewsResponse> GetNewsAsync(GetNewsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SetNews", ReplyAction="*")]
        System.Threading.Tasks.Task<SetNewsResponse> SetNewsAsync(SetNewsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/DeleteNews", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteNewsResponse> DeleteNewsAsync(DeleteNewsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetApplicationNews", ReplyAction="*")]
        System.Threading.Tasks.Task<GetApplicationNewsResponse> GetApplicationNewsAsync(GetApplicationNewsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetAllArticleExtensionDefinitions", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllArticleExtensionDefinitionsResponse> GetAllArticleExtensionDefinitionsAsync(GetAllArticleExtensionDefinitionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdateArticleExtensions", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateArticleExtensionsResponse> UpdateArticleExtensionsAsync(UpdateArticleExtensionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetFirmenkunde", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFirmenkundeResponse> GetFirmenkundeAsync(GetFirmenkundeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetUserAccountForEmailDomain", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUserAccountForEmailDomainResponse> GetUserAccountForEmailDomainAsync(GetUserAccountForEmailDomainRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/CreateDeactivatedSubAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateDeactivatedSubAccountResponse> CreateDeactivatedSubAccountAsync(CreateDeactivatedSubAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetDeactivatedCustomerAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeactivatedCustomerAccountResponse> GetDeactivatedCustomerAccountAsync(GetDeactivatedCustomerAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/ActivateCustomerAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateCustomerAccountResponse> ActivateCustomerAccountAsync(ActivateCustomerAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/CreateSubSupplier", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateSubSupplierResponse> CreateSubSupplierAsync(CreateSubSupplierRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdateSubSupplier", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateSubSupplierResponse> UpdateSubSupplierAsync(UpdateSubSupplierRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/DeleteSubSupplier", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteSubSupplierResponse> DeleteSubSupplierAsync(DeleteSubSupplierRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetAllSubSuppliers", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllSubSuppliersResponse> GetAllSubSuppliersAsync(GetAllSubSuppliersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/GetPatientenStammdaten", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPatientenStammdatenResponse> GetPatientenStammdatenAsync(GetPatientenStammdatenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/AddPatient", ReplyAction="*")]
        System.Threading.Tasks.Task<AddPatientResponse> AddPatientAsync(AddPatientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/UpdatePatient", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdatePatientResponse> UpdatePatientAsync(UpdatePatientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/RemovePatient", ReplyAction="*")]
        System.Threading.Tasks.Task<RemovePatientResponse> RemovePatientAsync(RemovePatientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.shopvendor.example/MiniWebShopService/SendApoFeedback", ReplyAction="*")]
        System.Threading.Tasks.Task<SendApoFeedbackResponse> SendApoFeedbackAsync(SendApoFeedbackRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShopVertriebsweg", Namespace="http://www.shopvendor.example/MiniWebShopService")]
    public enum ShopVertriebsweg : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default_Abholung,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Selbstabholung,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kunde_holt_Ab,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Zustellung_in_Filiale,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DHL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DPD,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Per_Bote,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Abholautomat,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unbekannt,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageRequirement", Namespace="http://www.shopvendor.example/MiniWebShopService")]
    public enum StorageRequirement : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSpecified,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAbove8Degrees,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAbove20Degrees,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAbove25Degrees,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ColdChain,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WWSys", Namespace="http://www.shopvendor.example/MiniWebShopService")]
    public enum WWSys : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unbekannt,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        A3000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        S3000,
    }
}
