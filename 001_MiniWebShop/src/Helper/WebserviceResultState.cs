using System;
using System.ServiceModel;
using System.Net.Http;

[assembly: System.CLSCompliant(false)]
namespace MiniWebShop.Helper
{
    public enum WebserviceResultState
    {
        /// <summary>
        /// Nicht behandelter Zustand
        /// </summary>
        Unknown = 0,
        LoginTimeout = 1,
        /// <summary>
        /// Datenverarbeitung war Erfolgreich
        /// </summary>
        Success,
        /// <summary>
        /// Datenverarbeitung wurden durch den Webserver abgelehnt
        /// </summary>
        BusinessFault
    }
}
