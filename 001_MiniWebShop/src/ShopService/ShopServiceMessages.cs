using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MiniWebShop.ShopService
{
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetPackungsbildUrlRequest
    {
        [MessageBodyMember(Name = "GetPackungsbildUrl", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetPackungsbildUrlRequestBody Body;

        public GetPackungsbildUrlRequest()
        {
        }

        public GetPackungsbildUrlRequest(GetPackungsbildUrlRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetPackungsbildUrlRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        public GetPackungsbildUrlRequestBody()
        {
        }

        public GetPackungsbildUrlRequestBody(int pzn)
        {
            this.pzn = pzn;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetPackungsbildUrlResponse
    {
        [MessageBodyMember(Name = "GetPackungsbildUrlResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetPackungsbildUrlResponseBody Body;

        public GetPackungsbildUrlResponse()
        {
        }

        public GetPackungsbildUrlResponse(GetPackungsbildUrlResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetPackungsbildUrlResponseBody
    {
        [DataMember(Order = 0)]
        public int GetPackungsbildUrlResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string packungsbildUri;

        public GetPackungsbildUrlResponseBody()
        {
        }

        public GetPackungsbildUrlResponseBody(int GetPackungsbildUrlResult, string packungsbildUri)
        {
            this.GetPackungsbildUrlResult = GetPackungsbildUrlResult;
            this.packungsbildUri = packungsbildUri;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetProduktbildUrlRequest
    {
        [MessageBodyMember(Name = "GetProduktbildUrl", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetProduktbildUrlRequestBody Body;

        public GetProduktbildUrlRequest()
        {
        }

        public GetProduktbildUrlRequest(GetProduktbildUrlRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetProduktbildUrlRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        public GetProduktbildUrlRequestBody()
        {
        }

        public GetProduktbildUrlRequestBody(int pzn)
        {
            this.pzn = pzn;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetProduktbildUrlResponse
    {
        [MessageBodyMember(Name = "GetProduktbildUrlResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetProduktbildUrlResponseBody Body;

        public GetProduktbildUrlResponse()
        {
        }

        public GetProduktbildUrlResponse(GetProduktbildUrlResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetProduktbildUrlResponseBody
    {
        [DataMember(Order = 0)]
        public int GetProduktbildUrlResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string pillenbildUri;

        public GetProduktbildUrlResponseBody()
        {
        }

        public GetProduktbildUrlResponseBody(int GetProduktbildUrlResult, string pillenbildUri)
        {
            this.GetProduktbildUrlResult = GetProduktbildUrlResult;
            this.pillenbildUri = pillenbildUri;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetBeipackUrisRequest
    {
        [MessageBodyMember(Name = "GetBeipackUris", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetBeipackUrisRequestBody Body;

        public GetBeipackUrisRequest()
        {
        }

        public GetBeipackUrisRequest(GetBeipackUrisRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetBeipackUrisRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        public GetBeipackUrisRequestBody()
        {
        }

        public GetBeipackUrisRequestBody(int pzn)
        {
            this.pzn = pzn;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetBeipackUrisResponse
    {
        [MessageBodyMember(Name = "GetBeipackUrisResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetBeipackUrisResponseBody Body;

        public GetBeipackUrisResponse()
        {
        }

        public GetBeipackUrisResponse(GetBeipackUrisResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetBeipackUrisResponseBody
    {
        [DataMember(Order = 0)]
        public int GetBeipackUrisResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<DocumentInfo> documents;

        public GetBeipackUrisResponseBody()
        {
        }

        public GetBeipackUrisResponseBody(int GetBeipackUrisResult, System.Collections.ObjectModel.ObservableCollection<DocumentInfo> documents)
        {
            this.GetBeipackUrisResult = GetBeipackUrisResult;
            this.documents = documents;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAdditionalDocumentUrisRequest
    {
        [MessageBodyMember(Name = "GetAdditionalDocumentUris", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAdditionalDocumentUrisRequestBody Body;

        public GetAdditionalDocumentUrisRequest()
        {
        }

        public GetAdditionalDocumentUrisRequest(GetAdditionalDocumentUrisRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetAdditionalDocumentUrisRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        public GetAdditionalDocumentUrisRequestBody()
        {
        }

        public GetAdditionalDocumentUrisRequestBody(int pzn)
        {
            this.pzn = pzn;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAdditionalDocumentUrisResponse
    {
        [MessageBodyMember(Name = "GetAdditionalDocumentUrisResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAdditionalDocumentUrisResponseBody Body;

        public GetAdditionalDocumentUrisResponse()
        {
        }

        public GetAdditionalDocumentUrisResponse(GetAdditionalDocumentUrisResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetAdditionalDocumentUrisResponseBody
    {
        [DataMember(Order = 0)]
        public int GetAdditionalDocumentUrisResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<DocumentInfo> documents;

        public GetAdditionalDocumentUrisResponseBody()
        {
        }

        public GetAdditionalDocumentUrisResponseBody(int GetAdditionalDocumentUrisResult, System.Collections.ObjectModel.ObservableCollection<DocumentInfo> documents)
        {
            this.GetAdditionalDocumentUrisResult = GetAdditionalDocumentUrisResult;
            this.documents = documents;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetGelbeListeInfosRequest
    {
        [MessageBodyMember(Name = "GetGelbeListeInfos", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetGelbeListeInfosRequestBody Body;

        public GetGelbeListeInfosRequest()
        {
        }

        public GetGelbeListeInfosRequest(GetGelbeListeInfosRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetGelbeListeInfosRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        public GetGelbeListeInfosRequestBody()
        {
        }

        public GetGelbeListeInfosRequestBody(int pzn)
        {
            this.pzn = pzn;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetGelbeListeInfosResponse
    {
        [MessageBodyMember(Name = "GetGelbeListeInfosResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetGelbeListeInfosResponseBody Body;

        public GetGelbeListeInfosResponse()
        {
        }

        public GetGelbeListeInfosResponse(GetGelbeListeInfosResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetVersandDatenRequest
    {
        [MessageBodyMember(Name = "GetVersandDaten", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetVersandDatenRequestBody Body;

        public GetVersandDatenRequest()
        {
        }

        public GetVersandDatenRequest(GetVersandDatenRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetVersandDatenResponse
    {
        [MessageBodyMember(Name = "GetVersandDatenResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetVersandDatenResponseBody Body;

        public GetVersandDatenResponse()
        {
        }

        public GetVersandDatenResponse(GetVersandDatenResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetVersandDatenRequest
    {
        [MessageBodyMember(Name = "SetVersandDaten", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetVersandDatenRequestBody Body;

        public SetVersandDatenRequest()
        {
        }

        public SetVersandDatenRequest(SetVersandDatenRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetVersandDatenResponse
    {
        [MessageBodyMember(Name = "SetVersandDatenResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetVersandDatenResponseBody Body;

        public SetVersandDatenResponse()
        {
        }

        public SetVersandDatenResponse(SetVersandDatenResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAbholorteRequest
    {
        [MessageBodyMember(Name = "GetAbholorte", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAbholorteRequestBody Body;

        public GetAbholorteRequest()
        {
        }

        public GetAbholorteRequest(GetAbholorteRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAbholorteResponse
    {
        [MessageBodyMember(Name = "GetAbholorteResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAbholorteResponseBody Body;

        public GetAbholorteResponse()
        {
        }

        public GetAbholorteResponse(GetAbholorteResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetRezeptRequest
    {
        [MessageBodyMember(Name = "SetRezept", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetRezeptRequestBody Body;

        public SetRezeptRequest()
        {
        }

        public SetRezeptRequest(SetRezeptRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetRezeptRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string warenkorbID;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public RezeptUploadData rezept;

        public SetRezeptRequestBody()
        {
        }

        public SetRezeptRequestBody(string warenkorbID, RezeptUploadData rezept)
        {
            this.warenkorbID = warenkorbID;
            this.rezept = rezept;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetRezeptResponse
    {
        [MessageBodyMember(Name = "SetRezeptResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetRezeptResponseBody Body;

        public SetRezeptResponse()
        {
        }

        public SetRezeptResponse(SetRezeptResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetRezeptResponseBody
    {
        [DataMember(Order = 0)]
        public int SetRezeptResult;

        [DataMember(Order = 1)]
        public int newId;

        public SetRezeptResponseBody()
        {
        }

        public SetRezeptResponseBody(int SetRezeptResult, int newId)
        {
            this.SetRezeptResult = SetRezeptResult;
            this.newId = newId;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetRezeptePreviewRequest
    {
        [MessageBodyMember(Name = "GetRezeptePreview", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetRezeptePreviewRequestBody Body;

        public GetRezeptePreviewRequest()
        {
        }

        public GetRezeptePreviewRequest(GetRezeptePreviewRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetRezeptePreviewRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string warenkorbID;

        public GetRezeptePreviewRequestBody()
        {
        }

        public GetRezeptePreviewRequestBody(string warenkorbID)
        {
            this.warenkorbID = warenkorbID;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetRezeptePreviewResponse
    {
        [MessageBodyMember(Name = "GetRezeptePreviewResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetRezeptePreviewResponseBody Body;

        public GetRezeptePreviewResponse()
        {
        }

        public GetRezeptePreviewResponse(GetRezeptePreviewResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetRezeptePreviewResponseBody
    {
        [DataMember(Order = 0)]
        public int GetRezeptePreviewResult;

        public GetRezeptePreviewResponseBody()
        {
        }

        public GetRezeptePreviewResponseBody(int GetRezeptePreviewResult)
        {
            this.GetRezeptePreviewResult = GetRezeptePreviewResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetRezeptRequest
    {
        [MessageBodyMember(Name = "GetRezept", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetRezeptRequestBody Body;

        public GetRezeptRequest()
        {
        }

        public GetRezeptRequest(GetRezeptRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetRezeptRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string warenkorbID;

        [DataMember(Order = 1)]
        public int rezeptID;

        public GetRezeptRequestBody()
        {
        }

        public GetRezeptRequestBody(string warenkorbID, int rezeptID)
        {
            this.warenkorbID = warenkorbID;
            this.rezeptID = rezeptID;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetRezeptResponse
    {
        [MessageBodyMember(Name = "GetRezeptResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetRezeptResponseBody Body;

        public GetRezeptResponse()
        {
        }

        public GetRezeptResponse(GetRezeptResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetRezeptResponseBody
    {
        [DataMember(Order = 0)]
        public int GetRezeptResult;

        public GetRezeptResponseBody()
        {
        }

        public GetRezeptResponseBody(int GetRezeptResult)
        {
            this.GetRezeptResult = GetRezeptResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetRezepteRequest
    {
        [MessageBodyMember(Name = "GetRezepte", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetRezepteRequestBody Body;

        public GetRezepteRequest()
        {
        }

        public GetRezepteRequest(GetRezepteRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetRezepteRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string warenkorbID;

        public GetRezepteRequestBody()
        {
        }

        public GetRezepteRequestBody(string warenkorbID)
        {
            this.warenkorbID = warenkorbID;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetRezepteResponse
    {
        [MessageBodyMember(Name = "GetRezepteResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetRezepteResponseBody Body;

        public GetRezepteResponse()
        {
        }

        public GetRezepteResponse(GetRezepteResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetRezepteResponseBody
    {
        [DataMember(Order = 0)]
        public int GetRezepteResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<RezeptUploadData> rezepte;

        public GetRezepteResponseBody()
        {
        }

        public GetRezepteResponseBody(int GetRezepteResult, System.Collections.ObjectModel.ObservableCollection<RezeptUploadData> rezepte)
        {
            this.GetRezepteResult = GetRezepteResult;
            this.rezepte = rezepte;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemoveRezeptRequest
    {
        [MessageBodyMember(Name = "RemoveRezept", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemoveRezeptRequestBody Body;

        public RemoveRezeptRequest()
        {
        }

        public RemoveRezeptRequest(RemoveRezeptRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemoveRezeptRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string warenkorbID;

        [DataMember(Order = 1)]
        public int rezeptId;

        public RemoveRezeptRequestBody()
        {
        }

        public RemoveRezeptRequestBody(string warenkorbID, int rezeptId)
        {
            this.warenkorbID = warenkorbID;
            this.rezeptId = rezeptId;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemoveRezeptResponse
    {
        [MessageBodyMember(Name = "RemoveRezeptResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemoveRezeptResponseBody Body;

        public RemoveRezeptResponse()
        {
        }

        public RemoveRezeptResponse(RemoveRezeptResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemoveRezeptResponseBody
    {
        [DataMember(Order = 0)]
        public int RemoveRezeptResult;

        public RemoveRezeptResponseBody()
        {
        }

        public RemoveRezeptResponseBody(int RemoveRezeptResult)
        {
            this.RemoveRezeptResult = RemoveRezeptResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ImportBasketRowsRequest
    {
        [MessageBodyMember(Name = "ImportBasketRows", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ImportBasketRowsRequestBody Body;

        public ImportBasketRowsRequest()
        {
        }

        public ImportBasketRowsRequest(ImportBasketRowsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ImportBasketRowsRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public System.Collections.ObjectModel.ObservableCollection<BasketImportRow> rows;

        public ImportBasketRowsRequestBody()
        {
        }

        public ImportBasketRowsRequestBody(System.Collections.ObjectModel.ObservableCollection<BasketImportRow> rows)
        {
            this.rows = rows;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ImportBasketRowsResponse
    {
        [MessageBodyMember(Name = "ImportBasketRowsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ImportBasketRowsResponseBody Body;

        public ImportBasketRowsResponse()
        {
        }

        public ImportBasketRowsResponse(ImportBasketRowsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ImportBasketRowsResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public System.Collections.ObjectModel.ObservableCollection<ImportBasketRowResult> ImportBasketRowsResult;

        public ImportBasketRowsResponseBody()
        {
        }

        public ImportBasketRowsResponseBody(System.Collections.ObjectModel.ObservableCollection<ImportBasketRowResult> ImportBasketRowsResult)
        {
            this.ImportBasketRowsResult = ImportBasketRowsResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ImportBasketRowRequest
    {
        [MessageBodyMember(Name = "ImportBasketRow", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ImportBasketRowRequestBody Body;

        public ImportBasketRowRequest()
        {
        }

        public ImportBasketRowRequest(ImportBasketRowRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ImportBasketRowRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public BasketImportRow row;

        public ImportBasketRowRequestBody()
        {
        }

        public ImportBasketRowRequestBody(BasketImportRow row)
        {
            this.row = row;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ImportBasketRowResponse
    {
        [MessageBodyMember(Name = "ImportBasketRowResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ImportBasketRowResponseBody Body;

        public ImportBasketRowResponse()
        {
        }

        public ImportBasketRowResponse(ImportBasketRowResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ImportBasketRowResponseBody
    {
        [DataMember(Order = 0)]
        public int ImportBasketRowResult;

        public ImportBasketRowResponseBody()
        {
        }

        public ImportBasketRowResponseBody(int ImportBasketRowResult)
        {
            this.ImportBasketRowResult = ImportBasketRowResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetindikationInfoRequest
    {
        [MessageBodyMember(Name = "GetindikationInfo", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetindikationInfoRequestBody Body;

        public GetindikationInfoRequest()
        {
        }

        public GetindikationInfoRequest(GetindikationInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetindikationInfoRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        public GetindikationInfoRequestBody()
        {
        }

        public GetindikationInfoRequestBody(int pzn)
        {
            this.pzn = pzn;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetindikationInfoResponse
    {
        [MessageBodyMember(Name = "GetindikationInfoResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetindikationInfoResponseBody Body;

        public GetindikationInfoResponse()
        {
        }

        public GetindikationInfoResponse(GetindikationInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetindikationInfoResponseBody
    {
        [DataMember(Order = 0)]
        public int GetindikationInfoResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<IndikationInfo> indikationInfo;

        public GetindikationInfoResponseBody()
        {
        }

        public GetindikationInfoResponseBody(int GetindikationInfoResult, System.Collections.ObjectModel.ObservableCollection<IndikationInfo> indikationInfo)
        {
            this.GetindikationInfoResult = GetindikationInfoResult;
            this.indikationInfo = indikationInfo;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetOrderHistoryRequest
    {
        [MessageBodyMember(Name = "GetOrderHistory", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetOrderHistoryRequestBody Body;

        public GetOrderHistoryRequest()
        {
        }

        public GetOrderHistoryRequest(GetOrderHistoryRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetOrderHistoryRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string orderId;

        public GetOrderHistoryRequestBody()
        {
        }

        public GetOrderHistoryRequestBody(string orderId)
        {
            this.orderId = orderId;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetOrderHistoryResponse
    {
        [MessageBodyMember(Name = "GetOrderHistoryResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetOrderHistoryResponseBody Body;

        public GetOrderHistoryResponse()
        {
        }

        public GetOrderHistoryResponse(GetOrderHistoryResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetOrderHistoryResponseBody
    {
        [DataMember(Order = 0)]
        public int GetOrderHistoryResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<WawiOrderStatusInfo> history;

        public GetOrderHistoryResponseBody()
        {
        }

        public GetOrderHistoryResponseBody(int GetOrderHistoryResult, System.Collections.ObjectModel.ObservableCollection<WawiOrderStatusInfo> history)
        {
            this.GetOrderHistoryResult = GetOrderHistoryResult;
            this.history = history;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ValidateUserRequest
    {
        [MessageBodyMember(Name = "ValidateUser", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ValidateUserRequestBody Body;

        public ValidateUserRequest()
        {
        }

        public ValidateUserRequest(ValidateUserRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ValidateUserRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string password;

        public ValidateUserRequestBody()
        {
        }

        public ValidateUserRequestBody(string username, string password)
        {
            this.username = username;
            this.password = password;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ValidateUserResponse
    {
        [MessageBodyMember(Name = "ValidateUserResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ValidateUserResponseBody Body;

        public ValidateUserResponse()
        {
        }

        public ValidateUserResponse(ValidateUserResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ValidateUserResponseBody
    {
        [DataMember(Order = 0)]
        public int ValidateUserResult;

        public ValidateUserResponseBody()
        {
        }

        public ValidateUserResponseBody(int ValidateUserResult)
        {
            this.ValidateUserResult = ValidateUserResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ValidateUser2Request
    {
        [MessageBodyMember(Name = "ValidateUser2", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ValidateUser2RequestBody Body;

        public ValidateUser2Request()
        {
        }

        public ValidateUser2Request(ValidateUser2RequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ValidateUser2RequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string password;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string clientAppType;

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string clientVersion;

        public ValidateUser2RequestBody()
        {
        }

        public ValidateUser2RequestBody(string username, string password, string clientAppType, string clientVersion)
        {
            this.username = username;
            this.password = password;
            this.clientAppType = clientAppType;
            this.clientVersion = clientVersion;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ValidateUser2Response
    {
        [MessageBodyMember(Name = "ValidateUser2Response", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ValidateUser2ResponseBody Body;

        public ValidateUser2Response()
        {
        }

        public ValidateUser2Response(ValidateUser2ResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ValidateUser2ResponseBody
    {
        [DataMember(Order = 0)]
        public int ValidateUser2Result;

        public ValidateUser2ResponseBody()
        {
        }

        public ValidateUser2ResponseBody(int ValidateUser2Result)
        {
            this.ValidateUser2Result = ValidateUser2Result;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetGeschaeftsstellenRequest
    {
        [MessageBodyMember(Name = "GetGeschaeftsstellen", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetGeschaeftsstellenRequestBody Body;

        public GetGeschaeftsstellenRequest()
        {
        }

        public GetGeschaeftsstellenRequest(GetGeschaeftsstellenRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetGeschaeftsstellenRequestBody
    {
        public GetGeschaeftsstellenRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetGeschaeftsstellenResponse
    {
        [MessageBodyMember(Name = "GetGeschaeftsstellenResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetGeschaeftsstellenResponseBody Body;

        public GetGeschaeftsstellenResponse()
        {
        }

        public GetGeschaeftsstellenResponse(GetGeschaeftsstellenResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetGeschaeftsstellenResponseBody
    {
        [DataMember(Order = 0)]
        public int GetGeschaeftsstellenResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<Geschaeftsstelle> geschaeftsstellen;

        public GetGeschaeftsstellenResponseBody()
        {
        }

        public GetGeschaeftsstellenResponseBody(int GetGeschaeftsstellenResult, System.Collections.ObjectModel.ObservableCollection<Geschaeftsstelle> geschaeftsstellen)
        {
            this.GetGeschaeftsstellenResult = GetGeschaeftsstellenResult;
            this.geschaeftsstellen = geschaeftsstellen;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemoveCustomerRequest
    {
        [MessageBodyMember(Name = "RemoveCustomer", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemoveCustomerRequestBody Body;

        public RemoveCustomerRequest()
        {
        }

        public RemoveCustomerRequest(RemoveCustomerRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemoveCustomerRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string customer;

        public RemoveCustomerRequestBody()
        {
        }

        public RemoveCustomerRequestBody(string customer)
        {
            this.customer = customer;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemoveCustomerResponse
    {
        [MessageBodyMember(Name = "RemoveCustomerResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemoveCustomerResponseBody Body;

        public RemoveCustomerResponse()
        {
        }

        public RemoveCustomerResponse(RemoveCustomerResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemoveCustomerResponseBody
    {
        [DataMember(Order = 0)]
        public int RemoveCustomerResult;

        public RemoveCustomerResponseBody()
        {
        }

        public RemoveCustomerResponseBody(int RemoveCustomerResult)
        {
            this.RemoveCustomerResult = RemoveCustomerResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class CreateCustomerRequest
    {
        [MessageBodyMember(Name = "CreateCustomer", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public CreateCustomerRequestBody Body;

        public CreateCustomerRequest()
        {
        }

        public CreateCustomerRequest(CreateCustomerRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class CreateCustomerRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string customerName;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string customerEmail;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;

        [DataMember(Order = 3)]
        public bool emailToApo;

        [DataMember(Order = 4)]
        public bool emailToKunde;

        public CreateCustomerRequestBody()
        {
        }

        public CreateCustomerRequestBody(string customerName, string customerEmail, string password, bool emailToApo, bool emailToKunde)
        {
            this.customerName = customerName;
            this.customerEmail = customerEmail;
            this.password = password;
            this.emailToApo = emailToApo;
            this.emailToKunde = emailToKunde;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class CreateCustomerResponse
    {
        [MessageBodyMember(Name = "CreateCustomerResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public CreateCustomerResponseBody Body;

        public CreateCustomerResponse()
        {
        }

        public CreateCustomerResponse(CreateCustomerResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class CreateCustomerResponseBody
    {
        [DataMember(Order = 0)]
        public int CreateCustomerResult;

        public CreateCustomerResponseBody()
        {
        }

        public CreateCustomerResponseBody(int CreateCustomerResult)
        {
            this.CreateCustomerResult = CreateCustomerResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SendCustomerLoginRequest
    {
        [MessageBodyMember(Name = "SendCustomerLogin", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SendCustomerLoginRequestBody Body;

        public SendCustomerLoginRequest()
        {
        }

        public SendCustomerLoginRequest(SendCustomerLoginRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SendCustomerLoginRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string customerName;

        public SendCustomerLoginRequestBody()
        {
        }

        public SendCustomerLoginRequestBody(string customerName)
        {
            this.customerName = customerName;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SendCustomerLoginResponse
    {
        [MessageBodyMember(Name = "SendCustomerLoginResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SendCustomerLoginResponseBody Body;

        public SendCustomerLoginResponse()
        {
        }

        public SendCustomerLoginResponse(SendCustomerLoginResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SendCustomerLoginResponseBody
    {
        [DataMember(Order = 0)]
        public int SendCustomerLoginResult;

        public SendCustomerLoginResponseBody()
        {
        }

        public SendCustomerLoginResponseBody(int SendCustomerLoginResult)
        {
            this.SendCustomerLoginResult = SendCustomerLoginResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerProfilesRequest
    {
        [MessageBodyMember(Name = "GetCustomerProfiles", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerProfilesRequestBody Body;

        public GetCustomerProfilesRequest()
        {
        }

        public GetCustomerProfilesRequest(GetCustomerProfilesRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetCustomerProfilesRequestBody
    {
        public GetCustomerProfilesRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerProfilesResponse
    {
        [MessageBodyMember(Name = "GetCustomerProfilesResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerProfilesResponseBody Body;

        public GetCustomerProfilesResponse()
        {
        }

        public GetCustomerProfilesResponse(GetCustomerProfilesResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerProfilesResponseBody
    {
        [DataMember(Order = 0)]
        public int GetCustomerProfilesResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<CustomerProfile> customers;

        public GetCustomerProfilesResponseBody()
        {
        }

        public GetCustomerProfilesResponseBody(int GetCustomerProfilesResult, System.Collections.ObjectModel.ObservableCollection<CustomerProfile> customers)
        {
            this.GetCustomerProfilesResult = GetCustomerProfilesResult;
            this.customers = customers;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetApoBestellstatistikRequest
    {
        [MessageBodyMember(Name = "GetApoBestellstatistik", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetApoBestellstatistikRequestBody Body;

        public GetApoBestellstatistikRequest()
        {
        }

        public GetApoBestellstatistikRequest(GetApoBestellstatistikRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetApoBestellstatistikRequestBody
    {
        [DataMember(Order = 0)]
        public System.DateTime startDate;

        [DataMember(Order = 1)]
        public System.DateTime endDate;

        public GetApoBestellstatistikRequestBody()
        {
        }

        public GetApoBestellstatistikRequestBody(System.DateTime startDate, System.DateTime endDate)
        {
            this.startDate = startDate;
            this.endDate = endDate;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetApoBestellstatistikResponse
    {
        [MessageBodyMember(Name = "GetApoBestellstatistikResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetApoBestellstatistikResponseBody Body;

        public GetApoBestellstatistikResponse()
        {
        }

        public GetApoBestellstatistikResponse(GetApoBestellstatistikResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetApoBestellstatistikResponseBody
    {
        [DataMember(Order = 0)]
        public int GetApoBestellstatistikResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<ApoBestellStatistikZeile> orderRows;

        public GetApoBestellstatistikResponseBody()
        {
        }

        public GetApoBestellstatistikResponseBody(int GetApoBestellstatistikResult, System.Collections.ObjectModel.ObservableCollection<ApoBestellStatistikZeile> orderRows)
        {
            this.GetApoBestellstatistikResult = GetApoBestellstatistikResult;
            this.orderRows = orderRows;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetWarenkorbStatistikenRequest
    {
        [MessageBodyMember(Name = "GetWarenkorbStatistiken", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetWarenkorbStatistikenRequestBody Body;

        public GetWarenkorbStatistikenRequest()
        {
        }

        public GetWarenkorbStatistikenRequest(GetWarenkorbStatistikenRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetWarenkorbStatistikenRequestBody
    {
        [DataMember(Order = 0)]
        public System.DateTime dteStart;

        [DataMember(Order = 1)]
        public System.DateTime dteEnd;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string customerUsername;

        public GetWarenkorbStatistikenRequestBody()
        {
        }

        public GetWarenkorbStatistikenRequestBody(System.DateTime dteStart, System.DateTime dteEnd, string customerUsername)
        {
            this.dteStart = dteStart;
            this.dteEnd = dteEnd;
            this.customerUsername = customerUsername;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetWarenkorbStatistikenResponse
    {
        [MessageBodyMember(Name = "GetWarenkorbStatistikenResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetWarenkorbStatistikenResponseBody Body;

        public GetWarenkorbStatistikenResponse()
        {
        }

        public GetWarenkorbStatistikenResponse(GetWarenkorbStatistikenResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetWarenkorbStatistikenResponseBody
    {
        [DataMember(Order = 0)]
        public int GetWarenkorbStatistikenResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<WarenkorbStatistik> bestellungen;

        public GetWarenkorbStatistikenResponseBody()
        {
        }

        public GetWarenkorbStatistikenResponseBody(int GetWarenkorbStatistikenResult, System.Collections.ObjectModel.ObservableCollection<WarenkorbStatistik> bestellungen)
        {
            this.GetWarenkorbStatistikenResult = GetWarenkorbStatistikenResult;
            this.bestellungen = bestellungen;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerOrdersRequest
    {
        [MessageBodyMember(Name = "GetCustomerOrders", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerOrdersRequestBody Body;

        public GetCustomerOrdersRequest()
        {
        }

        public GetCustomerOrdersRequest(GetCustomerOrdersRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetCustomerOrdersRequestBody
    {
        public GetCustomerOrdersRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerOrdersResponse
    {
        [MessageBodyMember(Name = "GetCustomerOrdersResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerOrdersResponseBody Body;

        public GetCustomerOrdersResponse()
        {
        }

        public GetCustomerOrdersResponse(GetCustomerOrdersResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerOrdersResponseBody
    {
        [DataMember(Order = 0)]
        public int GetCustomerOrdersResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<Order> orders;

        public GetCustomerOrdersResponseBody()
        {
        }

        public GetCustomerOrdersResponseBody(int GetCustomerOrdersResult, System.Collections.ObjectModel.ObservableCollection<Order> orders)
        {
            this.GetCustomerOrdersResult = GetCustomerOrdersResult;
            this.orders = orders;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerOrderRequest
    {
        [MessageBodyMember(Name = "GetCustomerOrder", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerOrderRequestBody Body;

        public GetCustomerOrderRequest()
        {
        }

        public GetCustomerOrderRequest(GetCustomerOrderRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerOrderRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string orderId;

        public GetCustomerOrderRequestBody()
        {
        }

        public GetCustomerOrderRequestBody(string orderId)
        {
            this.orderId = orderId;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerOrderResponse
    {
        [MessageBodyMember(Name = "GetCustomerOrderResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerOrderResponseBody Body;

        public GetCustomerOrderResponse()
        {
        }

        public GetCustomerOrderResponse(GetCustomerOrderResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerOrderResponseBody
    {
        [DataMember(Order = 0)]
        public int GetCustomerOrderResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public Order order;

        public GetCustomerOrderResponseBody()
        {
        }

        public GetCustomerOrderResponseBody(int GetCustomerOrderResult, Order order)
        {
            this.GetCustomerOrderResult = GetCustomerOrderResult;
            this.order = order;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerOrderPositionsRequest
    {
        [MessageBodyMember(Name = "GetCustomerOrderPositions", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerOrderPositionsRequestBody Body;

        public GetCustomerOrderPositionsRequest()
        {
        }

        public GetCustomerOrderPositionsRequest(GetCustomerOrderPositionsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerOrderPositionsRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string orderID;

        public GetCustomerOrderPositionsRequestBody()
        {
        }

        public GetCustomerOrderPositionsRequestBody(string orderID)
        {
            this.orderID = orderID;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerOrderPositionsResponse
    {
        [MessageBodyMember(Name = "GetCustomerOrderPositionsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerOrderPositionsResponseBody Body;

        public GetCustomerOrderPositionsResponse()
        {
        }

        public GetCustomerOrderPositionsResponse(GetCustomerOrderPositionsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerOrderPositionsResponseBody
    {
        [DataMember(Order = 0)]
        public int GetCustomerOrderPositionsResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<OrderDetails> positions;

        public GetCustomerOrderPositionsResponseBody()
        {
        }

        public GetCustomerOrderPositionsResponseBody(int GetCustomerOrderPositionsResult, System.Collections.ObjectModel.ObservableCollection<OrderDetails> positions)
        {
            this.GetCustomerOrderPositionsResult = GetCustomerOrderPositionsResult;
            this.positions = positions;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerProfileRequest
    {
        [MessageBodyMember(Name = "GetCustomerProfile", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerProfileRequestBody Body;

        public GetCustomerProfileRequest()
        {
        }

        public GetCustomerProfileRequest(GetCustomerProfileRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetCustomerProfileRequestBody
    {
        public GetCustomerProfileRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerProfileResponse
    {
        [MessageBodyMember(Name = "GetCustomerProfileResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerProfileResponseBody Body;

        public GetCustomerProfileResponse()
        {
        }

        public GetCustomerProfileResponse(GetCustomerProfileResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerProfileResponseBody
    {
        [DataMember(Order = 0)]
        public int GetCustomerProfileResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public CustomerProfile profile;

        public GetCustomerProfileResponseBody()
        {
        }

        public GetCustomerProfileResponseBody(int GetCustomerProfileResult, CustomerProfile profile)
        {
            this.GetCustomerProfileResult = GetCustomerProfileResult;
            this.profile = profile;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateCustomerProfileRequest
    {
        [MessageBodyMember(Name = "UpdateCustomerProfile", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateCustomerProfileRequestBody Body;

        public UpdateCustomerProfileRequest()
        {
        }

        public UpdateCustomerProfileRequest(UpdateCustomerProfileRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateCustomerProfileRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public CustomerProfile profile;

        public UpdateCustomerProfileRequestBody()
        {
        }

        public UpdateCustomerProfileRequestBody(CustomerProfile profile)
        {
            this.profile = profile;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateCustomerProfileResponse
    {
        [MessageBodyMember(Name = "UpdateCustomerProfileResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateCustomerProfileResponseBody Body;

        public UpdateCustomerProfileResponse()
        {
        }

        public UpdateCustomerProfileResponse(UpdateCustomerProfileResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateCustomerProfileResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdateCustomerProfileResult;

        public UpdateCustomerProfileResponseBody()
        {
        }

        public UpdateCustomerProfileResponseBody(int UpdateCustomerProfileResult)
        {
            this.UpdateCustomerProfileResult = UpdateCustomerProfileResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAllRightsRequest
    {
        [MessageBodyMember(Name = "GetAllRights", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAllRightsRequestBody Body;

        public GetAllRightsRequest()
        {
        }

        public GetAllRightsRequest(GetAllRightsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetAllRightsRequestBody
    {
        public GetAllRightsRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAllRightsResponse
    {
        [MessageBodyMember(Name = "GetAllRightsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAllRightsResponseBody Body;

        public GetAllRightsResponse()
        {
        }

        public GetAllRightsResponse(GetAllRightsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetAllRightsResponseBody
    {
        [DataMember(Order = 0)]
        public int GetAllRightsResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<Right> rights;

        public GetAllRightsResponseBody()
        {
        }

        public GetAllRightsResponseBody(int GetAllRightsResult, System.Collections.ObjectModel.ObservableCollection<Right> rights)
        {
            this.GetAllRightsResult = GetAllRightsResult;
            this.rights = rights;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetRightsForUserRequest
    {
        [MessageBodyMember(Name = "GetRightsForUser", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetRightsForUserRequestBody Body;

        public GetRightsForUserRequest()
        {
        }

        public GetRightsForUserRequest(GetRightsForUserRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetRightsForUserRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string userKey;

        public GetRightsForUserRequestBody()
        {
        }

        public GetRightsForUserRequestBody(string userKey)
        {
            this.userKey = userKey;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetRightsForUserResponse
    {
        [MessageBodyMember(Name = "GetRightsForUserResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetRightsForUserResponseBody Body;

        public GetRightsForUserResponse()
        {
        }

        public GetRightsForUserResponse(GetRightsForUserResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetRightsForUserResponseBody
    {
        [DataMember(Order = 0)]
        public int GetRightsForUserResult;

        public GetRightsForUserResponseBody()
        {
        }

        public GetRightsForUserResponseBody(int GetRightsForUserResult)
        {
            this.GetRightsForUserResult = GetRightsForUserResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetRightsForUserRequest
    {
        [MessageBodyMember(Name = "SetRightsForUser", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetRightsForUserRequestBody Body;

        public SetRightsForUserRequest()
        {
        }

        public SetRightsForUserRequest(SetRightsForUserRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetRightsForUserRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string userKey;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<Right> rights;

        public SetRightsForUserRequestBody()
        {
        }

        public SetRightsForUserRequestBody(string userKey, System.Collections.ObjectModel.ObservableCollection<Right> rights)
        {
            this.userKey = userKey;
            this.rights = rights;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetRightsForUserResponse
    {
        [MessageBodyMember(Name = "SetRightsForUserResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetRightsForUserResponseBody Body;

        public SetRightsForUserResponse()
        {
        }

        public SetRightsForUserResponse(SetRightsForUserResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetRightsForUserResponseBody
    {
        [DataMember(Order = 0)]
        public int SetRightsForUserResult;

        public SetRightsForUserResponseBody()
        {
        }

        public SetRightsForUserResponseBody(int SetRightsForUserResult)
        {
            this.SetRightsForUserResult = SetRightsForUserResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class FindAbdaArticlesRequest
    {
        [MessageBodyMember(Name = "FindAbdaArticles", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public FindAbdaArticlesRequestBody Body;

        public FindAbdaArticlesRequest()
        {
        }

        public FindAbdaArticlesRequest(FindAbdaArticlesRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class FindAbdaArticlesRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string searchText;

        public FindAbdaArticlesRequestBody()
        {
        }

        public FindAbdaArticlesRequestBody(string searchText)
        {
            this.searchText = searchText;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class FindAbdaArticlesResponse
    {
        [MessageBodyMember(Name = "FindAbdaArticlesResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public FindAbdaArticlesResponseBody Body;

        public FindAbdaArticlesResponse()
        {
        }

        public FindAbdaArticlesResponse(FindAbdaArticlesResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class FindAbdaArticlesResponseBody
    {
        [DataMember(Order = 0)]
        public int FindAbdaArticlesResult;

        public FindAbdaArticlesResponseBody()
        {
        }

        public FindAbdaArticlesResponseBody(int FindAbdaArticlesResult)
        {
            this.FindAbdaArticlesResult = FindAbdaArticlesResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetArticlesWithWirkstoffRequest
    {
        [MessageBodyMember(Name = "GetArticlesWithWirkstoff", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetArticlesWithWirkstoffRequestBody Body;

        public GetArticlesWithWirkstoffRequest()
        {
        }

        public GetArticlesWithWirkstoffRequest(GetArticlesWithWirkstoffRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetArticlesWithWirkstoffRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string wirkstoff;

        public GetArticlesWithWirkstoffRequestBody()
        {
        }

        public GetArticlesWithWirkstoffRequestBody(string wirkstoff)
        {
            this.wirkstoff = wirkstoff;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetArticlesWithWirkstoffResponse
    {
        [MessageBodyMember(Name = "GetArticlesWithWirkstoffResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetArticlesWithWirkstoffResponseBody Body;

        public GetArticlesWithWirkstoffResponse()
        {
        }

        public GetArticlesWithWirkstoffResponse(GetArticlesWithWirkstoffResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetArticlesWithWirkstoffResponseBody
    {
        [DataMember(Order = 0)]
        public int GetArticlesWithWirkstoffResult;

        public GetArticlesWithWirkstoffResponseBody()
        {
        }

        public GetArticlesWithWirkstoffResponseBody(int GetArticlesWithWirkstoffResult)
        {
            this.GetArticlesWithWirkstoffResult = GetArticlesWithWirkstoffResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class FindArticlesRequest
    {
        [MessageBodyMember(Name = "FindArticles", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public FindArticlesRequestBody Body;

        public FindArticlesRequest()
        {
        }

        public FindArticlesRequest(FindArticlesRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class FindArticlesRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public FindArticleRequest request;

        public FindArticlesRequestBody()
        {
        }

        public FindArticlesRequestBody(FindArticleRequest request)
        {
            this.request = request;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class FindArticlesResponse
    {
        [MessageBodyMember(Name = "FindArticlesResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public FindArticlesResponseBody Body;

        public FindArticlesResponse()
        {
        }

        public FindArticlesResponse(FindArticlesResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class FindArticlesResponseBody
    {
        [DataMember(Order = 0)]
        public int FindArticlesResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<ArticleDetails> details;

        [DataMember(Order = 2)]
        public int numArticles;

        public FindArticlesResponseBody()
        {
        }

        public FindArticlesResponseBody(int FindArticlesResult, System.Collections.ObjectModel.ObservableCollection<ArticleDetails> details, int numArticles)
        {
            this.FindArticlesResult = FindArticlesResult;
            this.details = details;
            this.numArticles = numArticles;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddEigenArticleRequest
    {
        [MessageBodyMember(Name = "AddEigenArticle", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddEigenArticleRequestBody Body;

        public AddEigenArticleRequest()
        {
        }

        public AddEigenArticleRequest(AddEigenArticleRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddEigenArticleRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string name;

        public AddEigenArticleRequestBody()
        {
        }

        public AddEigenArticleRequestBody(int pzn, string name)
        {
            this.pzn = pzn;
            this.name = name;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddEigenArticleResponse
    {
        [MessageBodyMember(Name = "AddEigenArticleResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddEigenArticleResponseBody Body;

        public AddEigenArticleResponse()
        {
        }

        public AddEigenArticleResponse(AddEigenArticleResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddEigenArticleResponseBody
    {
        [DataMember(Order = 0)]
        public int AddEigenArticleResult;

        public AddEigenArticleResponseBody()
        {
        }

        public AddEigenArticleResponseBody(int AddEigenArticleResult)
        {
            this.AddEigenArticleResult = AddEigenArticleResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemoveEigenArticleRequest
    {
        [MessageBodyMember(Name = "RemoveEigenArticle", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemoveEigenArticleRequestBody Body;

        public RemoveEigenArticleRequest()
        {
        }

        public RemoveEigenArticleRequest(RemoveEigenArticleRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemoveEigenArticleRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string bezeichnung;

        public RemoveEigenArticleRequestBody()
        {
        }

        public RemoveEigenArticleRequestBody(int pzn, string bezeichnung)
        {
            this.pzn = pzn;
            this.bezeichnung = bezeichnung;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemoveEigenArticleResponse
    {
        [MessageBodyMember(Name = "RemoveEigenArticleResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemoveEigenArticleResponseBody Body;

        public RemoveEigenArticleResponse()
        {
        }

        public RemoveEigenArticleResponse(RemoveEigenArticleResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemoveEigenArticleResponseBody
    {
        [DataMember(Order = 0)]
        public int RemoveEigenArticleResult;

        public RemoveEigenArticleResponseBody()
        {
        }

        public RemoveEigenArticleResponseBody(int RemoveEigenArticleResult)
        {
            this.RemoveEigenArticleResult = RemoveEigenArticleResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddPriceListArticleRequest
    {
        [MessageBodyMember(Name = "AddPriceListArticle", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddPriceListArticleRequestBody Body;

        public AddPriceListArticleRequest()
        {
        }

        public AddPriceListArticleRequest(AddPriceListArticleRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddPriceListArticleRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ArticleDetails article;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string customer;

        public AddPriceListArticleRequestBody()
        {
        }

        public AddPriceListArticleRequestBody(ArticleDetails article, string customer)
        {
            this.article = article;
            this.customer = customer;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddPriceListArticleResponse
    {
        [MessageBodyMember(Name = "AddPriceListArticleResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddPriceListArticleResponseBody Body;

        public AddPriceListArticleResponse()
        {
        }

        public AddPriceListArticleResponse(AddPriceListArticleResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddPriceListArticleResponseBody
    {
        [DataMember(Order = 0)]
        public int AddPriceListArticleResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public ArticleDetails newDetails;

        public AddPriceListArticleResponseBody()
        {
        }

        public AddPriceListArticleResponseBody(int AddPriceListArticleResult, ArticleDetails newDetails)
        {
            this.AddPriceListArticleResult = AddPriceListArticleResult;
            this.newDetails = newDetails;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemovePriceListArticleRequest
    {
        [MessageBodyMember(Name = "RemovePriceListArticle", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemovePriceListArticleRequestBody Body;

        public RemovePriceListArticleRequest()
        {
        }

        public RemovePriceListArticleRequest(RemovePriceListArticleRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemovePriceListArticleRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ArticleDetails article;

        public RemovePriceListArticleRequestBody()
        {
        }

        public RemovePriceListArticleRequestBody(ArticleDetails article)
        {
            this.article = article;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemovePriceListArticleResponse
    {
        [MessageBodyMember(Name = "RemovePriceListArticleResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemovePriceListArticleResponseBody Body;

        public RemovePriceListArticleResponse()
        {
        }

        public RemovePriceListArticleResponse(RemovePriceListArticleResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemovePriceListArticleResponseBody
    {
        [DataMember(Order = 0)]
        public int RemovePriceListArticleResult;

        public RemovePriceListArticleResponseBody()
        {
        }

        public RemovePriceListArticleResponseBody(int RemovePriceListArticleResult)
        {
            this.RemovePriceListArticleResult = RemovePriceListArticleResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdatePriceListArticleRequest
    {
        [MessageBodyMember(Name = "UpdatePriceListArticle", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdatePriceListArticleRequestBody Body;

        public UpdatePriceListArticleRequest()
        {
        }

        public UpdatePriceListArticleRequest(UpdatePriceListArticleRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdatePriceListArticleRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ArticleDetails article;

        public UpdatePriceListArticleRequestBody()
        {
        }

        public UpdatePriceListArticleRequestBody(ArticleDetails article)
        {
            this.article = article;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdatePriceListArticleResponse
    {
        [MessageBodyMember(Name = "UpdatePriceListArticleResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdatePriceListArticleResponseBody Body;

        public UpdatePriceListArticleResponse()
        {
        }

        public UpdatePriceListArticleResponse(UpdatePriceListArticleResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdatePriceListArticleResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdatePriceListArticleResult;

        public UpdatePriceListArticleResponseBody()
        {
        }

        public UpdatePriceListArticleResponseBody(int UpdatePriceListArticleResult)
        {
            this.UpdatePriceListArticleResult = UpdatePriceListArticleResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetWarenkorbRequest
    {
        [MessageBodyMember(Name = "GetWarenkorb", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetWarenkorbRequestBody Body;

        public GetWarenkorbRequest()
        {
        }

        public GetWarenkorbRequest(GetWarenkorbRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetWarenkorbRequestBody
    {
        public GetWarenkorbRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetWarenkorbResponse
    {
        [MessageBodyMember(Name = "GetWarenkorbResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetWarenkorbResponseBody Body;

        public GetWarenkorbResponse()
        {
        }

        public GetWarenkorbResponse(GetWarenkorbResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetWarenkorbResponseBody
    {
        [DataMember(Order = 0)]
        public int GetWarenkorbResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public Warenkorb korb;

        public GetWarenkorbResponseBody()
        {
        }

        public GetWarenkorbResponseBody(int GetWarenkorbResult, Warenkorb korb)
        {
            this.GetWarenkorbResult = GetWarenkorbResult;
            this.korb = korb;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class OrderWarenkorbRequest
    {
        [MessageBodyMember(Name = "OrderWarenkorb", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public OrderWarenkorbRequestBody Body;

        public OrderWarenkorbRequest()
        {
        }

        public OrderWarenkorbRequest(OrderWarenkorbRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class OrderWarenkorbRequestBody
    {
        [DataMember(Order = 0)]
        public System.DateTime clientBasketUpdateDate;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public Abholort abholOrt;

        public OrderWarenkorbRequestBody()
        {
        }

        public OrderWarenkorbRequestBody(System.DateTime clientBasketUpdateDate, Abholort abholOrt)
        {
            this.clientBasketUpdateDate = clientBasketUpdateDate;
            this.abholOrt = abholOrt;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class OrderWarenkorbResponse
    {
        [MessageBodyMember(Name = "OrderWarenkorbResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public OrderWarenkorbResponseBody Body;

        public OrderWarenkorbResponse()
        {
        }

        public OrderWarenkorbResponse(OrderWarenkorbResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class OrderWarenkorbResponseBody
    {
        [DataMember(Order = 0)]
        public int OrderWarenkorbResult;

        public OrderWarenkorbResponseBody()
        {
        }

        public OrderWarenkorbResponseBody(int OrderWarenkorbResult)
        {
            this.OrderWarenkorbResult = OrderWarenkorbResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetSessionUserRequest
    {
        [MessageBodyMember(Name = "GetSessionUser", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetSessionUserRequestBody Body;

        public GetSessionUserRequest()
        {
        }

        public GetSessionUserRequest(GetSessionUserRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetSessionUserRequestBody
    {
        public GetSessionUserRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetSessionUserResponse
    {
        [MessageBodyMember(Name = "GetSessionUserResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetSessionUserResponseBody Body;

        public GetSessionUserResponse()
        {
        }

        public GetSessionUserResponse(GetSessionUserResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetSessionUserResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public User GetSessionUserResult;

        public GetSessionUserResponseBody()
        {
        }

        public GetSessionUserResponseBody(User GetSessionUserResult)
        {
            this.GetSessionUserResult = GetSessionUserResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddToWarenkorbRequest
    {
        [MessageBodyMember(Name = "AddToWarenkorb", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddToWarenkorbRequestBody Body;

        public AddToWarenkorbRequest()
        {
        }

        public AddToWarenkorbRequest(AddToWarenkorbRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddToWarenkorbRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ArticleDetails article;

        [DataMember(Order = 1)]
        public int amount;

        public AddToWarenkorbRequestBody()
        {
        }

        public AddToWarenkorbRequestBody(ArticleDetails article, int amount)
        {
            this.article = article;
            this.amount = amount;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddToWarenkorbResponse
    {
        [MessageBodyMember(Name = "AddToWarenkorbResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddToWarenkorbResponseBody Body;

        public AddToWarenkorbResponse()
        {
        }

        public AddToWarenkorbResponse(AddToWarenkorbResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddToWarenkorbResponseBody
    {
        [DataMember(Order = 0)]
        public int AddToWarenkorbResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public Warenkorb newBasket;

        public AddToWarenkorbResponseBody()
        {
        }

        public AddToWarenkorbResponseBody(int AddToWarenkorbResult, Warenkorb newBasket)
        {
            this.AddToWarenkorbResult = AddToWarenkorbResult;
            this.newBasket = newBasket;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemoveFromWarenkorbRequest
    {
        [MessageBodyMember(Name = "RemoveFromWarenkorb", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemoveFromWarenkorbRequestBody Body;

        public RemoveFromWarenkorbRequest()
        {
        }

        public RemoveFromWarenkorbRequest(RemoveFromWarenkorbRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemoveFromWarenkorbRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public OrderDetails positionToRemove;

        public RemoveFromWarenkorbRequestBody()
        {
        }

        public RemoveFromWarenkorbRequestBody(OrderDetails positionToRemove)
        {
            this.positionToRemove = positionToRemove;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemoveFromWarenkorbResponse
    {
        [MessageBodyMember(Name = "RemoveFromWarenkorbResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemoveFromWarenkorbResponseBody Body;

        public RemoveFromWarenkorbResponse()
        {
        }

        public RemoveFromWarenkorbResponse(RemoveFromWarenkorbResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemoveFromWarenkorbResponseBody
    {
        [DataMember(Order = 0)]
        public int RemoveFromWarenkorbResult;

        public RemoveFromWarenkorbResponseBody()
        {
        }

        public RemoveFromWarenkorbResponseBody(int RemoveFromWarenkorbResult)
        {
            this.RemoveFromWarenkorbResult = RemoveFromWarenkorbResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateInWarenkorbRequest
    {
        [MessageBodyMember(Name = "UpdateInWarenkorb", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateInWarenkorbRequestBody Body;

        public UpdateInWarenkorbRequest()
        {
        }

        public UpdateInWarenkorbRequest(UpdateInWarenkorbRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateInWarenkorbRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public OrderDetails positionToUpdate;

        public UpdateInWarenkorbRequestBody()
        {
        }

        public UpdateInWarenkorbRequestBody(OrderDetails positionToUpdate)
        {
            this.positionToUpdate = positionToUpdate;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateInWarenkorbResponse
    {
        [MessageBodyMember(Name = "UpdateInWarenkorbResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateInWarenkorbResponseBody Body;

        public UpdateInWarenkorbResponse()
        {
        }

        public UpdateInWarenkorbResponse(UpdateInWarenkorbResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateInWarenkorbResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdateInWarenkorbResult;

        public UpdateInWarenkorbResponseBody()
        {
        }

        public UpdateInWarenkorbResponseBody(int UpdateInWarenkorbResult)
        {
            this.UpdateInWarenkorbResult = UpdateInWarenkorbResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetWarenkorbCommentRequest
    {
        [MessageBodyMember(Name = "SetWarenkorbComment", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetWarenkorbCommentRequestBody Body;

        public SetWarenkorbCommentRequest()
        {
        }

        public SetWarenkorbCommentRequest(SetWarenkorbCommentRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetWarenkorbCommentRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string comment;

        public SetWarenkorbCommentRequestBody()
        {
        }

        public SetWarenkorbCommentRequestBody(string comment)
        {
            this.comment = comment;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetWarenkorbCommentResponse
    {
        [MessageBodyMember(Name = "SetWarenkorbCommentResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetWarenkorbCommentResponseBody Body;

        public SetWarenkorbCommentResponse()
        {
        }

        public SetWarenkorbCommentResponse(SetWarenkorbCommentResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetWarenkorbCommentResponseBody
    {
        [DataMember(Order = 0)]
        public int SetWarenkorbCommentResult;

        public SetWarenkorbCommentResponseBody()
        {
        }

        public SetWarenkorbCommentResponseBody(int SetWarenkorbCommentResult)
        {
            this.SetWarenkorbCommentResult = SetWarenkorbCommentResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetWarenkorbLieferdatumRequest
    {
        [MessageBodyMember(Name = "SetWarenkorbLieferdatum", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetWarenkorbLieferdatumRequestBody Body;

        public SetWarenkorbLieferdatumRequest()
        {
        }

        public SetWarenkorbLieferdatumRequest(SetWarenkorbLieferdatumRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetWarenkorbLieferdatumRequestBody
    {
        [DataMember(Order = 0)]
        public System.Nullable<System.DateTime> supplyDate;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string lieferKorridor;

        public SetWarenkorbLieferdatumRequestBody()
        {
        }

        public SetWarenkorbLieferdatumRequestBody(System.Nullable<System.DateTime> supplyDate, string lieferKorridor)
        {
            this.supplyDate = supplyDate;
            this.lieferKorridor = lieferKorridor;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetWarenkorbLieferdatumResponse
    {
        [MessageBodyMember(Name = "SetWarenkorbLieferdatumResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetWarenkorbLieferdatumResponseBody Body;

        public SetWarenkorbLieferdatumResponse()
        {
        }

        public SetWarenkorbLieferdatumResponse(SetWarenkorbLieferdatumResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetWarenkorbLieferdatumResponseBody
    {
        [DataMember(Order = 0)]
        public int SetWarenkorbLieferdatumResult;

        public SetWarenkorbLieferdatumResponseBody()
        {
        }

        public SetWarenkorbLieferdatumResponseBody(int SetWarenkorbLieferdatumResult)
        {
            this.SetWarenkorbLieferdatumResult = SetWarenkorbLieferdatumResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class PrintWarenkorbRequest
    {
        [MessageBodyMember(Name = "PrintWarenkorb", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public PrintWarenkorbRequestBody Body;

        public PrintWarenkorbRequest()
        {
        }

        public PrintWarenkorbRequest(PrintWarenkorbRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class PrintWarenkorbRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string orderId;

        public PrintWarenkorbRequestBody()
        {
        }

        public PrintWarenkorbRequestBody(string orderId)
        {
            this.orderId = orderId;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class PrintWarenkorbResponse
    {
        [MessageBodyMember(Name = "PrintWarenkorbResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public PrintWarenkorbResponseBody Body;

        public PrintWarenkorbResponse()
        {
        }

        public PrintWarenkorbResponse(PrintWarenkorbResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class PrintWarenkorbResponseBody
    {
        [DataMember(Order = 0)]
        public int PrintWarenkorbResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string documentUrl;

        public PrintWarenkorbResponseBody()
        {
        }

        public PrintWarenkorbResponseBody(int PrintWarenkorbResult, string documentUrl)
        {
            this.PrintWarenkorbResult = PrintWarenkorbResult;
            this.documentUrl = documentUrl;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddAbdaArticleToBasketRequest
    {
        [MessageBodyMember(Name = "AddAbdaArticleToBasket", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddAbdaArticleToBasketRequestBody Body;

        public AddAbdaArticleToBasketRequest()
        {
        }

        public AddAbdaArticleToBasketRequest(AddAbdaArticleToBasketRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddAbdaArticleToBasketRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        [DataMember(Order = 1)]
        public int amount;

        public AddAbdaArticleToBasketRequestBody()
        {
        }

        public AddAbdaArticleToBasketRequestBody(int pzn, int amount)
        {
            this.pzn = pzn;
            this.amount = amount;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddAbdaArticleToBasketResponse
    {
        [MessageBodyMember(Name = "AddAbdaArticleToBasketResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddAbdaArticleToBasketResponseBody Body;

        public AddAbdaArticleToBasketResponse()
        {
        }

        public AddAbdaArticleToBasketResponse(AddAbdaArticleToBasketResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddAbdaArticleToBasketResponseBody
    {
        [DataMember(Order = 0)]
        public int AddAbdaArticleToBasketResult;

        public AddAbdaArticleToBasketResponseBody()
        {
        }

        public AddAbdaArticleToBasketResponseBody(int AddAbdaArticleToBasketResult)
        {
            this.AddAbdaArticleToBasketResult = AddAbdaArticleToBasketResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddAbdaArticlesToBasketRequest
    {
        [MessageBodyMember(Name = "AddAbdaArticlesToBasket", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddAbdaArticlesToBasketRequestBody Body;

        public AddAbdaArticlesToBasketRequest()
        {
        }

        public AddAbdaArticlesToBasketRequest(AddAbdaArticlesToBasketRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddAbdaArticlesToBasketRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public AddAbdaArticlesRequest pznAmounts;

        public AddAbdaArticlesToBasketRequestBody()
        {
        }

        public AddAbdaArticlesToBasketRequestBody(AddAbdaArticlesRequest pznAmounts)
        {
            this.pznAmounts = pznAmounts;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddAbdaArticlesToBasketResponse
    {
        [MessageBodyMember(Name = "AddAbdaArticlesToBasketResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddAbdaArticlesToBasketResponseBody Body;

        public AddAbdaArticlesToBasketResponse()
        {
        }

        public AddAbdaArticlesToBasketResponse(AddAbdaArticlesToBasketResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddAbdaArticlesToBasketResponseBody
    {
        [DataMember(Order = 0)]
        public int AddAbdaArticlesToBasketResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public Warenkorb newBasket;

        public AddAbdaArticlesToBasketResponseBody()
        {
        }

        public AddAbdaArticlesToBasketResponseBody(int AddAbdaArticlesToBasketResult, Warenkorb newBasket)
        {
            this.AddAbdaArticlesToBasketResult = AddAbdaArticlesToBasketResult;
            this.newBasket = newBasket;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetWarenkorbRequest
    {
        [MessageBodyMember(Name = "SetWarenkorb", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetWarenkorbRequestBody Body;

        public SetWarenkorbRequest()
        {
        }

        public SetWarenkorbRequest(SetWarenkorbRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetWarenkorbRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public Warenkorb korb;

        public SetWarenkorbRequestBody()
        {
        }

        public SetWarenkorbRequestBody(Warenkorb korb)
        {
            this.korb = korb;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetWarenkorbResponse
    {
        [MessageBodyMember(Name = "SetWarenkorbResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetWarenkorbResponseBody Body;

        public SetWarenkorbResponse()
        {
        }

        public SetWarenkorbResponse(SetWarenkorbResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetWarenkorbResponseBody
    {
        [DataMember(Order = 0)]
        public int SetWarenkorbResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public Warenkorb newKorb;

        public SetWarenkorbResponseBody()
        {
        }

        public SetWarenkorbResponseBody(int SetWarenkorbResult, Warenkorb newKorb)
        {
            this.SetWarenkorbResult = SetWarenkorbResult;
            this.newKorb = newKorb;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetApothekenUsersRequest
    {
        [MessageBodyMember(Name = "GetApothekenUsers", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetApothekenUsersRequestBody Body;

        public GetApothekenUsersRequest()
        {
        }

        public GetApothekenUsersRequest(GetApothekenUsersRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetApothekenUsersRequestBody
    {
        public GetApothekenUsersRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetApothekenUsersResponse
    {
        [MessageBodyMember(Name = "GetApothekenUsersResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetApothekenUsersResponseBody Body;

        public GetApothekenUsersResponse()
        {
        }

        public GetApothekenUsersResponse(GetApothekenUsersResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetApothekenUsersResponseBody
    {
        [DataMember(Order = 0)]
        public int GetApothekenUsersResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<Apotheke> apos;

        public GetApothekenUsersResponseBody()
        {
        }

        public GetApothekenUsersResponseBody(int GetApothekenUsersResult, System.Collections.ObjectModel.ObservableCollection<Apotheke> apos)
        {
            this.GetApothekenUsersResult = GetApothekenUsersResult;
            this.apos = apos;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetApothekenUserDetailsRequest
    {
        [MessageBodyMember(Name = "GetApothekenUserDetails", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetApothekenUserDetailsRequestBody Body;

        public GetApothekenUserDetailsRequest()
        {
        }

        public GetApothekenUserDetailsRequest(GetApothekenUserDetailsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetApothekenUserDetailsRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;

        [DataMember(Order = 1)]
        public bool getPasswords;

        public GetApothekenUserDetailsRequestBody()
        {
        }

        public GetApothekenUserDetailsRequestBody(string username, bool getPasswords)
        {
            this.username = username;
            this.getPasswords = getPasswords;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetApothekenUserDetailsResponse
    {
        [MessageBodyMember(Name = "GetApothekenUserDetailsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetApothekenUserDetailsResponseBody Body;

        public GetApothekenUserDetailsResponse()
        {
        }

        public GetApothekenUserDetailsResponse(GetApothekenUserDetailsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetApothekenUserDetailsResponseBody
    {
        [DataMember(Order = 0)]
        public int GetApothekenUserDetailsResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public User user;

        public GetApothekenUserDetailsResponseBody()
        {
        }

        public GetApothekenUserDetailsResponseBody(int GetApothekenUserDetailsResult, User user)
        {
            this.GetApothekenUserDetailsResult = GetApothekenUserDetailsResult;
            this.user = user;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateApothekenUserRequest
    {
        [MessageBodyMember(Name = "UpdateApothekenUser", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateApothekenUserRequestBody Body;

        public UpdateApothekenUserRequest()
        {
        }

        public UpdateApothekenUserRequest(UpdateApothekenUserRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateApothekenUserRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public User user;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string password;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string lockReason;

        public UpdateApothekenUserRequestBody()
        {
        }

        public UpdateApothekenUserRequestBody(User user, string password, string lockReason)
        {
            this.user = user;
            this.password = password;
            this.lockReason = lockReason;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateApothekenUserResponse
    {
        [MessageBodyMember(Name = "UpdateApothekenUserResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateApothekenUserResponseBody Body;

        public UpdateApothekenUserResponse()
        {
        }

        public UpdateApothekenUserResponse(UpdateApothekenUserResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateApothekenUserResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdateApothekenUserResult;

        public UpdateApothekenUserResponseBody()
        {
        }

        public UpdateApothekenUserResponseBody(int UpdateApothekenUserResult)
        {
            this.UpdateApothekenUserResult = UpdateApothekenUserResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class DeleteApothekenUserRequest
    {
        [MessageBodyMember(Name = "DeleteApothekenUser", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public DeleteApothekenUserRequestBody Body;

        public DeleteApothekenUserRequest()
        {
        }

        public DeleteApothekenUserRequest(DeleteApothekenUserRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class DeleteApothekenUserRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public Apotheke user;

        public DeleteApothekenUserRequestBody()
        {
        }

        public DeleteApothekenUserRequestBody(Apotheke user)
        {
            this.user = user;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class DeleteApothekenUserResponse
    {
        [MessageBodyMember(Name = "DeleteApothekenUserResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public DeleteApothekenUserResponseBody Body;

        public DeleteApothekenUserResponse()
        {
        }

        public DeleteApothekenUserResponse(DeleteApothekenUserResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class DeleteApothekenUserResponseBody
    {
        [DataMember(Order = 0)]
        public int DeleteApothekenUserResult;

        public DeleteApothekenUserResponseBody()
        {
        }

        public DeleteApothekenUserResponseBody(int DeleteApothekenUserResult)
        {
            this.DeleteApothekenUserResult = DeleteApothekenUserResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerRolesOfApoRequest
    {
        [MessageBodyMember(Name = "GetCustomerRolesOfApo", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerRolesOfApoRequestBody Body;

        public GetCustomerRolesOfApoRequest()
        {
        }

        public GetCustomerRolesOfApoRequest(GetCustomerRolesOfApoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerRolesOfApoRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string apoId;

        public GetCustomerRolesOfApoRequestBody()
        {
        }

        public GetCustomerRolesOfApoRequestBody(string apoId)
        {
            this.apoId = apoId;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetCustomerRolesOfApoResponse
    {
        [MessageBodyMember(Name = "GetCustomerRolesOfApoResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetCustomerRolesOfApoResponseBody Body;

        public GetCustomerRolesOfApoResponse()
        {
        }

        public GetCustomerRolesOfApoResponse(GetCustomerRolesOfApoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetCustomerRolesOfApoResponseBody
    {
        [DataMember(Order = 0)]
        public int GetCustomerRolesOfApoResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<RoleDetailsWithCustomers> preislistenRoles;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public System.Collections.ObjectModel.ObservableCollection<RoleDetailsWithCustomers> bestellRoles;

        public GetCustomerRolesOfApoResponseBody()
        {
        }

        public GetCustomerRolesOfApoResponseBody(int GetCustomerRolesOfApoResult, System.Collections.ObjectModel.ObservableCollection<RoleDetailsWithCustomers> preislistenRoles, System.Collections.ObjectModel.ObservableCollection<RoleDetailsWithCustomers> bestellRoles)
        {
            this.GetCustomerRolesOfApoResult = GetCustomerRolesOfApoResult;
            this.preislistenRoles = preislistenRoles;
            this.bestellRoles = bestellRoles;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateBestellgruppeRequest
    {
        [MessageBodyMember(Name = "UpdateBestellgruppe", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateBestellgruppeRequestBody Body;

        public UpdateBestellgruppeRequest()
        {
        }

        public UpdateBestellgruppeRequest(UpdateBestellgruppeRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateBestellgruppeRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string apoId;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public CustomerProfile customer;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public RoleDetails newRole;

        public UpdateBestellgruppeRequestBody()
        {
        }

        public UpdateBestellgruppeRequestBody(string apoId, CustomerProfile customer, RoleDetails newRole)
        {
            this.apoId = apoId;
            this.customer = customer;
            this.newRole = newRole;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateBestellgruppeResponse
    {
        [MessageBodyMember(Name = "UpdateBestellgruppeResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateBestellgruppeResponseBody Body;

        public UpdateBestellgruppeResponse()
        {
        }

        public UpdateBestellgruppeResponse(UpdateBestellgruppeResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateBestellgruppeResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdateBestellgruppeResult;

        public UpdateBestellgruppeResponseBody()
        {
        }

        public UpdateBestellgruppeResponseBody(int UpdateBestellgruppeResult)
        {
            this.UpdateBestellgruppeResult = UpdateBestellgruppeResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdatePreislistengruppeRequest
    {
        [MessageBodyMember(Name = "UpdatePreislistengruppe", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdatePreislistengruppeRequestBody Body;

        public UpdatePreislistengruppeRequest()
        {
        }

        public UpdatePreislistengruppeRequest(UpdatePreislistengruppeRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdatePreislistengruppeRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string apoId;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public CustomerProfile customer;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public RoleDetails newRole;

        public UpdatePreislistengruppeRequestBody()
        {
        }

        public UpdatePreislistengruppeRequestBody(string apoId, CustomerProfile customer, RoleDetails newRole)
        {
            this.apoId = apoId;
            this.customer = customer;
            this.newRole = newRole;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdatePreislistengruppeResponse
    {
        [MessageBodyMember(Name = "UpdatePreislistengruppeResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdatePreislistengruppeResponseBody Body;

        public UpdatePreislistengruppeResponse()
        {
        }

        public UpdatePreislistengruppeResponse(UpdatePreislistengruppeResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdatePreislistengruppeResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdatePreislistengruppeResult;

        public UpdatePreislistengruppeResponseBody()
        {
        }

        public UpdatePreislistengruppeResponseBody(int UpdatePreislistengruppeResult)
        {
            this.UpdatePreislistengruppeResult = UpdatePreislistengruppeResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetUsageStatisticsRequest
    {
        [MessageBodyMember(Name = "GetUsageStatistics", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetUsageStatisticsRequestBody Body;

        public GetUsageStatisticsRequest()
        {
        }

        public GetUsageStatisticsRequest(GetUsageStatisticsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetUsageStatisticsRequestBody
    {
        [DataMember(Order = 0)]
        public System.DateTime from;

        [DataMember(Order = 1)]
        public System.DateTime to;

        public GetUsageStatisticsRequestBody()
        {
        }

        public GetUsageStatisticsRequestBody(System.DateTime from, System.DateTime to)
        {
            this.from = from;
            this.to = to;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetUsageStatisticsResponse
    {
        [MessageBodyMember(Name = "GetUsageStatisticsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetUsageStatisticsResponseBody Body;

        public GetUsageStatisticsResponse()
        {
        }

        public GetUsageStatisticsResponse(GetUsageStatisticsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetUsageStatisticsResponseBody
    {
        [DataMember(Order = 0)]
        public int GetUsageStatisticsResult;

        public GetUsageStatisticsResponseBody()
        {
        }

        public GetUsageStatisticsResponseBody(int GetUsageStatisticsResult)
        {
            this.GetUsageStatisticsResult = GetUsageStatisticsResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class CheckImportedPricesRequest
    {
        [MessageBodyMember(Name = "CheckImportedPrices", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public CheckImportedPricesRequestBody Body;

        public CheckImportedPricesRequest()
        {
        }

        public CheckImportedPricesRequest(CheckImportedPricesRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class CheckImportedPricesRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public System.Collections.ObjectModel.ObservableCollection<PriceImportData> data;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public ArrayOfString headers;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string targetClientname;

        public CheckImportedPricesRequestBody()
        {
        }

        public CheckImportedPricesRequestBody(System.Collections.ObjectModel.ObservableCollection<PriceImportData> data, ArrayOfString headers, string targetClientname)
        {
            this.data = data;
            this.headers = headers;
            this.targetClientname = targetClientname;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class CheckImportedPricesResponse
    {
        [MessageBodyMember(Name = "CheckImportedPricesResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public CheckImportedPricesResponseBody Body;

        public CheckImportedPricesResponse()
        {
        }

        public CheckImportedPricesResponse(CheckImportedPricesResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class CheckImportedPricesResponseBody
    {
        [DataMember(Order = 0)]
        public int CheckImportedPricesResult;

        public CheckImportedPricesResponseBody()
        {
        }

        public CheckImportedPricesResponseBody(int CheckImportedPricesResult)
        {
            this.CheckImportedPricesResult = CheckImportedPricesResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ActivateImportedPricesRequest
    {
        [MessageBodyMember(Name = "ActivateImportedPrices", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ActivateImportedPricesRequestBody Body;

        public ActivateImportedPricesRequest()
        {
        }

        public ActivateImportedPricesRequest(ActivateImportedPricesRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ActivateImportedPricesRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public System.Collections.ObjectModel.ObservableCollection<PriceImportResult> data;

        [DataMember(Order = 1)]
        public bool append;

        public ActivateImportedPricesRequestBody()
        {
        }

        public ActivateImportedPricesRequestBody(System.Collections.ObjectModel.ObservableCollection<PriceImportResult> data, bool append)
        {
            this.data = data;
            this.append = append;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ActivateImportedPricesResponse
    {
        [MessageBodyMember(Name = "ActivateImportedPricesResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ActivateImportedPricesResponseBody Body;

        public ActivateImportedPricesResponse()
        {
        }

        public ActivateImportedPricesResponse(ActivateImportedPricesResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ActivateImportedPricesResponseBody
    {
        [DataMember(Order = 0)]
        public int ActivateImportedPricesResult;

        public ActivateImportedPricesResponseBody()
        {
        }

        public ActivateImportedPricesResponseBody(int ActivateImportedPricesResult)
        {
            this.ActivateImportedPricesResult = ActivateImportedPricesResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetDesignRequest
    {
        [MessageBodyMember(Name = "GetDesign", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetDesignRequestBody Body;

        public GetDesignRequest()
        {
        }

        public GetDesignRequest(GetDesignRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetDesignRequestBody
    {
        public GetDesignRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetDesignResponse
    {
        [MessageBodyMember(Name = "GetDesignResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetDesignResponseBody Body;

        public GetDesignResponse()
        {
        }

        public GetDesignResponse(GetDesignResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetDesignResponseBody
    {
        [DataMember(Order = 0)]
        public int GetDesignResult;

        public GetDesignResponseBody()
        {
        }

        public GetDesignResponseBody(int GetDesignResult)
        {
            this.GetDesignResult = GetDesignResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetEmailTemplatePlaceholdersRequest
    {
        [MessageBodyMember(Name = "GetEmailTemplatePlaceholders", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetEmailTemplatePlaceholdersRequestBody Body;

        public GetEmailTemplatePlaceholdersRequest()
        {
        }

        public GetEmailTemplatePlaceholdersRequest(GetEmailTemplatePlaceholdersRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetEmailTemplatePlaceholdersRequestBody
    {
        public GetEmailTemplatePlaceholdersRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetEmailTemplatePlaceholdersResponse
    {
        [MessageBodyMember(Name = "GetEmailTemplatePlaceholdersResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetEmailTemplatePlaceholdersResponseBody Body;

        public GetEmailTemplatePlaceholdersResponse()
        {
        }

        public GetEmailTemplatePlaceholdersResponse(GetEmailTemplatePlaceholdersResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetEmailTemplatePlaceholdersResponseBody
    {
        [DataMember(Order = 0)]
        public int GetEmailTemplatePlaceholdersResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<MailPlaceholder> placeholders;

        public GetEmailTemplatePlaceholdersResponseBody()
        {
        }

        public GetEmailTemplatePlaceholdersResponseBody(int GetEmailTemplatePlaceholdersResult, System.Collections.ObjectModel.ObservableCollection<MailPlaceholder> placeholders)
        {
            this.GetEmailTemplatePlaceholdersResult = GetEmailTemplatePlaceholdersResult;
            this.placeholders = placeholders;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetEmailTemplateRequest
    {
        [MessageBodyMember(Name = "GetEmailTemplate", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetEmailTemplateRequestBody Body;

        public GetEmailTemplateRequest()
        {
        }

        public GetEmailTemplateRequest(GetEmailTemplateRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetEmailTemplateRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string targetUsername;

        public GetEmailTemplateRequestBody()
        {
        }

        public GetEmailTemplateRequestBody(string targetUsername)
        {
            this.targetUsername = targetUsername;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetEmailTemplateResponse
    {
        [MessageBodyMember(Name = "GetEmailTemplateResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetEmailTemplateResponseBody Body;

        public GetEmailTemplateResponse()
        {
        }

        public GetEmailTemplateResponse(GetEmailTemplateResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetEmailTemplateResponseBody
    {
        [DataMember(Order = 0)]
        public int GetEmailTemplateResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string templateText;

        public GetEmailTemplateResponseBody()
        {
        }

        public GetEmailTemplateResponseBody(int GetEmailTemplateResult, string templateText)
        {
            this.GetEmailTemplateResult = GetEmailTemplateResult;
            this.templateText = templateText;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetEmailTemplateRequest
    {
        [MessageBodyMember(Name = "SetEmailTemplate", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetEmailTemplateRequestBody Body;

        public SetEmailTemplateRequest()
        {
        }

        public SetEmailTemplateRequest(SetEmailTemplateRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetEmailTemplateRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string targetUsername;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string templateText;

        public SetEmailTemplateRequestBody()
        {
        }

        public SetEmailTemplateRequestBody(string targetUsername, string templateText)
        {
            this.targetUsername = targetUsername;
            this.templateText = templateText;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetEmailTemplateResponse
    {
        [MessageBodyMember(Name = "SetEmailTemplateResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetEmailTemplateResponseBody Body;

        public SetEmailTemplateResponse()
        {
        }

        public SetEmailTemplateResponse(SetEmailTemplateResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetEmailTemplateResponseBody
    {
        [DataMember(Order = 0)]
        public int SetEmailTemplateResult;

        public SetEmailTemplateResponseBody()
        {
        }

        public SetEmailTemplateResponseBody(int SetEmailTemplateResult)
        {
            this.SetEmailTemplateResult = SetEmailTemplateResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetDesignRequest
    {
        [MessageBodyMember(Name = "SetDesign", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetDesignRequestBody Body;

        public SetDesignRequest()
        {
        }

        public SetDesignRequest(SetDesignRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetDesignRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public DesignContainer design;

        public SetDesignRequestBody()
        {
        }

        public SetDesignRequestBody(DesignContainer design)
        {
            this.design = design;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetDesignResponse
    {
        [MessageBodyMember(Name = "SetDesignResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetDesignResponseBody Body;

        public SetDesignResponse()
        {
        }

        public SetDesignResponse(SetDesignResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetDesignResponseBody
    {
        [DataMember(Order = 0)]
        public int SetDesignResult;

        public SetDesignResponseBody()
        {
        }

        public SetDesignResponseBody(int SetDesignResult)
        {
            this.SetDesignResult = SetDesignResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetWirkstoffeRequest
    {
        [MessageBodyMember(Name = "GetWirkstoffe", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetWirkstoffeRequestBody Body;

        public GetWirkstoffeRequest()
        {
        }

        public GetWirkstoffeRequest(GetWirkstoffeRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetWirkstoffeRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string searchText;

        public GetWirkstoffeRequestBody()
        {
        }

        public GetWirkstoffeRequestBody(string searchText)
        {
            this.searchText = searchText;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetWirkstoffeResponse
    {
        [MessageBodyMember(Name = "GetWirkstoffeResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetWirkstoffeResponseBody Body;

        public GetWirkstoffeResponse()
        {
        }

        public GetWirkstoffeResponse(GetWirkstoffeResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetWirkstoffeResponseBody
    {
        [DataMember(Order = 0)]
        public int GetWirkstoffeResult;

        public GetWirkstoffeResponseBody()
        {
        }

        public GetWirkstoffeResponseBody(int GetWirkstoffeResult)
        {
            this.GetWirkstoffeResult = GetWirkstoffeResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetWirkstoffeOfPZNRequest
    {
        [MessageBodyMember(Name = "GetWirkstoffeOfPZN", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetWirkstoffeOfPZNRequestBody Body;

        public GetWirkstoffeOfPZNRequest()
        {
        }

        public GetWirkstoffeOfPZNRequest(GetWirkstoffeOfPZNRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetWirkstoffeOfPZNRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        public GetWirkstoffeOfPZNRequestBody()
        {
        }

        public GetWirkstoffeOfPZNRequestBody(int pzn)
        {
            this.pzn = pzn;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetWirkstoffeOfPZNResponse
    {
        [MessageBodyMember(Name = "GetWirkstoffeOfPZNResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetWirkstoffeOfPZNResponseBody Body;

        public GetWirkstoffeOfPZNResponse()
        {
        }

        public GetWirkstoffeOfPZNResponse(GetWirkstoffeOfPZNResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetWirkstoffeOfPZNResponseBody
    {
        [DataMember(Order = 0)]
        public int GetWirkstoffeOfPZNResult;

        public GetWirkstoffeOfPZNResponseBody()
        {
        }

        public GetWirkstoffeOfPZNResponseBody(int GetWirkstoffeOfPZNResult)
        {
            this.GetWirkstoffeOfPZNResult = GetWirkstoffeOfPZNResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetPZNsWithWirkstoffRequest
    {
        [MessageBodyMember(Name = "GetPZNsWithWirkstoff", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetPZNsWithWirkstoffRequestBody Body;

        public GetPZNsWithWirkstoffRequest()
        {
        }

        public GetPZNsWithWirkstoffRequest(GetPZNsWithWirkstoffRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetPZNsWithWirkstoffRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string wirkstoff;

        public GetPZNsWithWirkstoffRequestBody()
        {
        }

        public GetPZNsWithWirkstoffRequestBody(string wirkstoff)
        {
            this.wirkstoff = wirkstoff;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetPZNsWithWirkstoffResponse
    {
        [MessageBodyMember(Name = "GetPZNsWithWirkstoffResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetPZNsWithWirkstoffResponseBody Body;

        public GetPZNsWithWirkstoffResponse()
        {
        }

        public GetPZNsWithWirkstoffResponse(GetPZNsWithWirkstoffResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetPZNsWithWirkstoffResponseBody
    {
        [DataMember(Order = 0)]
        public int GetPZNsWithWirkstoffResult;

        public GetPZNsWithWirkstoffResponseBody()
        {
        }

        public GetPZNsWithWirkstoffResponseBody(int GetPZNsWithWirkstoffResult)
        {
            this.GetPZNsWithWirkstoffResult = GetPZNsWithWirkstoffResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetBeratungstexteRequest
    {
        [MessageBodyMember(Name = "GetBeratungstexte", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetBeratungstexteRequestBody Body;

        public GetBeratungstexteRequest()
        {
        }

        public GetBeratungstexteRequest(GetBeratungstexteRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetBeratungstexteRequestBody
    {
        [DataMember(Order = 0)]
        public int pzn;

        public GetBeratungstexteRequestBody()
        {
        }

        public GetBeratungstexteRequestBody(int pzn)
        {
            this.pzn = pzn;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetBeratungstexteResponse
    {
        [MessageBodyMember(Name = "GetBeratungstexteResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetBeratungstexteResponseBody Body;

        public GetBeratungstexteResponse()
        {
        }

        public GetBeratungstexteResponse(GetBeratungstexteResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetBeratungstexteResponseBody
    {
        [DataMember(Order = 0)]
        public int GetBeratungstexteResult;

        public GetBeratungstexteResponseBody()
        {
        }

        public GetBeratungstexteResponseBody(int GetBeratungstexteResult)
        {
            this.GetBeratungstexteResult = GetBeratungstexteResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetNewsRequest
    {
        [MessageBodyMember(Name = "GetNews", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetNewsRequestBody Body;

        public GetNewsRequest()
        {
        }

        public GetNewsRequest(GetNewsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetNewsRequestBody
    {
        public GetNewsRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetNewsResponse
    {
        [MessageBodyMember(Name = "GetNewsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetNewsResponseBody Body;

        public GetNewsResponse()
        {
        }

        public GetNewsResponse(GetNewsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetNewsResponseBody
    {
        [DataMember(Order = 0)]
        public int GetNewsResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<NewsMessage> news;

        public GetNewsResponseBody()
        {
        }

        public GetNewsResponseBody(int GetNewsResult, System.Collections.ObjectModel.ObservableCollection<NewsMessage> news)
        {
            this.GetNewsResult = GetNewsResult;
            this.news = news;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetNewsRequest
    {
        [MessageBodyMember(Name = "SetNews", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetNewsRequestBody Body;

        public SetNewsRequest()
        {
        }

        public SetNewsRequest(SetNewsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetNewsRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public NewsMessage news;

        public SetNewsRequestBody()
        {
        }

        public SetNewsRequestBody(NewsMessage news)
        {
            this.news = news;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SetNewsResponse
    {
        [MessageBodyMember(Name = "SetNewsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SetNewsResponseBody Body;

        public SetNewsResponse()
        {
        }

        public SetNewsResponse(SetNewsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetNewsResponseBody
    {
        [DataMember(Order = 0)]
        public int SetNewsResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<NewsMessage> newNews;

        public SetNewsResponseBody()
        {
        }

        public SetNewsResponseBody(int SetNewsResult, System.Collections.ObjectModel.ObservableCollection<NewsMessage> newNews)
        {
            this.SetNewsResult = SetNewsResult;
            this.newNews = newNews;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class DeleteNewsRequest
    {
        [MessageBodyMember(Name = "DeleteNews", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public DeleteNewsRequestBody Body;

        public DeleteNewsRequest()
        {
        }

        public DeleteNewsRequest(DeleteNewsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class DeleteNewsRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public NewsMessage news;

        public DeleteNewsRequestBody()
        {
        }

        public DeleteNewsRequestBody(NewsMessage news)
        {
            this.news = news;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class DeleteNewsResponse
    {
        [MessageBodyMember(Name = "DeleteNewsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public DeleteNewsResponseBody Body;

        public DeleteNewsResponse()
        {
        }

        public DeleteNewsResponse(DeleteNewsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class DeleteNewsResponseBody
    {
        [DataMember(Order = 0)]
        public int DeleteNewsResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<NewsMessage> newNews;

        public DeleteNewsResponseBody()
        {
        }

        public DeleteNewsResponseBody(int DeleteNewsResult, System.Collections.ObjectModel.ObservableCollection<NewsMessage> newNews)
        {
            this.DeleteNewsResult = DeleteNewsResult;
            this.newNews = newNews;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetApplicationNewsRequest
    {
        [MessageBodyMember(Name = "GetApplicationNews", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetApplicationNewsRequestBody Body;

        public GetApplicationNewsRequest()
        {
        }

        public GetApplicationNewsRequest(GetApplicationNewsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetApplicationNewsRequestBody
    {
        public GetApplicationNewsRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetApplicationNewsResponse
    {
        [MessageBodyMember(Name = "GetApplicationNewsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetApplicationNewsResponseBody Body;

        public GetApplicationNewsResponse()
        {
        }

        public GetApplicationNewsResponse(GetApplicationNewsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetApplicationNewsResponseBody
    {
        [DataMember(Order = 0)]
        public int GetApplicationNewsResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public ApplicationNews news;

        public GetApplicationNewsResponseBody()
        {
        }

        public GetApplicationNewsResponseBody(int GetApplicationNewsResult, ApplicationNews news)
        {
            this.GetApplicationNewsResult = GetApplicationNewsResult;
            this.news = news;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAllArticleExtensionDefinitionsRequest
    {
        [MessageBodyMember(Name = "GetAllArticleExtensionDefinitions", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAllArticleExtensionDefinitionsRequestBody Body;

        public GetAllArticleExtensionDefinitionsRequest()
        {
        }

        public GetAllArticleExtensionDefinitionsRequest(GetAllArticleExtensionDefinitionsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetAllArticleExtensionDefinitionsRequestBody
    {
        public GetAllArticleExtensionDefinitionsRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAllArticleExtensionDefinitionsResponse
    {
        [MessageBodyMember(Name = "GetAllArticleExtensionDefinitionsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAllArticleExtensionDefinitionsResponseBody Body;

        public GetAllArticleExtensionDefinitionsResponse()
        {
        }

        public GetAllArticleExtensionDefinitionsResponse(GetAllArticleExtensionDefinitionsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetAllArticleExtensionDefinitionsResponseBody
    {
        [DataMember(Order = 0)]
        public int GetAllArticleExtensionDefinitionsResult;

        public GetAllArticleExtensionDefinitionsResponseBody()
        {
        }

        public GetAllArticleExtensionDefinitionsResponseBody(int GetAllArticleExtensionDefinitionsResult)
        {
            this.GetAllArticleExtensionDefinitionsResult = GetAllArticleExtensionDefinitionsResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateArticleExtensionsRequest
    {
        [MessageBodyMember(Name = "UpdateArticleExtensions", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateArticleExtensionsRequestBody Body;

        public UpdateArticleExtensionsRequest()
        {
        }

        public UpdateArticleExtensionsRequest(UpdateArticleExtensionsRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateArticleExtensionsRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public System.Collections.ObjectModel.ObservableCollection<ArticleDetails> articleDetails;

        public UpdateArticleExtensionsRequestBody()
        {
        }

        public UpdateArticleExtensionsRequestBody(System.Collections.ObjectModel.ObservableCollection<ArticleDetails> articleDetails)
        {
            this.articleDetails = articleDetails;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateArticleExtensionsResponse
    {
        [MessageBodyMember(Name = "UpdateArticleExtensionsResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateArticleExtensionsResponseBody Body;

        public UpdateArticleExtensionsResponse()
        {
        }

        public UpdateArticleExtensionsResponse(UpdateArticleExtensionsResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateArticleExtensionsResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdateArticleExtensionsResult;

        public UpdateArticleExtensionsResponseBody()
        {
        }

        public UpdateArticleExtensionsResponseBody(int UpdateArticleExtensionsResult)
        {
            this.UpdateArticleExtensionsResult = UpdateArticleExtensionsResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetFirmenkundeRequest
    {
        [MessageBodyMember(Name = "GetFirmenkunde", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetFirmenkundeRequestBody Body;

        public GetFirmenkundeRequest()
        {
        }

        public GetFirmenkundeRequest(GetFirmenkundeRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetFirmenkundeRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string accountName;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string accountPassword;

        public GetFirmenkundeRequestBody()
        {
        }

        public GetFirmenkundeRequestBody(string accountName, string accountPassword)
        {
            this.accountName = accountName;
            this.accountPassword = accountPassword;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetFirmenkundeResponse
    {
        [MessageBodyMember(Name = "GetFirmenkundeResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetFirmenkundeResponseBody Body;

        public GetFirmenkundeResponse()
        {
        }

        public GetFirmenkundeResponse(GetFirmenkundeResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetFirmenkundeResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public User GetFirmenkundeResult;

        public GetFirmenkundeResponseBody()
        {
        }

        public GetFirmenkundeResponseBody(User GetFirmenkundeResult)
        {
            this.GetFirmenkundeResult = GetFirmenkundeResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetUserAccountForEmailDomainRequest
    {
        [MessageBodyMember(Name = "GetUserAccountForEmailDomain", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetUserAccountForEmailDomainRequestBody Body;

        public GetUserAccountForEmailDomainRequest()
        {
        }

        public GetUserAccountForEmailDomainRequest(GetUserAccountForEmailDomainRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetUserAccountForEmailDomainRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string accountName;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string accountPassword;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string requestedUsername;

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string requestedEmail;

        public GetUserAccountForEmailDomainRequestBody()
        {
        }

        public GetUserAccountForEmailDomainRequestBody(string accountName, string accountPassword, string requestedUsername, string requestedEmail)
        {
            this.accountName = accountName;
            this.accountPassword = accountPassword;
            this.requestedUsername = requestedUsername;
            this.requestedEmail = requestedEmail;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetUserAccountForEmailDomainResponse
    {
        [MessageBodyMember(Name = "GetUserAccountForEmailDomainResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetUserAccountForEmailDomainResponseBody Body;

        public GetUserAccountForEmailDomainResponse()
        {
        }

        public GetUserAccountForEmailDomainResponse(GetUserAccountForEmailDomainResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetUserAccountForEmailDomainResponseBody
    {
        [DataMember(Order = 0)]
        public int GetUserAccountForEmailDomainResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public User result;

        public GetUserAccountForEmailDomainResponseBody()
        {
        }

        public GetUserAccountForEmailDomainResponseBody(int GetUserAccountForEmailDomainResult, User result)
        {
            this.GetUserAccountForEmailDomainResult = GetUserAccountForEmailDomainResult;
            this.result = result;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class CreateDeactivatedSubAccountRequest
    {
        [MessageBodyMember(Name = "CreateDeactivatedSubAccount", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public CreateDeactivatedSubAccountRequestBody Body;

        public CreateDeactivatedSubAccountRequest()
        {
        }

        public CreateDeactivatedSubAccountRequest(CreateDeactivatedSubAccountRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class CreateDeactivatedSubAccountRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string superAccountName;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string superAccountPassword;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string customerName;

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string customerEmail;

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string customerVorname;

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string customerNachname;

        public CreateDeactivatedSubAccountRequestBody()
        {
        }

        public CreateDeactivatedSubAccountRequestBody(string superAccountName, string superAccountPassword, string customerName, string customerEmail, string customerVorname, string customerNachname)
        {
            this.superAccountName = superAccountName;
            this.superAccountPassword = superAccountPassword;
            this.customerName = customerName;
            this.customerEmail = customerEmail;
            this.customerVorname = customerVorname;
            this.customerNachname = customerNachname;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class CreateDeactivatedSubAccountResponse
    {
        [MessageBodyMember(Name = "CreateDeactivatedSubAccountResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public CreateDeactivatedSubAccountResponseBody Body;

        public CreateDeactivatedSubAccountResponse()
        {
        }

        public CreateDeactivatedSubAccountResponse(CreateDeactivatedSubAccountResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class CreateDeactivatedSubAccountResponseBody
    {
        [DataMember(Order = 0)]
        public int CreateDeactivatedSubAccountResult;

        public CreateDeactivatedSubAccountResponseBody()
        {
        }

        public CreateDeactivatedSubAccountResponseBody(int CreateDeactivatedSubAccountResult)
        {
            this.CreateDeactivatedSubAccountResult = CreateDeactivatedSubAccountResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetDeactivatedCustomerAccountRequest
    {
        [MessageBodyMember(Name = "GetDeactivatedCustomerAccount", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetDeactivatedCustomerAccountRequestBody Body;

        public GetDeactivatedCustomerAccountRequest()
        {
        }

        public GetDeactivatedCustomerAccountRequest(GetDeactivatedCustomerAccountRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetDeactivatedCustomerAccountRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string userName;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string activationKey;

        public GetDeactivatedCustomerAccountRequestBody()
        {
        }

        public GetDeactivatedCustomerAccountRequestBody(string userName, string activationKey)
        {
            this.userName = userName;
            this.activationKey = activationKey;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetDeactivatedCustomerAccountResponse
    {
        [MessageBodyMember(Name = "GetDeactivatedCustomerAccountResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetDeactivatedCustomerAccountResponseBody Body;

        public GetDeactivatedCustomerAccountResponse()
        {
        }

        public GetDeactivatedCustomerAccountResponse(GetDeactivatedCustomerAccountResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetDeactivatedCustomerAccountResponseBody
    {
        [DataMember(Order = 0)]
        public int GetDeactivatedCustomerAccountResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public DeactivatedCustomerAccount account;

        public GetDeactivatedCustomerAccountResponseBody()
        {
        }

        public GetDeactivatedCustomerAccountResponseBody(int GetDeactivatedCustomerAccountResult, DeactivatedCustomerAccount account)
        {
            this.GetDeactivatedCustomerAccountResult = GetDeactivatedCustomerAccountResult;
            this.account = account;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ActivateCustomerAccountRequest
    {
        [MessageBodyMember(Name = "ActivateCustomerAccount", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ActivateCustomerAccountRequestBody Body;

        public ActivateCustomerAccountRequest()
        {
        }

        public ActivateCustomerAccountRequest(ActivateCustomerAccountRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ActivateCustomerAccountRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string userName;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string newPass;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string newEmail;

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string activationKey;

        public ActivateCustomerAccountRequestBody()
        {
        }

        public ActivateCustomerAccountRequestBody(string userName, string newPass, string newEmail, string activationKey)
        {
            this.userName = userName;
            this.newPass = newPass;
            this.newEmail = newEmail;
            this.activationKey = activationKey;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class ActivateCustomerAccountResponse
    {
        [MessageBodyMember(Name = "ActivateCustomerAccountResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public ActivateCustomerAccountResponseBody Body;

        public ActivateCustomerAccountResponse()
        {
        }

        public ActivateCustomerAccountResponse(ActivateCustomerAccountResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class ActivateCustomerAccountResponseBody
    {
        [DataMember(Order = 0)]
        public int ActivateCustomerAccountResult;

        public ActivateCustomerAccountResponseBody()
        {
        }

        public ActivateCustomerAccountResponseBody(int ActivateCustomerAccountResult)
        {
            this.ActivateCustomerAccountResult = ActivateCustomerAccountResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class CreateSubSupplierRequest
    {
        [MessageBodyMember(Name = "CreateSubSupplier", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public CreateSubSupplierRequestBody Body;

        public CreateSubSupplierRequest()
        {
        }

        public CreateSubSupplierRequest(CreateSubSupplierRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class CreateSubSupplierRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string subSupplierUserName;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string subSupplierName;

        public CreateSubSupplierRequestBody()
        {
        }

        public CreateSubSupplierRequestBody(string subSupplierUserName, string subSupplierName)
        {
            this.subSupplierUserName = subSupplierUserName;
            this.subSupplierName = subSupplierName;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class CreateSubSupplierResponse
    {
        [MessageBodyMember(Name = "CreateSubSupplierResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public CreateSubSupplierResponseBody Body;

        public CreateSubSupplierResponse()
        {
        }

        public CreateSubSupplierResponse(CreateSubSupplierResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class CreateSubSupplierResponseBody
    {
        [DataMember(Order = 0)]
        public int CreateSubSupplierResult;

        public CreateSubSupplierResponseBody()
        {
        }

        public CreateSubSupplierResponseBody(int CreateSubSupplierResult)
        {
            this.CreateSubSupplierResult = CreateSubSupplierResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateSubSupplierRequest
    {
        [MessageBodyMember(Name = "UpdateSubSupplier", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateSubSupplierRequestBody Body;

        public UpdateSubSupplierRequest()
        {
        }

        public UpdateSubSupplierRequest(UpdateSubSupplierRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateSubSupplierRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SubSupplierUserProfile supSupplierProfile;

        [DataMember(Order = 1)]
        public bool updateProfile;

        [DataMember(Order = 2)]
        public bool updateArtikels;

        public UpdateSubSupplierRequestBody()
        {
        }

        public UpdateSubSupplierRequestBody(SubSupplierUserProfile supSupplierProfile, bool updateProfile, bool updateArtikels)
        {
            this.supSupplierProfile = supSupplierProfile;
            this.updateProfile = updateProfile;
            this.updateArtikels = updateArtikels;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdateSubSupplierResponse
    {
        [MessageBodyMember(Name = "UpdateSubSupplierResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdateSubSupplierResponseBody Body;

        public UpdateSubSupplierResponse()
        {
        }

        public UpdateSubSupplierResponse(UpdateSubSupplierResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdateSubSupplierResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdateSubSupplierResult;

        public UpdateSubSupplierResponseBody()
        {
        }

        public UpdateSubSupplierResponseBody(int UpdateSubSupplierResult)
        {
            this.UpdateSubSupplierResult = UpdateSubSupplierResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class DeleteSubSupplierRequest
    {
        [MessageBodyMember(Name = "DeleteSubSupplier", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public DeleteSubSupplierRequestBody Body;

        public DeleteSubSupplierRequest()
        {
        }

        public DeleteSubSupplierRequest(DeleteSubSupplierRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class DeleteSubSupplierRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SubSupplierUserProfile supSupplierProfile;

        public DeleteSubSupplierRequestBody()
        {
        }

        public DeleteSubSupplierRequestBody(SubSupplierUserProfile supSupplierProfile)
        {
            this.supSupplierProfile = supSupplierProfile;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class DeleteSubSupplierResponse
    {
        [MessageBodyMember(Name = "DeleteSubSupplierResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public DeleteSubSupplierResponseBody Body;

        public DeleteSubSupplierResponse()
        {
        }

        public DeleteSubSupplierResponse(DeleteSubSupplierResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class DeleteSubSupplierResponseBody
    {
        [DataMember(Order = 0)]
        public int DeleteSubSupplierResult;

        public DeleteSubSupplierResponseBody()
        {
        }

        public DeleteSubSupplierResponseBody(int DeleteSubSupplierResult)
        {
            this.DeleteSubSupplierResult = DeleteSubSupplierResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAllSubSuppliersRequest
    {
        [MessageBodyMember(Name = "GetAllSubSuppliers", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAllSubSuppliersRequestBody Body;

        public GetAllSubSuppliersRequest()
        {
        }

        public GetAllSubSuppliersRequest(GetAllSubSuppliersRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetAllSubSuppliersRequestBody
    {
        public GetAllSubSuppliersRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetAllSubSuppliersResponse
    {
        [MessageBodyMember(Name = "GetAllSubSuppliersResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetAllSubSuppliersResponseBody Body;

        public GetAllSubSuppliersResponse()
        {
        }

        public GetAllSubSuppliersResponse(GetAllSubSuppliersResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetAllSubSuppliersResponseBody
    {
        [DataMember(Order = 0)]
        public int GetAllSubSuppliersResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<SubSupplierUserProfile> supSupplierProfiles;

        public GetAllSubSuppliersResponseBody()
        {
        }

        public GetAllSubSuppliersResponseBody(int GetAllSubSuppliersResult, System.Collections.ObjectModel.ObservableCollection<SubSupplierUserProfile> supSupplierProfiles)
        {
            this.GetAllSubSuppliersResult = GetAllSubSuppliersResult;
            this.supSupplierProfiles = supSupplierProfiles;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetPatientenStammdatenRequest
    {
        [MessageBodyMember(Name = "GetPatientenStammdaten", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetPatientenStammdatenRequestBody Body;

        public GetPatientenStammdatenRequest()
        {
        }

        public GetPatientenStammdatenRequest(GetPatientenStammdatenRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetPatientenStammdatenRequestBody
    {
        public GetPatientenStammdatenRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetPatientenStammdatenResponse
    {
        [MessageBodyMember(Name = "GetPatientenStammdatenResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public GetPatientenStammdatenResponseBody Body;

        public GetPatientenStammdatenResponse()
        {
        }

        public GetPatientenStammdatenResponse(GetPatientenStammdatenResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetPatientenStammdatenResponseBody
    {
        [DataMember(Order = 0)]
        public int GetPatientenStammdatenResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<Patient> patienten;

        public GetPatientenStammdatenResponseBody()
        {
        }

        public GetPatientenStammdatenResponseBody(int GetPatientenStammdatenResult, System.Collections.ObjectModel.ObservableCollection<Patient> patienten)
        {
            this.GetPatientenStammdatenResult = GetPatientenStammdatenResult;
            this.patienten = patienten;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddPatientRequest
    {
        [MessageBodyMember(Name = "AddPatient", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddPatientRequestBody Body;

        public AddPatientRequest()
        {
        }

        public AddPatientRequest(AddPatientRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddPatientRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public Patient patientToAdd;

        public AddPatientRequestBody()
        {
        }

        public AddPatientRequestBody(Patient patientToAdd)
        {
            this.patientToAdd = patientToAdd;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class AddPatientResponse
    {
        [MessageBodyMember(Name = "AddPatientResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public AddPatientResponseBody Body;

        public AddPatientResponse()
        {
        }

        public AddPatientResponse(AddPatientResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class AddPatientResponseBody
    {
        [DataMember(Order = 0)]
        public int AddPatientResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string generatedId;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string generatedKundennumer;

        public AddPatientResponseBody()
        {
        }

        public AddPatientResponseBody(int AddPatientResult, string generatedId, string generatedKundennumer)
        {
            this.AddPatientResult = AddPatientResult;
            this.generatedId = generatedId;
            this.generatedKundennumer = generatedKundennumer;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdatePatientRequest
    {
        [MessageBodyMember(Name = "UpdatePatient", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdatePatientRequestBody Body;

        public UpdatePatientRequest()
        {
        }

        public UpdatePatientRequest(UpdatePatientRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdatePatientRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public Patient patientToUpdate;

        public UpdatePatientRequestBody()
        {
        }

        public UpdatePatientRequestBody(Patient patientToUpdate)
        {
            this.patientToUpdate = patientToUpdate;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class UpdatePatientResponse
    {
        [MessageBodyMember(Name = "UpdatePatientResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public UpdatePatientResponseBody Body;

        public UpdatePatientResponse()
        {
        }

        public UpdatePatientResponse(UpdatePatientResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class UpdatePatientResponseBody
    {
        [DataMember(Order = 0)]
        public int UpdatePatientResult;

        public UpdatePatientResponseBody()
        {
        }

        public UpdatePatientResponseBody(int UpdatePatientResult)
        {
            this.UpdatePatientResult = UpdatePatientResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemovePatientRequest
    {
        [MessageBodyMember(Name = "RemovePatient", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemovePatientRequestBody Body;

        public RemovePatientRequest()
        {
        }

        public RemovePatientRequest(RemovePatientRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemovePatientRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public Patient patientToRemove;

        public RemovePatientRequestBody()
        {
        }

        public RemovePatientRequestBody(Patient patientToRemove)
        {
            this.patientToRemove = patientToRemove;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class RemovePatientResponse
    {
        [MessageBodyMember(Name = "RemovePatientResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public RemovePatientResponseBody Body;

        public RemovePatientResponse()
        {
        }

        public RemovePatientResponse(RemovePatientResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class RemovePatientResponseBody
    {
        [DataMember(Order = 0)]
        public int RemovePatientResult;

        public RemovePatientResponseBody()
        {
        }

        public RemovePatientResponseBody(int RemovePatientResult)
        {
            this.RemovePatientResult = RemovePatientResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SendApoFeedbackRequest
    {
        [MessageBodyMember(Name = "SendApoFeedback", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SendApoFeedbackRequestBody Body;

        public SendApoFeedbackRequest()
        {
        }

        public SendApoFeedbackRequest(SendApoFeedbackRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SendApoFeedbackRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string subject;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string body;

        public SendApoFeedbackRequestBody()
        {
        }

        public SendApoFeedbackRequestBody(string subject, string body)
        {
            this.subject = subject;
            this.body = body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class SendApoFeedbackResponse
    {
        [MessageBodyMember(Name = "SendApoFeedbackResponse", Namespace = "http://www.galtania.de/MiniWebShopService", Order = 0)]
        public SendApoFeedbackResponseBody Body;

        public SendApoFeedbackResponse()
        {
        }

        public SendApoFeedbackResponse(SendApoFeedbackResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SendApoFeedbackResponseBody
    {
        [DataMember(Order = 0)]
        public int SendApoFeedbackResult;

        public SendApoFeedbackResponseBody()
        {
        }

        public SendApoFeedbackResponseBody(int SendApoFeedbackResult)
        {
            this.SendApoFeedbackResult = SendApoFeedbackResult;
        }
    }
}
