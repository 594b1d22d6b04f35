namespace MiniWebShop.ShopService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
        public ServiceSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(ServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), ServiceSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ServiceSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPackungsbildUrlResponse> ServiceSoap.GetPackungsbildUrlAsync(GetPackungsbildUrlRequest request) {
            return base.Channel.GetPackungsbildUrlAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPackungsbildUrlResponse> GetPackungsbildUrlAsync(int pzn) {
            GetPackungsbildUrlRequest inValue = new GetPackungsbildUrlRequest();
            inValue.Body = new GetPackungsbildUrlRequestBody();
            inValue.Body.pzn = pzn;
            return ((ServiceSoap)(this)).GetPackungsbildUrlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetProduktbildUrlResponse> ServiceSoap.GetProduktbildUrlAsync(GetProduktbildUrlRequest request) {
            return base.Channel.GetProduktbildUrlAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetProduktbildUrlResponse> GetProduktbildUrlAsync(int pzn) {
            GetProduktbildUrlRequest inValue = new GetProduktbildUrlRequest();
            inValue.Body = new GetProduktbildUrlRequestBody();
            inValue.Body.pzn = pzn;
            return ((ServiceSoap)(this)).GetProduktbildUrlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetBeipackUrisResponse> ServiceSoap.GetBeipackUrisAsync(GetBeipackUrisRequest request) {
            return base.Channel.GetBeipackUrisAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetBeipackUrisResponse> GetBeipackUrisAsync(int pzn) {
            GetBeipackUrisRequest inValue = new GetBeipackUrisRequest();
            inValue.Body = new GetBeipackUrisRequestBody();
            inValue.Body.pzn = pzn;
            return ((ServiceSoap)(this)).GetBeipackUrisAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAdditionalDocumentUrisResponse> ServiceSoap.GetAdditionalDocumentUrisAsync(GetAdditionalDocumentUrisRequest request) {
            return base.Channel.GetAdditionalDocumentUrisAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAdditionalDocumentUrisResponse> GetAdditionalDocumentUrisAsync(int pzn) {
            GetAdditionalDocumentUrisRequest inValue = new GetAdditionalDocumentUrisRequest();
            inValue.Body = new GetAdditionalDocumentUrisRequestBody();
            inValue.Body.pzn = pzn;
            return ((ServiceSoap)(this)).GetAdditionalDocumentUrisAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetGelbeListeInfosResponse> ServiceSoap.GetGelbeListeInfosAsync(GetGelbeListeInfosRequest request) {
            return base.Channel.GetGelbeListeInfosAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetGelbeListeInfosResponse> GetGelbeListeInfosAsync(int pzn) {
            GetGelbeListeInfosRequest inValue = new GetGelbeListeInfosRequest();
            inValue.Body = new GetGelbeListeInfosRequestBody();
            inValue.Body.pzn = pzn;
            return ((ServiceSoap)(this)).GetGelbeListeInfosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVersandDatenResponse> ServiceSoap.GetVersandDatenAsync(GetVersandDatenRequest request) {
            return base.Channel.GetVersandDatenAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVersandDatenResponse> GetVersandDatenAsync(string customer) {
            GetVersandDatenRequest inValue = new GetVersandDatenRequest();
            inValue.Body = new GetVersandDatenRequestBody();
            inValue.Body.customer = customer;
            return ((ServiceSoap)(this)).GetVersandDatenAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetVersandDatenResponse> ServiceSoap.SetVersandDatenAsync(SetVersandDatenRequest request) {
            return base.Channel.SetVersandDatenAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetVersandDatenResponse> SetVersandDatenAsync(string customer, VersandDaten versanddaten) {
            SetVersandDatenRequest inValue = new SetVersandDatenRequest();
            inValue.Body = new SetVersandDatenRequestBody();
            inValue.Body.customer = customer;
            inValue.Body.versanddaten = versanddaten;
            return ((ServiceSoap)(this)).SetVersandDatenAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAbholorteResponse> ServiceSoap.GetAbholorteAsync(GetAbholorteRequest request) {
            return base.Channel.GetAbholorteAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAbholorteResponse> GetAbholorteAsync() {
            GetAbholorteRequest inValue = new GetAbholorteRequest();
            inValue.Body = new GetAbholorteRequestBody();
            return ((ServiceSoap)(this)).GetAbholorteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetRezeptResponse> ServiceSoap.SetRezeptAsync(SetRezeptRequest request) {
            return base.Channel.SetRezeptAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetRezeptResponse> SetRezeptAsync(string warenkorbID, RezeptUploadData rezept) {
            SetRezeptRequest inValue = new SetRezeptRequest();
            inValue.Body = new SetRezeptRequestBody();
            inValue.Body.warenkorbID = warenkorbID;
            inValue.Body.rezept = rezept;
            return ((ServiceSoap)(this)).SetRezeptAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRezeptePreviewResponse> ServiceSoap.GetRezeptePreviewAsync(GetRezeptePreviewRequest request) {
            return base.Channel.GetRezeptePreviewAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetRezeptePreviewResponse> GetRezeptePreviewAsync(string warenkorbID) {
            GetRezeptePreviewRequest inValue = new GetRezeptePreviewRequest();
            inValue.Body = new GetRezeptePreviewRequestBody();
            inValue.Body.warenkorbID = warenkorbID;
            return ((ServiceSoap)(this)).GetRezeptePreviewAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRezeptResponse> ServiceSoap.GetRezeptAsync(GetRezeptRequest request) {
            return base.Channel.GetRezeptAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetRezeptResponse> GetRezeptAsync(string warenkorbID, int rezeptID) {
            GetRezeptRequest inValue = new GetRezeptRequest();
            inValue.Body = new GetRezeptRequestBody();
            inValue.Body.warenkorbID = warenkorbID;
            inValue.Body.rezeptID = rezeptID;
            return ((ServiceSoap)(this)).GetRezeptAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRezepteResponse> ServiceSoap.GetRezepteAsync(GetRezepteRequest request) {
            return base.Channel.GetRezepteAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetRezepteResponse> GetRezepteAsync(string warenkorbID) {
            GetRezepteRequest inValue = new GetRezepteRequest();
            inValue.Body = new GetRezepteRequestBody();
            inValue.Body.warenkorbID = warenkorbID;
            return ((ServiceSoap)(this)).GetRezepteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveRezeptResponse> ServiceSoap.RemoveRezeptAsync(RemoveRezeptRequest request) {
            return base.Channel.RemoveRezeptAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveRezeptResponse> RemoveRezeptAsync(string warenkorbID, int rezeptId) {
            RemoveRezeptRequest inValue = new RemoveRezeptRequest();
            inValue.Body = new RemoveRezeptRequestBody();
            inValue.Body.warenkorbID = warenkorbID;
            inValue.Body.rezeptId = rezeptId;
            return ((ServiceSoap)(this)).RemoveRezeptAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ImportBasketRowsResponse> ServiceSoap.ImportBasketRowsAsync(ImportBasketRowsRequest request) {
            return base.Channel.ImportBasketRowsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ImportBasketRowsResponse> ImportBasketRowsAsync(System.Collections.ObjectModel.ObservableCollection<BasketImportRow> rows) {
            ImportBasketRowsRequest inValue = new ImportBasketRowsRequest();
            inValue.Body = new ImportBasketRowsRequestBody();
            inValue.Body.rows = rows;
            return ((ServiceSoap)(this)).ImportBasketRowsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ImportBasketRowResponse> ServiceSoap.ImportBasketRowAsync(ImportBasketRowRequest request) {
            return base.Channel.ImportBasketRowAsync(request);
        }
        
        public System.Threading.Tasks.Task<ImportBasketRowResponse> ImportBasketRowAsync(BasketImportRow row) {
            ImportBasketRowRequest inValue = new ImportBasketRowRequest();
            inValue.Body = new ImportBasketRowRequestBody();
            inValue.Body.row = row;
            return ((ServiceSoap)(this)).ImportBasketRowAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetindikationInfoResponse> ServiceSoap.GetindikationInfoAsync(GetindikationInfoRequest request) {
            return base.Channel.GetindikationInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetindikationInfoResponse> GetindikationInfoAsync(int pzn) {
            GetindikationInfoRequest inValue = new GetindikationInfoRequest();
            inValue.Body = new GetindikationInfoRequestBody();
            inValue.Body.pzn = pzn;
            return ((ServiceSoap)(this)).GetindikationInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOrderHistoryResponse> ServiceSoap.GetOrderHistoryAsync(GetOrderHistoryRequest request) {
            return base.Channel.GetOrderHistoryAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOrderHistoryResponse> GetOrderHistoryAsync(string orderId) {
            GetOrderHistoryRequest inValue = new GetOrderHistoryRequest();
            inValue.Body = new GetOrderHistoryRequestBody();
            inValue.Body.orderId = orderId;
            return ((ServiceSoap)(this)).GetOrderHistoryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ValidateUserResponse> ServiceSoap.ValidateUserAsync(ValidateUserRequest request) {
            return base.Channel.ValidateUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<ValidateUserResponse> ValidateUserAsync(string username, string password) {
            ValidateUserRequest inValue = new ValidateUserRequest();
            inValue.Body = new ValidateUserRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            return ((ServiceSoap)(this)).ValidateUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ValidateUser2Response> ServiceSoap.ValidateUser2Async(ValidateUser2Request request) {
            return base.Channel.ValidateUser2Async(request);
        }
        
        public System.Threading.Tasks.Task<ValidateUser2Response> ValidateUser2Async(string username, string password, string clientAppType, string clientVersion) {
            ValidateUser2Request inValue = new ValidateUser2Request();
            inValue.Body = new ValidateUser2RequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.clientAppType = clientAppType;
            inValue.Body.clientVersion = clientVersion;
            return ((ServiceSoap)(this)).ValidateUser2Async(inValue);
        }
        
        public System.Threading.Tasks.Task<int> LogoutUserAsync() {
            return base.Channel.LogoutUserAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetGeschaeftsstellenResponse> ServiceSoap.GetGeschaeftsstellenAsync(GetGeschaeftsstellenRequest request) {
            return base.Channel.GetGeschaeftsstellenAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetGeschaeftsstellenResponse> GetGeschaeftsstellenAsync() {
            GetGeschaeftsstellenRequest inValue = new GetGeschaeftsstellenRequest();
            inValue.Body = new GetGeschaeftsstellenRequestBody();
            return ((ServiceSoap)(this)).GetGeschaeftsstellenAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveCustomerResponse> ServiceSoap.RemoveCustomerAsync(RemoveCustomerRequest request) {
            return base.Channel.RemoveCustomerAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveCustomerResponse> RemoveCustomerAsync(string customer) {
            RemoveCustomerRequest inValue = new RemoveCustomerRequest();
            inValue.Body = new RemoveCustomerRequestBody();
            inValue.Body.customer = customer;
            return ((ServiceSoap)(this)).RemoveCustomerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateCustomerResponse> ServiceSoap.CreateCustomerAsync(CreateCustomerRequest request) {
            return base.Channel.CreateCustomerAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateCustomerResponse> CreateCustomerAsync(string customerName, string customerEmail, string password, bool emailToApo, bool emailToKunde) {
            CreateCustomerRequest inValue = new CreateCustomerRequest();
            inValue.Body = new CreateCustomerRequestBody();
            inValue.Body.customerName = customerName;
            inValue.Body.customerEmail = customerEmail;
            inValue.Body.password = password;
            inValue.Body.emailToApo = emailToApo;
            inValue.Body.emailToKunde = emailToKunde;
            return ((ServiceSoap)(this)).CreateCustomerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendCustomerLoginResponse> ServiceSoap.SendCustomerLoginAsync(SendCustomerLoginRequest request) {
            return base.Channel.SendCustomerLoginAsync(request);
        }
        
        public System.Threading.Tasks.Task<SendCustomerLoginResponse> SendCustomerLoginAsync(string customerName) {
            SendCustomerLoginRequest inValue = new SendCustomerLoginRequest();
            inValue.Body = new SendCustomerLoginRequestBody();
            inValue.Body.customerName = customerName;
            return ((ServiceSoap)(this)).SendCustomerLoginAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCustomerProfilesResponse> ServiceSoap.GetCustomerProfilesAsync(GetCustomerProfilesRequest request) {
            return base.Channel.GetCustomerProfilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCustomerProfilesResponse> GetCustomerProfilesAsync() {
            GetCustomerProfilesRequest inValue = new GetCustomerProfilesRequest();
            inValue.Body = new GetCustomerProfilesRequestBody();
            return ((ServiceSoap)(this)).GetCustomerProfilesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetApoBestellstatistikResponse> ServiceSoap.GetApoBestellstatistikAsync(GetApoBestellstatistikRequest request) {
            return base.Channel.GetApoBestellstatistikAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetApoBestellstatistikResponse> GetApoBestellstatistikAsync(System.DateTime startDate, System.DateTime endDate) {
            GetApoBestellstatistikRequest inValue = new GetApoBestellstatistikRequest();
            inValue.Body = new GetApoBestellstatistikRequestBody();
            inValue.Body.startDate = startDate;
            inValue.Body.endDate = endDate;
            return ((ServiceSoap)(this)).GetApoBestellstatistikAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWarenkorbStatistikenResponse> ServiceSoap.GetWarenkorbStatistikenAsync(GetWarenkorbStatistikenRequest request) {
            return base.Channel.GetWarenkorbStatistikenAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetWarenkorbStatistikenResponse> GetWarenkorbStatistikenAsync(System.DateTime dteStart, System.DateTime dteEnd, string customerUsername) {
            GetWarenkorbStatistikenRequest inValue = new GetWarenkorbStatistikenRequest();
            inValue.Body = new GetWarenkorbStatistikenRequestBody();
            inValue.Body.dteStart = dteStart;
            inValue.Body.dteEnd = dteEnd;
            inValue.Body.customerUsername = customerUsername;
            return ((ServiceSoap)(this)).GetWarenkorbStatistikenAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCustomerOrdersResponse> ServiceSoap.GetCustomerOrdersAsync(GetCustomerOrdersRequest request) {
            return base.Channel.GetCustomerOrdersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCustomerOrdersResponse> GetCustomerOrdersAsync() {
            GetCustomerOrdersRequest inValue = new GetCustomerOrdersRequest();
            inValue.Body = new GetCustomerOrdersRequestBody();
            return ((ServiceSoap)(this)).GetCustomerOrdersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCustomerOrderResponse> ServiceSoap.GetCustomerOrderAsync(GetCustomerOrderRequest request) {
            return base.Channel.GetCustomerOrderAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCustomerOrderResponse> GetCustomerOrderAsync(string orderId) {
            GetCustomerOrderRequest inValue = new GetCustomerOrderRequest();
            inValue.Body = new GetCustomerOrderRequestBody();
            inValue.Body.orderId = orderId;
            return ((ServiceSoap)(this)).GetCustomerOrderAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCustomerOrderPositionsResponse> ServiceSoap.GetCustomerOrderPositionsAsync(GetCustomerOrderPositionsRequest request) {
            return base.Channel.GetCustomerOrderPositionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCustomerOrderPositionsResponse> GetCustomerOrderPositionsAsync(string orderID) {
            GetCustomerOrderPositionsRequest inValue = new GetCustomerOrderPositionsRequest();
            inValue.Body = new GetCustomerOrderPositionsRequestBody();
            inValue.Body.orderID = orderID;
            return ((ServiceSoap)(this)).GetCustomerOrderPositionsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCustomerProfileResponse> ServiceSoap.GetCustomerProfileAsync(GetCustomerProfileRequest request) {
            return base.Channel.GetCustomerProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCustomerProfileResponse> GetCustomerProfileAsync() {
            GetCustomerProfileRequest inValue = new GetCustomerProfileRequest();
            inValue.Body = new GetCustomerProfileRequestBody();
            return ((ServiceSoap)(this)).GetCustomerProfileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateCustomerProfileResponse> ServiceSoap.UpdateCustomerProfileAsync(UpdateCustomerProfileRequest request) {
            return base.Channel.UpdateCustomerProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateCustomerProfileResponse> UpdateCustomerProfileAsync(CustomerProfile profile) {
            UpdateCustomerProfileRequest inValue = new UpdateCustomerProfileRequest();
            inValue.Body = new UpdateCustomerProfileRequestBody();
            inValue.Body.profile = profile;
            return ((ServiceSoap)(this)).UpdateCustomerProfileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllRightsResponse> ServiceSoap.GetAllRightsAsync(GetAllRightsRequest request) {
            return base.Channel.GetAllRightsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAllRightsResponse> GetAllRightsAsync() {
            GetAllRightsRequest inValue = new GetAllRightsRequest();
            inValue.Body = new GetAllRightsRequestBody();
            return ((ServiceSoap)(this)).GetAllRightsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRightsForUserResponse> ServiceSoap.GetRightsForUserAsync(GetRightsForUserRequest request) {
            return base.Channel.GetRightsForUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetRightsForUserResponse> GetRightsForUserAsync(string userKey) {
            GetRightsForUserRequest inValue = new GetRightsForUserRequest();
            inValue.Body = new GetRightsForUserRequestBody();
            inValue.Body.userKey = userKey;
            return ((ServiceSoap)(this)).GetRightsForUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetRightsForUserResponse> ServiceSoap.SetRightsForUserAsync(SetRightsForUserRequest request) {
            return base.Channel.SetRightsForUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetRightsForUserResponse> SetRightsForUserAsync(string userKey, System.Collections.ObjectModel.ObservableCollection<Right> rights) {
            SetRightsForUserRequest inValue = new SetRightsForUserRequest();
            inValue.Body = new SetRightsForUserRequestBody();
            inValue.Body.userKey = userKey;
            inValue.Body.rights = rights;
            return ((ServiceSoap)(this)).SetRightsForUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FindAbdaArticlesResponse> ServiceSoap.FindAbdaArticlesAsync(FindAbdaArticlesRequest request) {
            return base.Channel.FindAbdaArticlesAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindAbdaArticlesResponse> FindAbdaArticlesAsync(string searchText) {
            FindAbdaArticlesRequest inValue = new FindAbdaArticlesRequest();
            inValue.Body = new FindAbdaArticlesRequestBody();
            inValue.Body.searchText = searchText;
            return ((ServiceSoap)(this)).FindAbdaArticlesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetArticlesWithWirkstoffResponse> ServiceSoap.GetArticlesWithWirkstoffAsync(GetArticlesWithWirkstoffRequest request) {
            return base.Channel.GetArticlesWithWirkstoffAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetArticlesWithWirkstoffResponse> GetArticlesWithWirkstoffAsync(string wirkstoff) {
            GetArticlesWithWirkstoffRequest inValue = new GetArticlesWithWirkstoffRequest();
            inValue.Body = new GetArticlesWithWirkstoffRequestBody();
            inValue.Body.wirkstoff = wirkstoff;
            return ((ServiceSoap)(this)).GetArticlesWithWirkstoffAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FindArticlesResponse> ServiceSoap.FindArticlesAsync(FindArticlesRequest request) {
            return base.Channel.FindArticlesAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindArticlesResponse> FindArticlesAsync(FindArticleRequest request) {
            FindArticlesRequest inValue = new FindArticlesRequest();
            inValue.Body = new FindArticlesRequestBody();
            inValue.Body.request = request;
            return ((ServiceSoap)(this)).FindArticlesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddEigenArticleResponse> ServiceSoap.AddEigenArticleAsync(AddEigenArticleRequest request) {
            return base.Channel.AddEigenArticleAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddEigenArticleResponse> AddEigenArticleAsync(int pzn, string name) {
            AddEigenArticleRequest inValue = new AddEigenArticleRequest();
            inValue.Body = new AddEigenArticleRequestBody();
            inValue.Body.pzn = pzn;
            inValue.Body.name = name;
            return ((ServiceSoap)(this)).AddEigenArticleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveEigenArticleResponse> ServiceSoap.RemoveEigenArticleAsync(RemoveEigenArticleRequest request) {
            return base.Channel.RemoveEigenArticleAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveEigenArticleResponse> RemoveEigenArticleAsync(int pzn, string bezeichnung) {
            RemoveEigenArticleRequest inValue = new RemoveEigenArticleRequest();
            inValue.Body = new RemoveEigenArticleRequestBody();
            inValue.Body.pzn = pzn;
            inValue.Body.bezeichnung = bezeichnung;
            return ((ServiceSoap)(this)).RemoveEigenArticleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddPriceListArticleResponse> ServiceSoap.AddPriceListArticleAsync(AddPriceListArticleRequest request) {
            return base.Channel.AddPriceListArticleAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddPriceListArticleResponse> AddPriceListArticleAsync(ArticleDetails article, string customer) {
            AddPriceListArticleRequest inValue = new AddPriceListArticleRequest();
            inValue.Body = new AddPriceListArticleRequestBody();
            inValue.Body.article = article;
            inValue.Body.customer = customer;
            return ((ServiceSoap)(this)).AddPriceListArticleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemovePriceListArticleResponse> ServiceSoap.RemovePriceListArticleAsync(RemovePriceListArticleRequest request) {
            return base.Channel.RemovePriceListArticleAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemovePriceListArticleResponse> RemovePriceListArticleAsync(ArticleDetails article) {
            RemovePriceListArticleRequest inValue = new RemovePriceListArticleRequest();
            inValue.Body = new RemovePriceListArticleRequestBody();
            inValue.Body.article = article;
            return ((ServiceSoap)(this)).RemovePriceListArticleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdatePriceListArticleResponse> ServiceSoap.UpdatePriceListArticleAsync(UpdatePriceListArticleRequest request) {
            return base.Channel.UpdatePriceListArticleAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdatePriceListArticleResponse> UpdatePriceListArticleAsync(ArticleDetails article) {
            UpdatePriceListArticleRequest inValue = new UpdatePriceListArticleRequest();
            inValue.Body = new UpdatePriceListArticleRequestBody();
            inValue.Body.article = article;
            return ((ServiceSoap)(this)).UpdatePriceListArticleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWarenkorbResponse> ServiceSoap.GetWarenkorbAsync(GetWarenkorbRequest request) {
            return base.Channel.GetWarenkorbAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetWarenkorbResponse> GetWarenkorbAsync() {
            GetWarenkorbRequest inValue = new GetWarenkorbRequest();
            inValue.Body = new GetWarenkorbRequestBody();
            return ((ServiceSoap)(this)).GetWarenkorbAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<OrderWarenkorbResponse> ServiceSoap.OrderWarenkorbAsync(OrderWarenkorbRequest request) {
            return base.Channel.OrderWarenkorbAsync(request);
        }
        
        public System.Threading.Tasks.Task<OrderWarenkorbResponse> OrderWarenkorbAsync(System.DateTime clientBasketUpdateDate, Abholort abholOrt) {
            OrderWarenkorbRequest inValue = new OrderWarenkorbRequest();
            inValue.Body = new OrderWarenkorbRequestBody();
            inValue.Body.clientBasketUpdateDate = clientBasketUpdateDate;
            inValue.Body.abholOrt = abholOrt;
            return ((ServiceSoap)(this)).OrderWarenkorbAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<bool> CheckSessionAsync() {
            return base.Channel.CheckSessionAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSessionUserResponse> ServiceSoap.GetSessionUserAsync(GetSessionUserRequest request) {
            return base.Channel.GetSessionUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSessionUserResponse> GetSessionUserAsync() {
            GetSessionUserRequest inValue = new GetSessionUserRequest();
            inValue.Body = new GetSessionUserRequestBody();
            return ((ServiceSoap)(this)).GetSessionUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddToWarenkorbResponse> ServiceSoap.AddToWarenkorbAsync(AddToWarenkorbRequest request) {
            return base.Channel.AddToWarenkorbAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddToWarenkorbResponse> AddToWarenkorbAsync(ArticleDetails article, int amount) {
            AddToWarenkorbRequest inValue = new AddToWarenkorbRequest();
            inValue.Body = new AddToWarenkorbRequestBody();
            inValue.Body.article = article;
            inValue.Body.amount = amount;
            return ((ServiceSoap)(this)).AddToWarenkorbAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveFromWarenkorbResponse> ServiceSoap.RemoveFromWarenkorbAsync(RemoveFromWarenkorbRequest request) {
            return base.Channel.RemoveFromWarenkorbAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveFromWarenkorbResponse> RemoveFromWarenkorbAsync(OrderDetails positionToRemove) {
            RemoveFromWarenkorbRequest inValue = new RemoveFromWarenkorbRequest();
            inValue.Body = new RemoveFromWarenkorbRequestBody();
            inValue.Body.positionToRemove = positionToRemove;
            return ((ServiceSoap)(this)).RemoveFromWarenkorbAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateInWarenkorbResponse> ServiceSoap.UpdateInWarenkorbAsync(UpdateInWarenkorbRequest request) {
            return base.Channel.UpdateInWarenkorbAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateInWarenkorbResponse> UpdateInWarenkorbAsync(OrderDetails positionToUpdate) {
            UpdateInWarenkorbRequest inValue = new UpdateInWarenkorbRequest();
            inValue.Body = new UpdateInWarenkorbRequestBody();
            inValue.Body.positionToUpdate = positionToUpdate;
            return ((ServiceSoap)(this)).UpdateInWarenkorbAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetWarenkorbCommentResponse> ServiceSoap.SetWarenkorbCommentAsync(SetWarenkorbCommentRequest request) {
            return base.Channel.SetWarenkorbCommentAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetWarenkorbCommentResponse> SetWarenkorbCommentAsync(string comment) {
            SetWarenkorbCommentRequest inValue = new SetWarenkorbCommentRequest();
            inValue.Body = new SetWarenkorbCommentRequestBody();
            inValue.Body.comment = comment;
            return ((ServiceSoap)(this)).SetWarenkorbCommentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetWarenkorbLieferdatumResponse> ServiceSoap.SetWarenkorbLieferdatumAsync(SetWarenkorbLieferdatumRequest request) {
            return base.Channel.SetWarenkorbLieferdatumAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetWarenkorbLieferdatumResponse> SetWarenkorbLieferdatumAsync(System.Nullable<System.DateTime> supplyDate, string lieferKorridor) {
            SetWarenkorbLieferdatumRequest inValue = new SetWarenkorbLieferdatumRequest();
            inValue.Body = new SetWarenkorbLieferdatumRequestBody();
            inValue.Body.supplyDate = supplyDate;
            inValue.Body.lieferKorridor = lieferKorridor;
            return ((ServiceSoap)(this)).SetWarenkorbLieferdatumAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PrintWarenkorbResponse> ServiceSoap.PrintWarenkorbAsync(PrintWarenkorbRequest request) {
            return base.Channel.PrintWarenkorbAsync(request);
        }
        
        public System.Threading.Tasks.Task<PrintWarenkorbResponse> PrintWarenkorbAsync(string orderId) {
            PrintWarenkorbRequest inValue = new PrintWarenkorbRequest();
            inValue.Body = new PrintWarenkorbRequestBody();
            inValue.Body.orderId = orderId;
            return ((ServiceSoap)(this)).PrintWarenkorbAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddAbdaArticleToBasketResponse> ServiceSoap.AddAbdaArticleToBasketAsync(AddAbdaArticleToBasketRequest request) {
            return base.Channel.AddAbdaArticleToBasketAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddAbdaArticleToBasketResponse> AddAbdaArticleToBasketAsync(int pzn, int amount) {
            AddAbdaArticleToBasketRequest inValue = new AddAbdaArticleToBasketRequest();
            inValue.Body = new AddAbdaArticleToBasketRequestBody();
            inValue.Body.pzn = pzn;
            inValue.Body.amount = amount;
            return ((ServiceSoap)(this)).AddAbdaArticleToBasketAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddAbdaArticlesToBasketResponse> ServiceSoap.AddAbdaArticlesToBasketAsync(AddAbdaArticlesToBasketRequest request) {
            return base.Channel.AddAbdaArticlesToBasketAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddAbdaArticlesToBasketResponse> AddAbdaArticlesToBasketAsync(AddAbdaArticlesRequest pznAmounts) {
            AddAbdaArticlesToBasketRequest inValue = new AddAbdaArticlesToBasketRequest();
            inValue.Body = new AddAbdaArticlesToBasketRequestBody();
            inValue.Body.pznAmounts = pznAmounts;
            return ((ServiceSoap)(this)).AddAbdaArticlesToBasketAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetWarenkorbResponse> ServiceSoap.SetWarenkorbAsync(SetWarenkorbRequest request) {
            return base.Channel.SetWarenkorbAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetWarenkorbResponse> SetWarenkorbAsync(Warenkorb korb) {
            SetWarenkorbRequest inValue = new SetWarenkorbRequest();
            inValue.Body = new SetWarenkorbRequestBody();
            inValue.Body.korb = korb;
            return ((ServiceSoap)(this)).SetWarenkorbAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetApothekenUsersResponse> ServiceSoap.GetApothekenUsersAsync(GetApothekenUsersRequest request) {
            return base.Channel.GetApothekenUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetApothekenUsersResponse> GetApothekenUsersAsync() {
            GetApothekenUsersRequest inValue = new GetApothekenUsersRequest();
            inValue.Body = new GetApothekenUsersRequestBody();
            return ((ServiceSoap)(this)).GetApothekenUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetApothekenUserDetailsResponse> ServiceSoap.GetApothekenUserDetailsAsync(GetApothekenUserDetailsRequest request) {
            return base.Channel.GetApothekenUserDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetApothekenUserDetailsResponse> GetApothekenUserDetailsAsync(string username, bool getPasswords) {
            GetApothekenUserDetailsRequest inValue = new GetApothekenUserDetailsRequest();
            inValue.Body = new GetApothekenUserDetailsRequestBody();
            inValue.Body.username = username;
            inValue.Body.getPasswords = getPasswords;
            return ((ServiceSoap)(this)).GetApothekenUserDetailsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateApothekenUserResponse> ServiceSoap.UpdateApothekenUserAsync(UpdateApothekenUserRequest request) {
            return base.Channel.UpdateApothekenUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateApothekenUserResponse> UpdateApothekenUserAsync(User user, string password, string lockReason) {
            UpdateApothekenUserRequest inValue = new UpdateApothekenUserRequest();
            inValue.Body = new UpdateApothekenUserRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            inValue.Body.lockReason = lockReason;
            return ((ServiceSoap)(this)).UpdateApothekenUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteApothekenUserResponse> ServiceSoap.DeleteApothekenUserAsync(DeleteApothekenUserRequest request) {
            return base.Channel.DeleteApothekenUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteApothekenUserResponse> DeleteApothekenUserAsync(Apotheke user) {
            DeleteApothekenUserRequest inValue = new DeleteApothekenUserRequest();
            inValue.Body = new DeleteApothekenUserRequestBody();
            inValue.Body.user = user;
            return ((ServiceSoap)(this)).DeleteApothekenUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCustomerRolesOfApoResponse> ServiceSoap.GetCustomerRolesOfApoAsync(GetCustomerRolesOfApoRequest request) {
            return base.Channel.GetCustomerRolesOfApoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCustomerRolesOfApoResponse> GetCustomerRolesOfApoAsync(string apoId) {
            GetCustomerRolesOfApoRequest inValue = new GetCustomerRolesOfApoRequest();
            inValue.Body = new GetCustomerRolesOfApoRequestBody();
            inValue.Body.apoId = apoId;
            return ((ServiceSoap)(this)).GetCustomerRolesOfApoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateBestellgruppeResponse> ServiceSoap.UpdateBestellgruppeAsync(UpdateBestellgruppeRequest request) {
            return base.Channel.UpdateBestellgruppeAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateBestellgruppeResponse> UpdateBestellgruppeAsync(string apoId, CustomerProfile customer, RoleDetails newRole) {
            UpdateBestellgruppeRequest inValue = new UpdateBestellgruppeRequest();
            inValue.Body = new UpdateBestellgruppeRequestBody();
            inValue.Body.apoId = apoId;
            inValue.Body.customer = customer;
            inValue.Body.newRole = newRole;
            return ((ServiceSoap)(this)).UpdateBestellgruppeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdatePreislistengruppeResponse> ServiceSoap.UpdatePreislistengruppeAsync(UpdatePreislistengruppeRequest request) {
            return base.Channel.UpdatePreislistengruppeAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdatePreislistengruppeResponse> UpdatePreislistengruppeAsync(string apoId, CustomerProfile customer, RoleDetails newRole) {
            UpdatePreislistengruppeRequest inValue = new UpdatePreislistengruppeRequest();
            inValue.Body = new UpdatePreislistengruppeRequestBody();
            inValue.Body.apoId = apoId;
            inValue.Body.customer = customer;
            inValue.Body.newRole = newRole;
            return ((ServiceSoap)(this)).UpdatePreislistengruppeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUsageStatisticsResponse> ServiceSoap.GetUsageStatisticsAsync(GetUsageStatisticsRequest request) {
            return base.Channel.GetUsageStatisticsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUsageStatisticsResponse> GetUsageStatisticsAsync(System.DateTime from, System.DateTime to) {
            GetUsageStatisticsRequest inValue = new GetUsageStatisticsRequest();
            inValue.Body = new GetUsageStatisticsRequestBody();
            inValue.Body.from = from;
            inValue.Body.to = to;
            return ((ServiceSoap)(this)).GetUsageStatisticsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckImportedPricesResponse> ServiceSoap.CheckImportedPricesAsync(CheckImportedPricesRequest request) {
            return base.Channel.CheckImportedPricesAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckImportedPricesResponse> CheckImportedPricesAsync(System.Collections.ObjectModel.ObservableCollection<PriceImportData> data, ArrayOfString headers, string targetClientname) {
            CheckImportedPricesRequest inValue = new CheckImportedPricesRequest();
            inValue.Body = new CheckImportedPricesRequestBody();
            inValue.Body.data = data;
            inValue.Body.headers = headers;
            inValue.Body.targetClientname = targetClientname;
            return ((ServiceSoap)(this)).CheckImportedPricesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ActivateImportedPricesResponse> ServiceSoap.ActivateImportedPricesAsync(ActivateImportedPricesRequest request) {
            return base.Channel.ActivateImportedPricesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ActivateImportedPricesResponse> ActivateImportedPricesAsync(System.Collections.ObjectModel.ObservableCollection<PriceImportResult> data, bool append) {
            ActivateImportedPricesRequest inValue = new ActivateImportedPricesRequest();
            inValue.Body = new ActivateImportedPricesRequestBody();
            inValue.Body.data = data;
            inValue.Body.append = append;
            return ((ServiceSoap)(this)).ActivateImportedPricesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDesignResponse> ServiceSoap.GetDesignAsync(GetDesignRequest request) {
            return base.Channel.GetDesignAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDesignResponse> GetDesignAsync() {
            GetDesignRequest inValue = new GetDesignRequest();
            inValue.Body = new GetDesignRequestBody();
            return ((ServiceSoap)(this)).GetDesignAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetEmailTemplatePlaceholdersResponse> ServiceSoap.GetEmailTemplatePlaceholdersAsync(GetEmailTemplatePlaceholdersRequest request) {
            return base.Channel.GetEmailTemplatePlaceholdersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetEmailTemplatePlaceholdersResponse> GetEmailTemplatePlaceholdersAsync() {
            GetEmailTemplatePlaceholdersRequest inValue = new GetEmailTemplatePlaceholdersRequest();
            inValue.Body = new GetEmailTemplatePlaceholdersRequestBody();
            return ((ServiceSoap)(this)).GetEmailTemplatePlaceholdersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetEmailTemplateResponse> ServiceSoap.GetEmailTemplateAsync(GetEmailTemplateRequest request) {
            return base.Channel.GetEmailTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetEmailTemplateResponse> GetEmailTemplateAsync(string targetUsername) {
            GetEmailTemplateRequest inValue = new GetEmailTemplateRequest();
            inValue.Body = new GetEmailTemplateRequestBody();
            inValue.Body.targetUsername = targetUsername;
            return ((ServiceSoap)(this)).GetEmailTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetEmailTemplateResponse> ServiceSoap.SetEmailTemplateAsync(SetEmailTemplateRequest request) {
            return base.Channel.SetEmailTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetEmailTemplateResponse> SetEmailTemplateAsync(string targetUsername, string templateText) {
            SetEmailTemplateRequest inValue = new SetEmailTemplateRequest();
            inValue.Body = new SetEmailTemplateRequestBody();
            inValue.Body.targetUsername = targetUsername;
            inValue.Body.templateText = templateText;
            return ((ServiceSoap)(this)).SetEmailTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDesignResponse> ServiceSoap.SetDesignAsync(SetDesignRequest request) {
            return base.Channel.SetDesignAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetDesignResponse> SetDesignAsync(DesignContainer design) {
            SetDesignRequest inValue = new SetDesignRequest();
            inValue.Body = new SetDesignRequestBody();
            inValue.Body.design = design;
            return ((ServiceSoap)(this)).SetDesignAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWirkstoffeResponse> ServiceSoap.GetWirkstoffeAsync(GetWirkstoffeRequest request) {
            return base.Channel.GetWirkstoffeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetWirkstoffeResponse> GetWirkstoffeAsync(string searchText) {
            GetWirkstoffeRequest inValue = new GetWirkstoffeRequest();
            inValue.Body = new GetWirkstoffeRequestBody();
            inValue.Body.searchText = searchText;
            return ((ServiceSoap)(this)).GetWirkstoffeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWirkstoffeOfPZNResponse> ServiceSoap.GetWirkstoffeOfPZNAsync(GetWirkstoffeOfPZNRequest request) {
            return base.Channel.GetWirkstoffeOfPZNAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetWirkstoffeOfPZNResponse> GetWirkstoffeOfPZNAsync(int pzn) {
            GetWirkstoffeOfPZNRequest inValue = new GetWirkstoffeOfPZNRequest();
            inValue.Body = new GetWirkstoffeOfPZNRequestBody();
            inValue.Body.pzn = pzn;
            return ((ServiceSoap)(this)).GetWirkstoffeOfPZNAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPZNsWithWirkstoffResponse> ServiceSoap.GetPZNsWithWirkstoffAsync(GetPZNsWithWirkstoffRequest request) {
            return base.Channel.GetPZNsWithWirkstoffAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPZNsWithWirkstoffResponse> GetPZNsWithWirkstoffAsync(string wirkstoff) {
            GetPZNsWithWirkstoffRequest inValue = new GetPZNsWithWirkstoffRequest();
            inValue.Body = new GetPZNsWithWirkstoffRequestBody();
            inValue.Body.wirkstoff = wirkstoff;
            return ((ServiceSoap)(this)).GetPZNsWithWirkstoffAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetBeratungstexteResponse> ServiceSoap.GetBeratungstexteAsync(GetBeratungstexteRequest request) {
            return base.Channel.GetBeratungstexteAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetBeratungstexteResponse> GetBeratungstexteAsync(int pzn) {
            GetBeratungstexteRequest inValue = new GetBeratungstexteRequest();
            inValue.Body = new GetBeratungstexteRequestBody();
            inValue.Body.pzn = pzn;
            return ((ServiceSoap)(this)).GetBeratungstexteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetNewsResponse> ServiceSoap.GetNewsAsync(GetNewsRequest request) {
            return base.Channel.GetNewsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetNewsResponse> GetNewsAsync() {
            GetNewsRequest inValue = new GetNewsRequest();
            inValue.Body = new GetNewsRequestBody();
            return ((ServiceSoap)(this)).GetNewsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetNewsResponse> ServiceSoap.SetNewsAsync(SetNewsRequest request) {
            return base.Channel.SetNewsAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetNewsResponse> SetNewsAsync(NewsMessage news) {
            SetNewsRequest inValue = new SetNewsRequest();
            inValue.Body = new SetNewsRequestBody();
            inValue.Body.news = news;
            return ((ServiceSoap)(this)).SetNewsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteNewsResponse> ServiceSoap.DeleteNewsAsync(DeleteNewsRequest request) {
            return base.Channel.DeleteNewsAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteNewsResponse> DeleteNewsAsync(NewsMessage news) {
            DeleteNewsRequest inValue = new DeleteNewsRequest();
            inValue.Body = new DeleteNewsRequestBody();
            inValue.Body.news = news;
            return ((ServiceSoap)(this)).DeleteNewsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetApplicationNewsResponse> ServiceSoap.GetApplicationNewsAsync(GetApplicationNewsRequest request) {
            return base.Channel.GetApplicationNewsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetApplicationNewsResponse> GetApplicationNewsAsync() {
            GetApplicationNewsRequest inValue = new GetApplicationNewsRequest();
            inValue.Body = new GetApplicationNewsRequestBody();
            return ((ServiceSoap)(this)).GetApplicationNewsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllArticleExtensionDefinitionsResponse> ServiceSoap.GetAllArticleExtensionDefinitionsAsync(GetAllArticleExtensionDefinitionsRequest request) {
            return base.Channel.GetAllArticleExtensionDefinitionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAllArticleExtensionDefinitionsResponse> GetAllArticleExtensionDefinitionsAsync() {
            GetAllArticleExtensionDefinitionsRequest inValue = new GetAllArticleExtensionDefinitionsRequest();
            inValue.Body = new GetAllArticleExtensionDefinitionsRequestBody();
            return ((ServiceSoap)(this)).GetAllArticleExtensionDefinitionsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateArticleExtensionsResponse> ServiceSoap.UpdateArticleExtensionsAsync(UpdateArticleExtensionsRequest request) {
            return base.Channel.UpdateArticleExtensionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateArticleExtensionsResponse> UpdateArticleExtensionsAsync(System.Collections.ObjectModel.ObservableCollection<ArticleDetails> articleDetails) {
            UpdateArticleExtensionsRequest inValue = new UpdateArticleExtensionsRequest();
            inValue.Body = new UpdateArticleExtensionsRequestBody();
            inValue.Body.articleDetails = articleDetails;
            return ((ServiceSoap)(this)).UpdateArticleExtensionsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFirmenkundeResponse> ServiceSoap.GetFirmenkundeAsync(GetFirmenkundeRequest request) {
            return base.Channel.GetFirmenkundeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFirmenkundeResponse> GetFirmenkundeAsync(string accountName, string accountPassword) {
            GetFirmenkundeRequest inValue = new GetFirmenkundeRequest();
            inValue.Body = new GetFirmenkundeRequestBody();
            inValue.Body.accountName = accountName;
            inValue.Body.accountPassword = accountPassword;
            return ((ServiceSoap)(this)).GetFirmenkundeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserAccountForEmailDomainResponse> ServiceSoap.GetUserAccountForEmailDomainAsync(GetUserAccountForEmailDomainRequest request) {
            return base.Channel.GetUserAccountForEmailDomainAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUserAccountForEmailDomainResponse> GetUserAccountForEmailDomainAsync(string accountName, string accountPassword, string requestedUsername, string requestedEmail) {
            GetUserAccountForEmailDomainRequest inValue = new GetUserAccountForEmailDomainRequest();
            inValue.Body = new GetUserAccountForEmailDomainRequestBody();
            inValue.Body.accountName = accountName;
            inValue.Body.accountPassword = accountPassword;
            inValue.Body.requestedUsername = requestedUsername;
            inValue.Body.requestedEmail = requestedEmail;
            return ((ServiceSoap)(this)).GetUserAccountForEmailDomainAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateDeactivatedSubAccountResponse> ServiceSoap.CreateDeactivatedSubAccountAsync(CreateDeactivatedSubAccountRequest request) {
            return base.Channel.CreateDeactivatedSubAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateDeactivatedSubAccountResponse> CreateDeactivatedSubAccountAsync(string superAccountName, string superAccountPassword, string customerName, string customerEmail, string customerVorname, string customerNachname) {
            CreateDeactivatedSubAccountRequest inValue = new CreateDeactivatedSubAccountRequest();
            inValue.Body = new CreateDeactivatedSubAccountRequestBody();
            inValue.Body.superAccountName = superAccountName;
            inValue.Body.superAccountPassword = superAccountPassword;
            inValue.Body.customerName = customerName;
            inValue.Body.customerEmail = customerEmail;
            inValue.Body.customerVorname = customerVorname;
            inValue.Body.customerNachname = customerNachname;
            return ((ServiceSoap)(this)).CreateDeactivatedSubAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeactivatedCustomerAccountResponse> ServiceSoap.GetDeactivatedCustomerAccountAsync(GetDeactivatedCustomerAccountRequest request) {
            return base.Channel.GetDeactivatedCustomerAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeactivatedCustomerAccountResponse> GetDeactivatedCustomerAccountAsync(string userName, string activationKey) {
            GetDeactivatedCustomerAccountRequest inValue = new GetDeactivatedCustomerAccountRequest();
            inValue.Body = new GetDeactivatedCustomerAccountRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.activationKey = activationKey;
            return ((ServiceSoap)(this)).GetDeactivatedCustomerAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ActivateCustomerAccountResponse> ServiceSoap.ActivateCustomerAccountAsync(ActivateCustomerAccountRequest request) {
            return base.Channel.ActivateCustomerAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ActivateCustomerAccountResponse> ActivateCustomerAccountAsync(string userName, string newPass, string newEmail, string activationKey) {
            ActivateCustomerAccountRequest inValue = new ActivateCustomerAccountRequest();
            inValue.Body = new ActivateCustomerAccountRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.newPass = newPass;
            inValue.Body.newEmail = newEmail;
            inValue.Body.activationKey = activationKey;
            return ((ServiceSoap)(this)).ActivateCustomerAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateSubSupplierResponse> ServiceSoap.CreateSubSupplierAsync(CreateSubSupplierRequest request) {
            return base.Channel.CreateSubSupplierAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateSubSupplierResponse> CreateSubSupplierAsync(string subSupplierUserName, string subSupplierName) {
            CreateSubSupplierRequest inValue = new CreateSubSupplierRequest();
            inValue.Body = new CreateSubSupplierRequestBody();
            inValue.Body.subSupplierUserName = subSupplierUserName;
            inValue.Body.subSupplierName = subSupplierName;
            return ((ServiceSoap)(this)).CreateSubSupplierAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateSubSupplierResponse> ServiceSoap.UpdateSubSupplierAsync(UpdateSubSupplierRequest request) {
            return base.Channel.UpdateSubSupplierAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateSubSupplierResponse> UpdateSubSupplierAsync(SubSupplierUserProfile supSupplierProfile, bool updateProfile, bool updateArtikels) {
            UpdateSubSupplierRequest inValue = new UpdateSubSupplierRequest();
            inValue.Body = new UpdateSubSupplierRequestBody();
            inValue.Body.supSupplierProfile = supSupplierProfile;
            inValue.Body.updateProfile = updateProfile;
            inValue.Body.updateArtikels = updateArtikels;
            return ((ServiceSoap)(this)).UpdateSubSupplierAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteSubSupplierResponse> ServiceSoap.DeleteSubSupplierAsync(DeleteSubSupplierRequest request) {
            return base.Channel.DeleteSubSupplierAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteSubSupplierResponse> DeleteSubSupplierAsync(SubSupplierUserProfile supSupplierProfile) {
            DeleteSubSupplierRequest inValue = new DeleteSubSupplierRequest();
            inValue.Body = new DeleteSubSupplierRequestBody();
            inValue.Body.supSupplierProfile = supSupplierProfile;
            return ((ServiceSoap)(this)).DeleteSubSupplierAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAllSubSuppliersResponse> ServiceSoap.GetAllSubSuppliersAsync(GetAllSubSuppliersRequest request) {
            return base.Channel.GetAllSubSuppliersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAllSubSuppliersResponse> GetAllSubSuppliersAsync() {
            GetAllSubSuppliersRequest inValue = new GetAllSubSuppliersRequest();
            inValue.Body = new GetAllSubSuppliersRequestBody();
            return ((ServiceSoap)(this)).GetAllSubSuppliersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPatientenStammdatenResponse> ServiceSoap.GetPatientenStammdatenAsync(GetPatientenStammdatenRequest request) {
            return base.Channel.GetPatientenStammdatenAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPatientenStammdatenResponse> GetPatientenStammdatenAsync() {
            GetPatientenStammdatenRequest inValue = new GetPatientenStammdatenRequest();
            inValue.Body = new GetPatientenStammdatenRequestBody();
            return ((ServiceSoap)(this)).GetPatientenStammdatenAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddPatientResponse> ServiceSoap.AddPatientAsync(AddPatientRequest request) {
            return base.Channel.AddPatientAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddPatientResponse> AddPatientAsync(Patient patientToAdd) {
            AddPatientRequest inValue = new AddPatientRequest();
            inValue.Body = new AddPatientRequestBody();
            inValue.Body.patientToAdd = patientToAdd;
            return ((ServiceSoap)(this)).AddPatientAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdatePatientResponse> ServiceSoap.UpdatePatientAsync(UpdatePatientRequest request) {
            return base.Channel.UpdatePatientAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdatePatientResponse> UpdatePatientAsync(Patient patientToUpdate) {
            UpdatePatientRequest inValue = new UpdatePatientRequest();
            inValue.Body = new UpdatePatientRequestBody();
            inValue.Body.patientToUpdate = patientToUpdate;
            return ((ServiceSoap)(this)).UpdatePatientAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemovePatientResponse> ServiceSoap.RemovePatientAsync(RemovePatientRequest request) {
            return base.Channel.RemovePatientAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemovePatientResponse> RemovePatientAsync(Patient patientToRemove) {
            RemovePatientRequest inValue = new RemovePatientRequest();
            inValue.Body = new RemovePatientRequestBody();
            inValue.Body.patientToRemove = patientToRemove;
            return ((ServiceSoap)(this)).RemovePatientAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendApoFeedbackResponse> ServiceSoap.SendApoFeedbackAsync(SendApoFeedbackRequest request) {
            return base.Channel.SendApoFeedbackAsync(request);
        }
        
        public System.Threading.Tasks.Task<SendApoFeedbackResponse> SendApoFeedbackAsync(string subject, string body) {
            SendApoFeedbackRequest inValue = new SendApoFeedbackRequest();
            inValue.Body = new SendApoFeedbackRequestBody();
            inValue.Body.subject = subject;
            inValue.Body.body = body;
            return ((ServiceSoap)(this)).SendApoFeedbackAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ServiceSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.ServiceSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = int.MaxValue;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ServiceSoap)) {
                return new System.ServiceModel.EndpointAddress("http://localhost:3816/Service.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.ServiceSoap12)) {
                return new System.ServiceModel.EndpointAddress("http://localhost:3816/Service.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            ServiceSoap,
            
            ServiceSoap12,
        }
    }
}
