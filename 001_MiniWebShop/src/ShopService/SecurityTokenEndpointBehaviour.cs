/*
 * Carries HTTP cookies from one web-service call to the next. ApplyClientBehavior adds a
 * SessionCookieInspector to the client runtime. The inspector stores the Set-Cookie header of each
 * reply in a static container shared by every inspector instance. Before each request it writes
 * the cookies stored for the target address into the Cookie header. The request URI returned by
 * BeforeSendRequest comes back as correlation state in AfterReceiveReply, so reply cookies are
 * filed under the address the request went to. The other three interface methods do nothing.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace MiniWebShop.ShopService
{
    /// <summary>
    /// Hält die Sitzung des Shops über alle Clients, die die ServiceFactory je Aufruf neu erzeugt:
    /// das Sitzungs-Cookie einer Antwort wird gemerkt und jeder folgenden Anfrage mitgegeben.
    /// </summary>
    public class SecurityTokenEndpointBehaviour : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(new SessionCookieInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private class SessionCookieInspector : IClientMessageInspector
        {
            /// <summary>
            /// Die Cookies aller Antworten, für alle Clients gemeinsam.
            /// </summary>
            private static readonly CookieContainer _SessionCookies = new CookieContainer();

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                Uri uri = channel.RemoteAddress.Uri;
                // GetCookieHeader returns only the cookies whose domain and path match this URI.
                // When none match, the request is sent unchanged.
                string cookieHeader = _SessionCookies.GetCookieHeader(uri);
                if (!String.IsNullOrEmpty(cookieHeader))
                {
                    object property;
                    HttpRequestMessageProperty httpRequest;
                    // An HTTP property already on the message is reused, so other headers set on
                    // it are kept. Assigning the Cookie header replaces any Cookie value it
                    // already held.
                    if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property))
                    {
                        httpRequest = (HttpRequestMessageProperty)property;
                    }
                    else
                    {
                        httpRequest = new HttpRequestMessageProperty();
                        request.Properties.Add(HttpRequestMessageProperty.Name, httpRequest);
                    }
                    httpRequest.Headers[HttpRequestHeader.Cookie] = cookieHeader;
                }
                // WCF hands this return value to AfterReceiveReply as correlationState, which is
                // why the cast there to Uri works.
                return uri;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
                object property;
                // A reply with no HTTP response property, or no Set-Cookie header, leaves the
                // container as it was.
                if (reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out property))
                {
                    string setCookie = ((HttpResponseMessageProperty)property).Headers[HttpResponseHeader.SetCookie];
                    if (!String.IsNullOrEmpty(setCookie))
                    {
                        // SetCookies parses the header against the request URI. It throws a
                        // CookieException if a cookie in it cannot be parsed.
                        _SessionCookies.SetCookies((Uri)correlationState, setCookie);
                    }
                }
            }
        }
    }
}
