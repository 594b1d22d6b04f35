/*
 * Builds SOAP service clients for one of four configured endpoints and runs web service calls
 * through them. The shared instance holds the current settings: ServiceUri picks the endpoint
 * address from them, and IsProxyEnabled decides whether an NTLM proxy with credentials is set up.
 * CallWebservice creates a fresh client for each call via Create and CreateBinding and awaits the
 * supplied delegate. It turns every exception into a failed AsyncWSResult after reporting it, so
 * callers check IsSuccessful instead of catching, and it closes or aborts the client afterwards.
 */
using MiniWebShop.ShopService;
using MiniWebShopNetCore;
using Galtania.Framework.Logging;
using Galtania.SLFramework.Windows;
using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading.Tasks;
using System.Windows;

namespace MiniWebShop
{
    /// <summary>
    /// Vorkehrungen für WS-Security und optionale Proxy-Konfiguration
    /// </summary>
    public class ServiceFactory
    {
        private static Uri ServiceUriDebugger = new Uri("http://localhost:3816/service.asmx");
        private static Uri ServiceUriTestSystem = new Uri("https://dev.shop-test.example/shop/service.asmx");
        private static Uri ServiceUriProductionDevSystem = new Uri("https://www.shop-service.example/shop2/service.asmx");
        private static Uri ServiceUriProductionSystem = new Uri("https://www.shop-service.example/shop/service.asmx");

        /// <summary>
        /// Maps each endpoint mode from the settings to its address; ServiceUri falls back to the
        /// production address when the settings are null or the mode has no entry here.
        /// </summary>
        private static readonly Dictionary<ServiceEndpointType, Uri> _UrisByServerType = new Dictionary<ServiceEndpointType, Uri>()
        {
            { ServiceEndpointType.Debugserver, ServiceUriDebugger },
            { ServiceEndpointType.Messeserver, ServiceUriTestSystem },
            { ServiceEndpointType.Kundenserver_Entwicklerversion, ServiceUriProductionDevSystem },
            { ServiceEndpointType.Kundenserver, ServiceUriProductionSystem }
        };

        /// <summary>
        /// Lazy with the default thread-safe mode builds the single instance the first time
        /// Instance is read.
        /// </summary>
        private static Lazy<ServiceFactory> _Instance = new Lazy<ServiceFactory>(() =>
        {
            return new ServiceFactory();
        });

        private IServiceSettings _serviceSettings;
        public IServiceSettings ServiceSettings
        {
            get { return _serviceSettings; }
            // Moves the SettingsChanged subscription from the old settings object to the new one;
            // assigning the same object again is ignored, so the handler is never attached twice.
            set
            {
                if (_serviceSettings != value)
                {
                    if (_serviceSettings != null)
                        _serviceSettings.SettingsChanged -= OnSettingsChanged;
                    _serviceSettings = value;
                    if (_serviceSettings != null)
                        _serviceSettings.SettingsChanged += OnSettingsChanged;
                }
            }
        }

        /// <summary>
        /// Null settings or a blank proxy host name both mean no proxy.
        /// </summary>
        private bool IsProxyEnabled { get { return !String.IsNullOrWhiteSpace(ServiceSettings?.ProxyHostname); } }

        public Uri ServiceUri
        {
            get
            {
                Uri url;
                if (ServiceSettings == null || !_UrisByServerType.TryGetValue(ServiceSettings.EndpointMode, out url))
                    url = ServiceUriProductionSystem;
                return url;
            }
        }

        public static ServiceFactory Instance => _Instance.Value;

        private ServiceFactory()
        {
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any construction failure is rethrown as ArgumentException with the original as inner
        /// exception; inside CallWebservice it ends up in the general catch.
        /// </summary>
        private ServiceSoapClient Create()
        {
            try
            {
                var endpoint = new EndpointAddress(ServiceUri);
                ServiceSoapClient client = new ServiceSoapClient(CreateBinding(), endpoint);
                if (IsProxyEnabled)
                {
                    // Proxy credentials are set only when a proxy host is configured, matching the
                    // proxy setup in CreateBinding.
                    client.ClientCredentials.Windows.ClientCredential = ServiceSettings.CreateProxyCredentials();
                }
                client.Endpoint.EndpointBehaviors.Add(new SecurityTokenEndpointBehaviour());
                return client;
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Fehler beim Erzeugen eines neuen Service Clients", ex);
            }
        }

        private Binding CreateBinding()
        {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
            // The scheme of the endpoint address decides transport security: an https address gets
            // Transport mode, while the plain http debug address gets None.
            if (ServiceUri.OriginalString.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            else
            {
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.None;
            }
            basicHttpBinding.CloseTimeout = TimeSpan.FromSeconds(2);
            basicHttpBinding.OpenTimeout = TimeSpan.FromSeconds(5);
            basicHttpBinding.ReceiveTimeout = TimeSpan.FromMinutes(2);
            basicHttpBinding.SendTimeout = TimeSpan.FromMinutes(2);
            // Buffer size, message size and reader quotas are raised to their maximums so large
            // responses are not rejected by the default limits.
            basicHttpBinding.MaxBufferSize = int.MaxValue;
            basicHttpBinding.MaxReceivedMessageSize = int.MaxValue;
            basicHttpBinding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            //allow persistent cookies for sessions
            basicHttpBinding.AllowCookies = true;

            // Wrapping the binding in a CustomBinding exposes its transport element, so the proxy
            // settings can be changed below.
            CustomBinding binding = new CustomBinding(basicHttpBinding);

            //use a proxy with NTML-authentication if enabled in settings (for interactive usage [non-local webservice])
            if (IsProxyEnabled)
            {
                // Find also matches the HTTPS transport element, which derives from the HTTP one,
                // so the proxy applies in both security modes.
                var httpElement = binding.Elements.Find<HttpTransportBindingElement>();
                httpElement.UseDefaultWebProxy = false;
                // The proxy is always addressed over plain http at the configured host and port,
                // whatever scheme the service uses.
                httpElement.ProxyAddress = new Uri($"http://{ServiceSettings.ProxyHostname}:{ServiceSettings.ProxyPort}");
                httpElement.ProxyAuthenticationScheme = AuthenticationSchemes.Ntlm;
                httpElement.BypassProxyOnLocal = false;
            }
            return binding;
        }

        internal string GetBaseUri()
        {
            var uri = ServiceUri.OriginalString;
            // Drops everything from the last slash on and then appends one slash, so an address
            // ending in a/b/service.asmx becomes one ending in a/b/.
            var baseUri = uri.Substring(0, uri.LastIndexOf('/'));
            if (!baseUri.EndsWith('/'))
                baseUri += "/";
            return baseUri;
        }

        internal async Task<AsyncWSResult<TResult>> CallWebservice<TResult>(Func<ServiceSoapClient, Task<TResult>> call)
        {
            AsyncWSResult<TResult> result = new AsyncWSResult<TResult>();
            ServiceSoapClient client = null;
            try
            {
                client = Create();

                // The caller's delegate makes the actual request on the new client; its result is
                // stored only if it completes without throwing.
                var wsResult = await call.Invoke(client);
                result.Data = wsResult;
                result.IsSuccessful = true;
                
            }
            catch (ProtocolException protoExc)
            {
                // A 407 in the message text marks a refused proxy authentication, so the user is
                // pointed to the proxy settings before the common handling runs.
                if (protoExc.Message.Contains("407"))
                {
                    Page.Current.ShowMessageBox("Fehler beim Verbindungsaufbau",
                        "Sie arbeiten mit einem HTTP-Proxy-Server in Ihrem Netzwerk. " +
                        "\r\nDer Proxy-Server hat den Verbindungsaufbau zum Webserver verweigert. " +
                        "\r\n\r\nBitte hinterlegen Sie die Einstellungen im Menü ⚙ oben rechts in der App. " +
                        "\r\n\r\n" + protoExc.Message);
                }
                DefaultWSErrorhandling(protoExc);
                result.Error = protoExc;
                result.IsSuccessful = false;
                Logger.Instance.LogException(protoExc);
            }
            catch (EndpointNotFoundException eex)
            {
                // The hint about possibly wrong proxy settings appears only when a proxy is
                // configured; otherwise only the common handling runs.
                if (IsProxyEnabled)
                {
                    Page.Current.ShowMessageBox("Fehler beim Verbindungsaufbau",
                        "Der Server konnte nicht erreicht werden " +
                        "\r\nund es ist ein Proxy-Server in den Einstellungen im Menü ⚙ aktiviert.  " +
                        "\r\nEventuell sind die Einstellungen falsch? " +
                        "\r\n\r\nBitte hinterlegen Sie die Einstellungen im Menü ⚙ oben rechts in der App. " +
                        "\r\n\r\n" + eex.Message);
                }
                DefaultWSErrorhandling(eex);
                result.Error = eex;
                result.IsSuccessful = false;
                Logger.Instance.LogException(eex);
            }
            catch (Exception ex)
            {
                DefaultWSErrorhandling(ex);
                result.Error = ex;
                result.IsSuccessful = false;
                Logger.Instance.LogException(ex);
            }
            finally
            {
                if (client != null)
                {
                    // A faulted client cannot be closed cleanly, so it is aborted; a Close that
                    // throws is also followed by Abort, so the finally block never throws.
                    if (client.State == CommunicationState.Faulted)
                    {
                        client.Abort();
                    }
                    else
                    {
                        try
                        {
                            client.Close();
                        }
                        catch (Exception)
                        {
                            client.Abort();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the exception message to the status bar log when a status bar exists; otherwise
        /// nothing is recorded here.
        /// </summary>
        private static void DefaultWSErrorhandling(Exception ex)
        {
            string errorMsg = "DefaultWSErrorhandling: keine Fehlerbehandlung für Fehlerhaften WS-Call implementiert: " + ex.Message;
            if (App.Current.StatusBar != null)
                App.Current.StatusBar.AddLog(errorMsg);
        }
    }

    /// <summary>
    /// Carries the outcome of CallWebservice: Data holds the result only on success, while a
    /// failure sets IsSuccessful to false and Error to the caught exception.
    /// </summary>
    internal class AsyncWSResult<TResult>
    {
        public TResult Data { get; set; }

        public bool IsSuccessful { get; set; }

        public Exception Error { get; set; }
    }

    public static class IAppSettingsExtensions
    {
        /// <summary>
        /// Copies the proxy user name, password and domain from the settings into a new credential,
        /// which Create uses when a proxy is enabled.
        /// </summary>
        public static System.Net.NetworkCredential CreateProxyCredentials(this IServiceSettings settings)
        {
            return new System.Net.NetworkCredential
            {
                UserName = settings.ProxyUsername,
                Password = settings.ProxyPassword,
                Domain = settings.ProxyUserDomainName
            };
        }
    }
}
