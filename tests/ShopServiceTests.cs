/*
 * 001's web-service layer and basket, the parts that run without WPF: the login over SOAP as the
 * program joins it (binding, client, session behaviour) against a local responder, the basket's
 * sums and order, and the undo of the profile editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using MiniWebShop.BusinessObjects;
using MiniWebShop.ShopService;
using Xunit;

namespace MiniWebShop.Tests
{
    public class ShopServiceTests
    {
        private const string Ns = "http://www.galtania.de/MiniWebShopService";

        /// <summary>
        /// Answers each SOAP request with the body the test gives for its operation and records what came in.
        /// Closes itself after 30 seconds at the latest.
        /// </summary>
        private sealed class SoapResponder : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            public readonly List<(string Operation, XElement Body, string Cookie)> Requests = new List<(string, XElement, string)>();
            public Uri Uri { get; }

            public SoapResponder(Func<string, string, (string Body, string SetCookie)> reply)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Uri = new Uri($"http://127.0.0.1:{port}/shop/service.asmx");
                _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                _listener.Start();
                Task.Run(() => Serve(reply));
                Task.Delay(TimeSpan.FromSeconds(30)).ContinueWith(_ => Dispose());
            }

            private async Task Serve(Func<string, string, (string Body, string SetCookie)> reply)
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    string operation = context.Request.Headers["SOAPAction"].Trim('"').Split('/').Last();
                    string cookie = context.Request.Headers["Cookie"];
                    XElement envelope = XElement.Load(context.Request.InputStream);
                    lock (Requests)
                        Requests.Add((operation, envelope.Elements().Single(e => e.Name.LocalName == "Body").Elements().Single(), cookie));
                    (string body, string setCookie) = reply(operation, cookie);
                    if (setCookie != null)
                        context.Response.Headers.Add("Set-Cookie", setCookie);
                    byte[] bytes = Encoding.UTF8.GetBytes(
                        "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>");
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = bytes.Length;
                    await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }

            public void Dispose()
            {
                if (_listener.IsListening)
                    _listener.Close();
            }
        }

        /// <summary>
        /// A client as ServiceFactory.Create builds it for an http endpoint: the basic binding with cookies,
        /// wrapped in a custom binding, and the session behaviour.
        /// </summary>
        private static ServiceSoapClient CreateClient(Uri uri)
        {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding
            {
                SendTimeout = TimeSpan.FromSeconds(10),
                MaxReceivedMessageSize = int.MaxValue,
                AllowCookies = true
            };
            basicHttpBinding.Security.Mode = BasicHttpSecurityMode.None;
            ServiceSoapClient client = new ServiceSoapClient(new CustomBinding(basicHttpBinding), new EndpointAddress(uri));
            client.Endpoint.EndpointBehaviors.Add(new SecurityTokenEndpointBehaviour());
            return client;
        }

        [Fact]
        public async Task Login_ValidatesThenReadsTheSessionUser_WithTheSessionCookieOnANewClient()
        {
            string session = Guid.NewGuid().ToString("N");
            using SoapResponder responder = new SoapResponder((operation, cookie) =>
            {
                if (operation == "ValidateUser2")
                    return ($"<ValidateUser2Response xmlns=\"{Ns}\"><ValidateUser2Result>0</ValidateUser2Result></ValidateUser2Response>",
                        $"ASP.NET_SessionId={session}; path=/; HttpOnly");
                // The shop knows the user only within the session of the login.
                string user = cookie != null && cookie.Contains(session)
                    ? "<GetSessionUserResult><Name>apo1</Name><Role>Apotheke</Role><Profile><Nachname>Linden-Apotheke</Nachname><Ort>Kiel</Ort>" +
                      "<Rights><Right><Name>IsOrderAllowed</Name></Right><Right><Name>IsViewPricesAllowed</Name></Right></Rights></Profile></GetSessionUserResult>"
                    : string.Empty;
                return ($"<GetSessionUserResponse xmlns=\"{Ns}\">{user}</GetSessionUserResponse>", null);
            });

            ServiceSoapClient loginClient = CreateClient(responder.Uri);
            ValidateUser2Response validated = await loginClient.ValidateUser2Async("apo1", "geheim", "WPF", "1.0.0.0");
            ServiceSoapClient userClient = CreateClient(responder.Uri);
            GetSessionUserResponse sessionUser = await userClient.GetSessionUserAsync();
            loginClient.Close();
            userClient.Close();

            Assert.Equal(0, validated.Body.ValidateUser2Result);
            XElement login = responder.Requests[0].Body;
            Assert.Equal(XName.Get("ValidateUser2", Ns), login.Name);
            Assert.Equal(new[] { "username=apo1", "password=geheim", "clientAppType=WPF", "clientVersion=1.0.0.0" },
                login.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));

            Assert.Equal("GetSessionUser", responder.Requests[1].Operation);
            Assert.Contains("ASP.NET_SessionId=" + session, responder.Requests[1].Cookie);
            User user = sessionUser.Body.GetSessionUserResult;
            Assert.NotNull(user);
            Assert.Equal(("apo1", "Apotheke", "Kiel"), (user.Name, user.Role, user.Ort));
            Assert.True(user.Profile.HasRight("IsOrderAllowed"));
            Assert.False(user.Profile.HasRight("REZEPTDRUCK"));
        }

        [Fact]
        public async Task StartPage_AppChangesParseFromStringItemsInTheServiceNamespace()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => ($"<GetApplicationNewsResponse xmlns=\"{Ns}\"><GetApplicationNewsResult>0</GetApplicationNewsResult>" +
                "<news><NewsBlocks><string>Neu: Rezeptfotos</string><string>Behoben: Druck der Bestellung</string></NewsBlocks></news></GetApplicationNewsResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            GetApplicationNewsResponse news = await client.GetApplicationNewsAsync();
            client.Close();

            Assert.Equal(XName.Get("GetApplicationNews", Ns), responder.Requests.Single().Body.Name);
            Assert.Equal(new[] { "Neu: Rezeptfotos", "Behoben: Druck der Bestellung" }, news.Body.news.NewsBlocks);
        }

        [Fact]
        public void Basket_SumsUnitPriceTimesQuantity_AndBecomesTheOrderOfThePrescriptionView()
        {
            WarenkorbObject korb = new WarenkorbObject() { GUID = "K1" };
            korb.Positionen.Add(new OrderDetails() { Bezeichnung = "Aspirin", Menge = 2, Preis = 3.5 });
            korb.Positionen.Add(new OrderDetails() { Bezeichnung = "Ibuprofen", Menge = 3, Preis = 10 });
            korb.CalculateSumValues();
            Assert.Equal(5, korb.GesamtMenge);
            Assert.Equal(37.0, korb.GesamtPreis, 6);

            Order order = korb.ToOrder();
            Assert.Equal(korb.Positionen, order.Positionen);
            Assert.Equal(2, order.AnzahlPositionen);
            Assert.Null(order.FK_Patient);
            Assert.Equal("Keine Lieferadresse/Patient", order.PatientGroupKey);
            // The basket is refilled in place when it reloads; the order shown keeps its positions.
            korb.Positionen.Clear();
            Assert.Equal(2, order.Positionen.Count);

            korb.AssociatedPatient = new Patient() { ID = "P7", Nachname = "Muster", Vorname = "Eva", Ort = "Kiel" };
            order = korb.ToOrder();
            Assert.Equal("P7", order.FK_Patient);
            Assert.Equal("Muster, Eva (Kiel)", order.PatientGroupKey);
        }

        [Fact]
        public async Task OwnProfile_LoadsThroughGetCustomerProfile_AndSavesTheEditsThroughUpdateCustomerProfile()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "GetCustomerProfile"
                ? $"<GetCustomerProfileResponse xmlns=\"{Ns}\"><GetCustomerProfileResult>0</GetCustomerProfileResult><profile><IsApproved>true</IsApproved>" +
                  "<IsLocked>false</IsLocked><CreationDate>2024-03-01T00:00:00</CreationDate><Email>meier@firma.example</Email><Username>meier</Username><Key>K7</Key>" +
                  "<KundenNummer>42</KundenNummer><Vorname>Eva</Vorname><Nachname>Meier</Nachname><Strasse>Hafenstr. 1</Strasse><Plz>24103</Plz><Ort>Kiel</Ort>" +
                  "<SuperProfileId>F1</SuperProfileId><Telefon>0431 123</Telefon><Betriebsstaettennr>0</Betriebsstaettennr><Arztnr>0</Arztnr></profile></GetCustomerProfileResponse>"
                : $"<UpdateCustomerProfileResponse xmlns=\"{Ns}\"><UpdateCustomerProfileResult>0</UpdateCustomerProfileResult></UpdateCustomerProfileResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            CustomerProfile profile = (await client.GetCustomerProfileAsync()).Body.profile;
            Assert.Equal(("K7", "meier", "Eva", "Meier", 24103, "Kiel", 42, "0431 123"),
                (profile.Key, profile.Username, profile.Vorname, profile.Nachname, profile.Plz, profile.Ort, profile.KundenNummer, profile.Telefon));
            profile.Strasse = "Am Markt 2";
            profile.Plz = 25813;
            profile.Ort = "Husum";
            UpdateCustomerProfileResponse updated = await client.UpdateCustomerProfileAsync(profile);
            client.Close();

            XNamespace n = Ns;
            XElement sent = responder.Requests[1].Body.Element(n + "profile");
            Assert.Equal(("K7", "Eva", "Am Markt 2", "25813", "Husum"), ((string)sent.Element(n + "Key"), (string)sent.Element(n + "Vorname"),
                (string)sent.Element(n + "Strasse"), (string)sent.Element(n + "Plz"), (string)sent.Element(n + "Ort")));
            Assert.Equal(0, updated.Body.UpdateCustomerProfileResult);
        }

        [Fact]
        public async Task CustomerData_AnUnlockedCustomerIsUpdated_ThenRemovedAndSentTheLoginByItsKeyAndName()
        {
            using SoapResponder responder = new SoapResponder((operation, _) =>
                ($"<{operation}Response xmlns=\"{Ns}\"><{operation}Result>0</{operation}Result></{operation}Response>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            CustomerProfile customer = new CustomerProfile()
            {
                Key = "K7", Username = "kunde1", SuperProfileId = "APO1", IsLocked = false, Arztnr = 123456789, Betriebsstaettennr = 987654321, Adresszusatz = "Praxis 2. OG"
            };
            int[] results =
            {
                (await client.UpdateCustomerProfileAsync(customer)).Body.UpdateCustomerProfileResult,
                (await client.RemoveCustomerAsync(customer.Key)).Body.RemoveCustomerResult,
                (await client.SendCustomerLoginAsync(customer.Username)).Body.SendCustomerLoginResult
            };
            client.Close();

            XNamespace n = Ns;
            XElement sent = responder.Requests[0].Body.Element(n + "profile");
            Assert.Equal(("false", "123456789", "987654321", "Praxis 2. OG"), ((string)sent.Element(n + "IsLocked"), (string)sent.Element(n + "Arztnr"),
                (string)sent.Element(n + "Betriebsstaettennr"), (string)sent.Element(n + "Adresszusatz")));
            Assert.Equal(new[] { "RemoveCustomer:customer=K7", "SendCustomerLogin:customerName=kunde1" }, responder.Requests.Skip(1)
                .Select(r => r.Operation + ":" + string.Join(",", r.Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value))));
            Assert.Equal(new[] { 0, 0, 0 }, results);
        }

        [Fact]
        public void UserEdit_CancelRestoresUserAndProfileInPlace()
        {
            User user = new User() { Name = "apo1", EMail = "info@apotheke.example", Profile = new UserProfile() { Ort = "Kiel" } };
            UserProfile profile = user.Profile;
            user.BeginEdit();
            user.Name = "apo2";
            user.Profile.Ort = "Husum";
            user.CancelEdit();
            Assert.Equal(("apo1", "Kiel"), (user.Name, user.Profile.Ort));
            // The profile editor listens on this profile instance, so it must be restored, not replaced.
            Assert.Same(profile, user.Profile);
        }
    }
}

// The service layer reaches three names of 001's WPF part, which does not compile on net10.0.
// These compile-only placeholders fail loudly should a test ever reach them.
namespace MiniWebShop
{
    internal static class App
    {
        internal static string EMAIL_VALIDATE_MULTI_REGEX => throw new NotSupportedException("WPF part of 001");
    }
}

namespace MiniWebShop.Pages.Profil
{
    public static class ProfilePanel
    {
        public static class UserProfilePlzValidator
        {
            public static bool Validate(string plz) => throw new NotSupportedException("WPF part of 001");
        }
    }
}

namespace MiniWebShop.ShopService
{
    public class ApoBestellStatistikZeile
    {
    }
}
