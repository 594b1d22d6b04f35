/*
 * Display text of a server choice, for the settings view and the branch name of App.
 */
using MiniWebShop;

namespace MiniWebShopNetCore.Controls.Settings
{
    public class ServiceEndpointTypeViewModel
    {
        public ServiceEndpointTypeViewModel(ServiceEndpointType endpointType)
        {
            EndpointType = endpointType;
        }

        /// <summary>
        /// Set once by the constructor; the settings view builds one instance per enum value.
        /// </summary>
        public ServiceEndpointType EndpointType { get; }

        public string ServerDisplayText
        {
            get
            {
                // Three values get their own text. Every other value, including the debug server,
                // falls through to the default.
                switch (EndpointType)
                {
                    case ServiceEndpointType.Kundenserver: return "Kundenserver";
                    case ServiceEndpointType.Kundenserver_Entwicklerversion: return "Kundenserver (Entwicklerversion)";
                    case ServiceEndpointType.Messeserver: return "Messeserver";
                    default: return "Debugserver (localhost)";
                }
            }
        }
    }
}
