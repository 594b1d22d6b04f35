using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace MiniWebShop.ShopService
{
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetGelbeListeInfosResponseBody
    {
        [DataMember(Order = 0)]
        public int GetGelbeListeInfosResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public GelbeListeArticleInfo infos;

        public GetGelbeListeInfosResponseBody()
        {
        }

        public GetGelbeListeInfosResponseBody(int GetGelbeListeInfosResult, GelbeListeArticleInfo infos)
        {
            this.GetGelbeListeInfosResult = GetGelbeListeInfosResult;
            this.infos = infos;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetVersandDatenRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string customer;

        public GetVersandDatenRequestBody()
        {
        }

        public GetVersandDatenRequestBody(string customer)
        {
            this.customer = customer;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetVersandDatenResponseBody
    {
        [DataMember(Order = 0)]
        public int GetVersandDatenResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public VersandDaten versanddaten;

        public GetVersandDatenResponseBody()
        {
        }

        public GetVersandDatenResponseBody(int GetVersandDatenResult, VersandDaten versanddaten)
        {
            this.GetVersandDatenResult = GetVersandDatenResult;
            this.versanddaten = versanddaten;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetVersandDatenRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string customer;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public VersandDaten versanddaten;

        public SetVersandDatenRequestBody()
        {
        }

        public SetVersandDatenRequestBody(string customer, VersandDaten versanddaten)
        {
            this.customer = customer;
            this.versanddaten = versanddaten;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class SetVersandDatenResponseBody
    {
        [DataMember(Order = 0)]
        public int SetVersandDatenResult;

        public SetVersandDatenResponseBody()
        {
        }

        public SetVersandDatenResponseBody(int SetVersandDatenResult)
        {
            this.SetVersandDatenResult = SetVersandDatenResult;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract]
    public class GetAbholorteRequestBody
    {
        public GetAbholorteRequestBody()
        {
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DataContract(Namespace = "http://www.galtania.de/MiniWebShopService")]
    public class GetAbholorteResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ObservableCollection<Abholort> GetAbholorteResult;

        public GetAbholorteResponseBody()
        {
        }

        public GetAbholorteResponseBody(ObservableCollection<Abholort> GetAbholorteResult)
        {
            this.GetAbholorteResult = GetAbholorteResult;
        }
    }
}
