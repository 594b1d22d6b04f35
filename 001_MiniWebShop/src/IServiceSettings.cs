using System;
using Galtania.Framework.Logging;

namespace MiniWebShop
{
    public interface IServiceSettings
    {
        ServiceEndpointType EndpointMode { get; }

        string ProxyHostname { get; }

        UInt32 ProxyPort { get; }

        string ProxyUsername { get; }

        string ProxyPassword { get; }

        string ProxyUserDomainName { get; }

        ErrorLevel LogLevel { get; }

        event EventHandler SettingsChanged;
    }
    public enum ServiceEndpointType 
    {
        /// <summary>
        /// Ermittelt die Endpunktkonfiguration des Kundenservers
        /// </summary>
        Kundenserver = 0,
        /// <summary>
        /// Ermittelt die Endpunktkonfiguration des entwicklung Servers
        /// </summary>
        Kundenserver_Entwicklerversion = 1,
        /// <summary>
        /// Ermittelt die Endpunktkonfiguration des Messeservers
        /// </summary>
        Messeserver = 2,
        /// <summary>
        /// Ermittelt die Endpunktkonfiguration des Debugserver
        /// </summary>
        Debugserver = 3
    }

}
