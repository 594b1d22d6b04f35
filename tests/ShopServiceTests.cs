/*
 * 001's web-service layer and basket, the parts that run without WPF: the login over SOAP as the
 * program joins it (binding, client, session behaviour) against a local responder, the exchange
 * each screen's job rests on (the request carries what the screen passes, and the screen's fields
 * parse from the answer in the form the service sends), the basket's sums and order, and the undo
 * of the profile editor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
    /// <summary>
    /// Each test starts its own SoapResponder on a loopback port and builds the generated client
    /// with CreateClient. It then awaits the calls one after another, so Requests[0], Requests[1]
    /// follow call order. It checks both the XML elements the proxy wrote and the objects it parsed
    /// from the canned answer.
    /// </summary>
    public class ShopServiceTests
    {
        /// <summary>
        /// Request parameters are compared against this namespace, and every canned answer declares
        /// it as the default namespace. Without it the proxy would not match the answer's elements
        /// and would leave the result fields unset.
        /// </summary>
        private const string Ns = "http://www.galtania.de/MiniWebShopService";

        /// <summary>
        /// Answers each SOAP request with the body the test gives for its operation and records what came in.
        /// Closes itself after 30 seconds at the latest.
        /// </summary>
        private sealed class SoapResponder : IDisposable
        {
            /// <summary>
            /// Listens on the probed port. Closing it in Dispose also ends Serve, because the
            /// pending GetContextAsync then throws.
            /// </summary>
            private readonly HttpListener _listener = new HttpListener();
            /// <summary>
            /// One entry per request, in arrival order: the operation name, the single element
            /// inside the SOAP Body (its children are the parameters), and the raw Cookie header,
            /// which is null when the client sent none.
            /// </summary>
            public readonly List<(string Operation, XElement Body, string Cookie)> Requests = new List<(string, XElement, string)>();
            public Uri Uri { get; }

            /// <summary>
            /// reply receives the operation name and the request's Cookie header. It returns the
            /// XML to put inside the SOAP Body, plus a Set-Cookie value, or null to send no such
            /// header.
            /// </summary>
            public SoapResponder(Func<string, string, (string Body, string SetCookie)> reply)
            {
                // A TcpListener bound to port 0 gets a free loopback port from the operating
                // system. It is stopped right away so that HttpListener can take the same port
                // number.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // The client posts to a path below the prefix registered on the next line. Because
                // the prefix is the port's root, that path and any other path on the port reach
                // this listener.
                Uri = new Uri($"http://127.0.0.1:{port}/shop/service.asmx");
                _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                _listener.Start();
                // Serve is started on the thread pool and not awaited, so the constructor returns
                // as soon as the listener accepts connections. Requests arriving before Serve
                // first waits are queued by the listener.
                Task.Run(() => Serve(reply));
                // Dispose runs after 30 seconds whether or not the test's using block has ended. A
                // test that stalls therefore cannot keep the port open.
                Task.Delay(TimeSpan.FromSeconds(30)).ContinueWith(_ => Dispose());
            }

            private async Task Serve(Func<string, string, (string Body, string SetCookie)> reply)
            {
                // The loop ends once the listener stops listening. It also ends through the catch
                // below when GetContextAsync is interrupted by Close.
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    // When the listener is closed while waiting, GetContextAsync throws. Returning
                    // then ends the serving task without an unobserved failure.
                    try { context = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    // The proxy sends SOAPAction as a quoted value of the service namespace, a
                    // slash and the operation. Trimming the quotes and taking the text after the
                    // last slash turns it into a bare name such as FindArticles, which the reply
                    // lambdas switch on.
                    string operation = context.Request.Headers["SOAPAction"].Trim('"').Split('/').Last();
                    string cookie = context.Request.Headers["Cookie"];
                    // Loads the whole request envelope. The Body's only child is the operation
                    // element, and its child elements are the parameters in the order the proxy
                    // serialized them.
                    XElement envelope = XElement.Load(context.Request.InputStream);
                    // The list is filled by this serving task and read by the test. The lock keeps
                    // each Add whole.
                    lock (Requests)
                        Requests.Add((operation, envelope.Elements().Single(e => e.Name.LocalName == "Body").Elements().Single(), cookie));
                    (string body, string setCookie) = reply(operation, cookie);
                    // Only the login test returns a Set-Cookie value. All other replies pass null
                    // and no header is added.
                    if (setCookie != null)
                        context.Response.Headers.Add("Set-Cookie", setCookie);
                    // The body is inserted as text into a SOAP 1.1 envelope. Each canned body must
                    // therefore be well-formed XML that carries its own xmlns.
                    byte[] bytes = Encoding.UTF8.GetBytes(
                        "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>");
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    // The length comes from the encoded bytes, not the string. A character such as
                    // ß takes two bytes in UTF-8, so a character count would cut off the end of an
                    // answer that contains one.
                    context.Response.ContentLength64 = bytes.Length;
                    await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                    // Close sends the response and frees the context before the loop waits for the
                    // next request. The client's call completes only then.
                    context.Response.Close();
                }
            }

            public void Dispose()
            {
                // Dispose can run twice, from the using block and from the 30-second timer. The
                // IsListening check turns the second call into a no-op.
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
            // The 10-second send timeout makes an unanswered call fail the test instead of hanging
            // it. MaxReceivedMessageSize lifts the default limit of 65536 bytes so large list
            // answers are accepted.
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding
            {
                SendTimeout = TimeSpan.FromSeconds(10),
                MaxReceivedMessageSize = int.MaxValue,
                AllowCookies = true
            };
            // No transport or message security, matching the plain http address of the responder.
            basicHttpBinding.Security.Mode = BasicHttpSecurityMode.None;
            // The basic binding is wrapped in a CustomBinding built from its elements. The address
            // is the responder's Uri, so all traffic stays on loopback.
            ServiceSoapClient client = new ServiceSoapClient(new CustomBinding(basicHttpBinding), new EndpointAddress(uri));
            // The login test expects a second client from this method to send the session cookie
            // that the first client received. It checks this through the Cookie header the
            // responder records.
            client.Endpoint.EndpointBehaviors.Add(new SecurityTokenEndpointBehaviour());
            return client;
        }

        [Fact]
        public async Task Login_ValidatesThenReadsTheSessionUser_WithTheSessionCookieOnANewClient()
        {
            // The N format gives 32 hex digits with no hyphens. A fresh value per run means the
            // cookie check in the reply can only match the cookie set by this login.
            string session = Guid.NewGuid().ToString("N");
            using SoapResponder responder = new SoapResponder((operation, cookie) =>
            {
                // The login answer returns result 0 together with an ASP.NET_SessionId cookie,
                // which the second call must carry back.
                if (operation == "ValidateUser2")
                    return ($"<ValidateUser2Response xmlns=\"{Ns}\"><ValidateUser2Result>0</ValidateUser2Result></ValidateUser2Response>",
                        $"ASP.NET_SessionId={session}; path=/; HttpOnly");
                // The shop knows the user only within the session of the login.
                string user = cookie != null && cookie.Contains(session)
                    ? "<GetSessionUserResult><Name>apo1</Name><Role>Apotheke</Role><Profile><Nachname>Linden-Apotheke</Nachname><Ort>Kiel</Ort>" +
                      "<Rights><Right><Name>IsOrderAllowed</Name></Right><Right><Name>IsViewPricesAllowed</Name></Right></Rights></Profile></GetSessionUserResult>"
                    : string.Empty;
                // Without the session cookie the answer has no GetSessionUserResult element. The
                // proxy then yields null, which Assert.NotNull below reports.
                return ($"<GetSessionUserResponse xmlns=\"{Ns}\">{user}</GetSessionUserResponse>", null);
            });

            ServiceSoapClient loginClient = CreateClient(responder.Uri);
            ValidateUser2Response validated = await loginClient.ValidateUser2Async("apo1", "geheim", "WPF", "1.0.0.0");
            // A separate client does the session read, so the assertions test cookie sharing
            // between clients, not only within one channel.
            ServiceSoapClient userClient = CreateClient(responder.Uri);
            GetSessionUserResponse sessionUser = await userClient.GetSessionUserAsync();
            loginClient.Close();
            userClient.Close();

            // Result 0 from ValidateUser2 is read as an int from the answer's text.
            Assert.Equal(0, validated.Body.ValidateUser2Result);
            XElement login = responder.Requests[0].Body;
            Assert.Equal(XName.Get("ValidateUser2", Ns), login.Name);
            // A parameter in the service namespace shows as its local name, and any other shows
            // its full name, so a namespace slip appears as a mismatch. The sequence comparison
            // also fixes the parameter order.
            Assert.Equal(new[] { "username=apo1", "password=geheim", "clientAppType=WPF", "clientVersion=1.0.0.0" },
                login.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));

            Assert.Equal("GetSessionUser", responder.Requests[1].Operation);
            // Contains instead of Equal, because the header can hold more than this one cookie.
            Assert.Contains("ASP.NET_SessionId=" + session, responder.Requests[1].Cookie);
            User user = sessionUser.Body.GetSessionUserResult;
            Assert.NotNull(user);
            // In the answer Ort appears only inside Profile. The expected Kiel therefore shows
            // that User.Ort reads through to the profile.
            Assert.Equal(("apo1", "Apotheke", "Kiel"), (user.Name, user.Role, user.Ort));
            Assert.True(user.Profile.HasRight("IsOrderAllowed"));
            // A right that is absent from the profile's Rights list gives false.
            Assert.False(user.Profile.HasRight("REZEPTDRUCK"));
        }

        [Fact]
        public async Task PriceList_SearchSendsTheScreensFilter_ReadsTheArticles_AndAddToBasketReturnsTheNewBasket()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "FindArticles"
                ? $"<FindArticlesResponse xmlns=\"{Ns}\"><FindArticlesResult>0</FindArticlesResult><details><ArticleDetails><ArticleGuid>A1</ArticleGuid>" +
                  "<Pzn>1234567</Pzn><Bezeichnung>Aspirin</Bezeichnung><Hersteller>Bayer</Hersteller><VK>4.5</VK><HauslistenVK>3.5</HauslistenVK><AbdaVK>7</AbdaVK>" +
                  "<LastOrderDate>2024-03-01T00:00:00</LastOrderDate><SearchText>aspirin bayer</SearchText><Extensions><ExtensionValuePair>" +
                  "<ExtensionName>Gruppierungsschluessel</ExtensionName><ExtensionValue>Schmerz</ExtensionValue><ID>E1</ID></ExtensionValuePair></Extensions>" +
                  "</ArticleDetails></details><numArticles>1</numArticles></FindArticlesResponse>"
                : $"<AddToWarenkorbResponse xmlns=\"{Ns}\"><AddToWarenkorbResult>0</AddToWarenkorbResult><newBasket><GUID>K1</GUID><Owner>apo1</Owner>" +
                  "<LastUpdateDate>2024-03-05T10:00:00</LastUpdateDate><Comment>eilig</Comment><Positionen><OrderDetails><Guid>P1</Guid><ArticleGuid>A1</ArticleGuid>" +
                  "<Pzn>1234567</Pzn><Bezeichnung>Aspirin</Bezeichnung><Menge>3</Menge><Preis>3.5</Preis></OrderDetails></Positionen></newBasket></AddToWarenkorbResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            // The request object is serialized as one request element whose children are these
            // properties. All flags are true, as the price list search sets them here.
            FindArticlesResponse found = await client.FindArticlesAsync(new FindArticleRequest()
            {
                ArticleNameSearchString = "Aspirin", Customer = "apo1", ExcludeDeactivated = true, IsCool = true, IsDroge = true, IsRezept = true,
                IsInfoArtikel = true, IsEigenartikel = true, Supplier = string.Empty, SupplierNameSearchString = string.Empty,
                GetCustomerPrices = true, GetExtensions = true, GetLastOrderDate = true, CalculateSearchString = true, GetErsatzPzn = true
            });
            // Single also asserts that exactly one ArticleDetails was parsed from the details
            // list.
            ArticleDetails article = found.Body.details.Single();
            // The parsed article goes back to the service unchanged, together with quantity 3, as
            // when a found row is put into the basket.
            AddToWarenkorbResponse added = await client.AddToWarenkorbAsync(article, 3);
            client.Close();

            XNamespace n = Ns;
            XElement search = responder.Requests[0].Body.Element(n + "request");
            // Booleans are written in lowercase. Only the name filter, the customer and two flags
            // are checked.
            Assert.Equal(("Aspirin", "apo1", "true", "true"), ((string)search.Element(n + "ArticleNameSearchString"), (string)search.Element(n + "Customer"),
                (string)search.Element(n + "ExcludeDeactivated"), (string)search.Element(n + "GetErsatzPzn")));
            // Preis is expected to be 3.5, the HauslistenVK of the answer, not the VK of 4.5.
            // BusinessGroupKey is expected to be the value of the extension named
            // Gruppierungsschluessel.
            Assert.Equal((1234567, "Aspirin", "Bayer", 3.5, 7.0, "Schmerz"),
                (article.Pzn, article.Bezeichnung, article.Hersteller, article.Preis, article.AbdaVK, article.BusinessGroupKey));
            Assert.Equal(new DateTime(2024, 3, 1), article.LastOrderDate);
            XElement add = responder.Requests[1].Body;
            // The article parameter carries the article's ArticleGuid, and the int amount 3 is
            // written as the text 3.
            Assert.Equal(("A1", "3"), ((string)add.Element(n + "article").Element(n + "ArticleGuid"), (string)add.Element(n + "amount")));
            Warenkorb basket = added.Body.newBasket;
            // The new basket's GUID, last update and comment come straight from newBasket in the
            // answer.
            Assert.Equal(("K1", new DateTime(2024, 3, 5, 10, 0, 0), "eilig"), (basket.GUID, basket.LastUpdateDate, basket.Comment));
            // The position's quantity and price parse as int and double from the nested
            // OrderDetails.
            Assert.Equal(("A1", 3, 3.5), (basket.Positionen.Single().ArticleGuid, basket.Positionen.Single().Menge, basket.Positionen.Single().Preis));
        }

        [Fact]
        public async Task Order_SendsTheBasketsLastUpdateAndThePickupPlace()
        {
            using SoapResponder responder = new SoapResponder((operation, _) =>
                ($"<OrderWarenkorbResponse xmlns=\"{Ns}\"><OrderWarenkorbResult>-23</OrderWarenkorbResult></OrderWarenkorbResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            // The pickup place is passed as an object, so it is serialized with its ID and Name as
            // child elements.
            OrderWarenkorbResponse ordered = await client.OrderWarenkorbAsync(new DateTime(2024, 3, 5, 10, 0, 0), new Abholort() { ID = 2, Name = "Filiale Nord" });
            client.Close();

            XNamespace n = Ns;
            XElement order = responder.Requests.Single().Body;
            // A DateTime of unspecified kind is written with no Z or offset. The ID 2 becomes the
            // text 2 inside abholOrt.
            Assert.Equal(("2024-03-05T10:00:00", "2", "Filiale Nord"), ((string)order.Element(n + "clientBasketUpdateDate"),
                (string)order.Element(n + "abholOrt").Element(n + "ID"), (string)order.Element(n + "abholOrt").Element(n + "Name")));
            // A negative result reaches the caller as a plain value. The proxy raises no exception
            // for it, so callers must check the code themselves.
            Assert.Equal(-23, ordered.Body.OrderWarenkorbResult);
        }

        [Fact]
        public async Task Patients_LoadWithTheirDeliveryWish_AndAnEditedPatientIsSaved()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "GetPatientenStammdaten"
                ? $"<GetPatientenStammdatenResponse xmlns=\"{Ns}\"><GetPatientenStammdatenResult>0</GetPatientenStammdatenResult><patienten><Patient><ID>P7</ID>" +
                  "<FK_Owner>apo1</FK_Owner><Kundennummer>42</Kundennummer><Anrede>Frau</Anrede><Vorname>Eva</Vorname><Nachname>Muster</Nachname><Ort>Kiel</Ort>" +
                  "<WunschLieferArt>KUNDE_HOLT_AB</WunschLieferArt></Patient></patienten></GetPatientenStammdatenResponse>"
                : $"<UpdatePatientResponse xmlns=\"{Ns}\"><UpdatePatientResult>0</UpdatePatientResult></UpdatePatientResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            // The answer holds one patient, and Single asserts exactly that.
            Patient patient = (await client.GetPatientenStammdatenAsync()).Body.patienten.Single();
            // NachnameVornameOrt is built as Nachname, a comma, Vorname, then Ort in parentheses.
            // WunschLieferArt parses from the enum member's name.
            Assert.Equal(("P7", "Frau", "Muster, Eva (Kiel)", PatientWunschLieferart.KUNDE_HOLT_AB),
                (patient.ID, patient.Anrede, patient.NachnameVornameOrt, patient.WunschLieferArt));
            // Editing starts with BeginEdit, as in the patient editor. The UpdatePatient request
            // below still carries the edited values, so BeginEdit does not hold them back.
            patient.BeginEdit();
            patient.Nachname = "Muster-Lang";
            patient.WunschLieferArt = PatientWunschLieferart.AN_KUNDE_LIEFERN;
            UpdatePatientResponse updated = await client.UpdatePatientAsync(patient);
            client.Close();

            XNamespace n = Ns;
            // Requests[1] is the UpdatePatient call; the patient is its patientToUpdate element.
            XElement sent = responder.Requests[1].Body.Element(n + "patientToUpdate");
            // The unchanged Vorname is sent alongside the edits, and the enum is written by member
            // name.
            Assert.Equal(("P7", "Eva", "Muster-Lang", "AN_KUNDE_LIEFERN"), ((string)sent.Element(n + "ID"), (string)sent.Element(n + "Vorname"),
                (string)sent.Element(n + "Nachname"), (string)sent.Element(n + "WunschLieferArt")));
            Assert.Equal(0, updated.Body.UpdatePatientResult);
        }

        [Fact]
        public async Task OrderHistory_ListsTheOrders_AndLoadsThePositionsOfTheChosenOne()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "GetCustomerOrders"
                ? $"<GetCustomerOrdersResponse xmlns=\"{Ns}\"><GetCustomerOrdersResult>0</GetCustomerOrdersResult><orders><Order><ID>O1</ID><SupplierID>apo1</SupplierID>" +
                  "<CustomerID>kunde1</CustomerID><Datum>2024-03-05T10:00:00</Datum><AnzahlPositionen>2</AnzahlPositionen><Freitext>bitte klingeln</Freitext>" +
                  "<FK_Patient>P7</FK_Patient><Lieferadresse><ID>P7</ID><Vorname>Eva</Vorname><Nachname>Muster</Nachname><Ort>Kiel</Ort></Lieferadresse>" +
                  "<HasRezeptfotos>true</HasRezeptfotos><WawiStatus><OrderId>3f2504e0-4f89-11d3-9a0c-0305e82c3301</OrderId><Status>Abholbereit</Status>" +
                  "<Datum>2024-03-06T08:00:00</Datum></WawiStatus></Order></orders></GetCustomerOrdersResponse>"
                : $"<GetCustomerOrderPositionsResponse xmlns=\"{Ns}\"><GetCustomerOrderPositionsResult>0</GetCustomerOrderPositionsResult><positions><OrderDetails>" +
                  "<Guid>P1</Guid><ArticleGuid>A1</ArticleGuid><Pzn>1234567</Pzn><Bezeichnung>Aspirin</Bezeichnung><Menge>2</Menge><Preis>3.5</Preis>" +
                  "</OrderDetails></positions></GetCustomerOrderPositionsResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            // The answer holds a single order with a nested delivery address and warehouse status.
            Order order = (await client.GetCustomerOrdersAsync()).Body.orders.Single();
            // The order's ID is passed on as the orderID parameter, checked below.
            OrderDetails position = (await client.GetCustomerOrderPositionsAsync(order.ID)).Body.positions.Single();
            client.Close();

            // PatientGroupKey is built from Lieferadresse in the same Nachname, Vorname (Ort) form
            // as for patients. AnzahlPositionen is the count from the answer (2), not the number
            // of positions loaded later (1).
            Assert.Equal((new DateTime(2024, 3, 5, 10, 0, 0), 2, "Muster, Eva (Kiel)", "bitte klingeln", true),
                (order.Datum, order.AnzahlPositionen, order.PatientGroupKey, order.Freitext, order.HasRezeptfotos));
            // OrderId stays a string, and Status parses from the enum member's name.
            Assert.Equal(("3f2504e0-4f89-11d3-9a0c-0305e82c3301", WawiOrderStatus.Abholbereit), (order.WawiStatus.OrderId, order.WawiStatus.Status));
            Assert.Equal("O1", (string)responder.Requests[1].Body.Element(XName.Get("orderID", Ns)));
            Assert.Equal(("Aspirin", 1234567, 2, 3.5), (position.Bezeichnung, position.Pzn, position.Menge, position.Preis));
        }

        [Fact]
        public async Task Statistics_BasketStatisticsAndPharmacyOrderStatisticsParseTheRowsForTheChosenSpan()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "GetWarenkorbStatistiken"
                ? $"<GetWarenkorbStatistikenResponse xmlns=\"{Ns}\"><GetWarenkorbStatistikenResult>0</GetWarenkorbStatistikenResult><bestellungen><WarenkorbStatistik>" +
                  "<BestellDatum>2024-03-05T00:00:00</BestellDatum><AnzahlBestellungen>2</AnzahlBestellungen><AnzahlPositionen>5</AnzahlPositionen><Wert>12345</Wert>" +
                  "</WarenkorbStatistik></bestellungen></GetWarenkorbStatistikenResponse>"
                : $"<GetApoBestellstatistikResponse xmlns=\"{Ns}\"><GetApoBestellstatistikResult>0</GetApoBestellstatistikResult><orderRows><ApoBestellStatistikZeile>" +
                  "<WarenkorbID>K1</WarenkorbID><SubSupplierID>S1</SubSupplierID><Kundenname>kunde1</Kundenname><Bestelldatum>2024-03-05T10:00:00</Bestelldatum>" +
                  "<Freitext>eilig</Freitext><PZN>1234567</PZN><Artikelname>Aspirin</Artikelname><Bestellmenge>2</Bestellmenge><Bestellpreis>700</Bestellpreis>" +
                  "<HasRezeptfotos>true</HasRezeptfotos><Supplier><Nachname>Großhandel Nord</Nachname></Supplier></ApoBestellStatistikZeile></orderRows>" +
                  "</GetApoBestellstatistikResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            // The first span ends one millisecond before midnight, so the end time has a 999 ms
            // fraction.
            WarenkorbStatistik day = (await client.GetWarenkorbStatistikenAsync(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59, 999), "apo1"))
                .Body.bestellungen.Single();
            // The second span ends at whole seconds, with no milliseconds.
            ApoBestellStatistikZeile row = (await client.GetApoBestellstatistikAsync(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59)))
                .Body.orderRows.Single();
            client.Close();

            // The fraction .999 is written only because the end time has milliseconds. The second
            // request, checked two lines below, shows no fraction.
            Assert.Equal(new[] { "dteStart=2024-03-01T00:00:00", "dteEnd=2024-03-31T23:59:59.999", "customerUsername=apo1" },
                responder.Requests[0].Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));
            // Wert parses as the integer 12345 exactly as sent, with no scaling.
            Assert.Equal((new DateTime(2024, 3, 5), 2, 5, 12345), (day.BestellDatum, day.AnzahlBestellungen, day.AnzahlPositionen, day.Wert));
            Assert.Equal(new[] { "startDate=2024-03-01T00:00:00", "endDate=2024-03-31T23:59:59" },
                responder.Requests[1].Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));
            // LieferantNiceName is expected to be the Supplier's Nachname. Bestellpreis stays the
            // integer 700 as sent.
            Assert.Equal(("K1", "kunde1", "Großhandel Nord", 1234567, "Aspirin", 2, 700, "eilig", true),
                (row.WarenkorbID, row.Kundenname, row.LieferantNiceName, row.PZN, row.Artikelname, row.Bestellmenge, row.Bestellpreis, row.Freitext, row.HasRezeptfotos));
            Assert.Equal(new DateTime(2024, 3, 5, 10, 0, 0), row.Bestelldatum);
        }

        [Fact]
        public async Task StartPage_NewsParseTitleDateAndText()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => ($"<GetNewsResponse xmlns=\"{Ns}\"><GetNewsResult>0</GetNewsResult><news><NewsMessage>" +
                "<ID>N1</ID><Title>Neue Preise</Title><Body>Ab März gelten neue Preise.</Body><CreateDate>2024-03-01T08:00:00</CreateDate></NewsMessage></news></GetNewsResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            GetNewsResponse news = await client.GetNewsAsync();
            client.Close();

            // GetNews takes no parameters; the request body is only the operation element in the
            // service namespace.
            Assert.Equal(XName.Get("GetNews", Ns), responder.Requests.Single().Body.Name);
            NewsMessage message = news.Body.news.Single();
            // CreateDate parses from the answer's local time text, and Body is the message text,
            // not the SOAP Body.
            Assert.Equal(("N1", "Neue Preise", "Ab März gelten neue Preise.", new DateTime(2024, 3, 1, 8, 0, 0)), (message.ID, message.Title, message.Body, message.CreateDate));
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
            // The string items inherit the answer's default namespace and are read in document
            // order into NewsBlocks.
            Assert.Equal(new[] { "Neu: Rezeptfotos", "Behoben: Druck der Bestellung" }, news.Body.news.NewsBlocks);
        }

        [Fact]
        public async Task CompanyAccount_RequestFindsTheCompanyWithItsAddress_AndActivationSendsTheFormsValues()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "GetUserAccountForEmailDomain"
                ? $"<GetUserAccountForEmailDomainResponse xmlns=\"{Ns}\"><GetUserAccountForEmailDomainResult>0</GetUserAccountForEmailDomainResult><result><Name>firma</Name>" +
                  "<Role>Firmenkunde</Role><Profile><Nachname>Firma GmbH</Nachname><Strasse>Hafenstr. 1</Strasse><Plz>24103</Plz><Ort>Kiel</Ort></Profile>" +
                  "</result></GetUserAccountForEmailDomainResponse>"
                : $"<ActivateCustomerAccountResponse xmlns=\"{Ns}\"><ActivateCustomerAccountResult>-14</ActivateCustomerAccountResult></ActivateCustomerAccountResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            // Account name, password, requested user name and requested e-mail are passed in this
            // order, which the assertion below checks.
            User firma = (await client.GetUserAccountForEmailDomainAsync("firma", "geheim", "meier", "meier@firma.example")).Body.result;
            ActivateCustomerAccountResponse activated = await client.ActivateCustomerAccountAsync("meier", "neu123", "meier@firma.example", "SCHLUESSEL");
            client.Close();

            Assert.Equal(new[] { "accountName=firma", "accountPassword=geheim", "requestedUsername=meier", "requestedEmail=meier@firma.example" },
                responder.Requests[0].Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));
            // Strasse, Plz and Ort appear only in the answer's Profile, so the User properties
            // read through to it. On User, Plz is a string.
            Assert.Equal(("firma", "Hafenstr. 1", "24103", "Kiel"), (firma.Name, firma.Strasse, firma.Plz, firma.Ort));
            Assert.Equal(new[] { "userName=meier", "newPass=neu123", "newEmail=meier@firma.example", "activationKey=SCHLUESSEL" },
                responder.Requests[1].Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));
            // Result -14 is passed through unchanged as the call's result.
            Assert.Equal(-14, activated.Body.ActivateCustomerAccountResult);
        }

        [Fact]
        public async Task SubSuppliers_LoadWithTheirVisibleArticles_AndAnEditedProfileIsSaved()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "GetAllSubSuppliers"
                ? $"<GetAllSubSuppliersResponse xmlns=\"{Ns}\"><GetAllSubSuppliersResult>0</GetAllSubSuppliersResult><supSupplierProfiles><SubSupplierUserProfile>" +
                  "<Key>S1</Key><Nachname>Großhandel Nord</Nachname><Email>info@gh.example</Email><EmailXml>xml@gh.example</EmailXml><Strasse>Hafenstr. 1</Strasse>" +
                  "<Plz>24103</Plz><Ort>Kiel</Ort><AssignedArticles><SubSupplierArticle><ArticleId>A1</ArticleId><SubSupplierId>S1</SubSupplierId><PZN>1234567</PZN>" +
                  "<Bezeichnung>Aspirin</Bezeichnung></SubSupplierArticle></AssignedArticles></SubSupplierUserProfile></supSupplierProfiles></GetAllSubSuppliersResponse>"
                : $"<UpdateSubSupplierResponse xmlns=\"{Ns}\"><UpdateSubSupplierResult>0</UpdateSubSupplierResult></UpdateSubSupplierResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            SubSupplierUserProfile supplier = (await client.GetAllSubSuppliersAsync()).Body.supSupplierProfiles.Single();
            // The assigned articles parse from the nested list in the supplier profile.
            SubSupplierArticle article = supplier.AssignedArticles.Single();
            Assert.Equal(("Großhandel Nord", "info@gh.example", "xml@gh.example", "Hafenstr. 1", "24103", "Kiel"),
                (supplier.Nachname, supplier.Email, supplier.EmailXml, supplier.Strasse, supplier.Plz, supplier.Ort));
            // The assigned list hides the articles whose IsVisible is false.
            Assert.Equal(("Aspirin", 1234567, true), (article.Bezeichnung, article.PZN, article.IsVisible));
            // Only Nachname changes. The update still sends the whole profile, including its
            // assigned articles.
            supplier.Nachname = "Großhandel Nord GmbH";
            // The two flags travel as the parameters updateProfile and updateArtikels, here true
            // and false.
            UpdateSubSupplierResponse updated = await client.UpdateSubSupplierAsync(supplier, true, false);
            client.Close();

            XNamespace n = Ns;
            XElement update = responder.Requests[1].Body;
            XElement sent = update.Element(n + "supSupplierProfile");
            // Key, the new Nachname and the assigned article's ArticleId are read from the sent
            // profile. The flags are read from the operation element itself.
            Assert.Equal(("S1", "Großhandel Nord GmbH", "A1", "true", "false"), ((string)sent.Element(n + "Key"), (string)sent.Element(n + "Nachname"),
                (string)sent.Element(n + "AssignedArticles").Element(n + "SubSupplierArticle").Element(n + "ArticleId"),
                (string)update.Element(n + "updateProfile"), (string)update.Element(n + "updateArtikels")));
            Assert.Equal(0, updated.Body.UpdateSubSupplierResult);
        }

        [Fact]
        public async Task PriceListsAndOwnArticles_AddingAnArticleReturnsItsPriceListEntry_AndAnOwnArticleSendsPznAndName()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "AddPriceListArticle"
                ? $"<AddPriceListArticleResponse xmlns=\"{Ns}\"><AddPriceListArticleResult>0</AddPriceListArticleResult><newDetails><ArticleGuid>A1</ArticleGuid>" +
                  "<PriceListGuid>PL1</PriceListGuid><Pzn>1234567</Pzn><HauslistenVK>4.5</HauslistenVK></newDetails></AddPriceListArticleResponse>"
                : $"<AddEigenArticleResponse xmlns=\"{Ns}\"><AddEigenArticleResult>0</AddEigenArticleResult></AddEigenArticleResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            ArticleDetails article = new ArticleDetails() { ArticleGuid = "A1", Pzn = 1234567, Bezeichnung = "Aspirin", VK = 4.5 };
            // HauslistenVK is copied from VK before sending. XML serialization is
            // culture-invariant, so 4.5 is written with a point whatever the thread culture is.
            article.HauslistenVK = article.VK;
            // The answer returns the stored price list entry, including the PriceListGuid the
            // local article did not have.
            ArticleDetails entry = (await client.AddPriceListArticleAsync(article, "kunde1")).Body.newDetails;
            AddEigenArticleResponse own = await client.AddEigenArticleAsync(9999999, "Hausmischung");
            client.Close();

            XNamespace n = Ns;
            XElement add = responder.Requests[0].Body;
            Assert.Equal(("A1", "4.5", "kunde1"), ((string)add.Element(n + "article").Element(n + "ArticleGuid"),
                (string)add.Element(n + "article").Element(n + "HauslistenVK"), (string)add.Element(n + "customer")));
            Assert.Equal(("A1", "PL1"), (entry.ArticleGuid, entry.PriceListGuid));
            // The own article is sent as two plain parameters, an int pzn and a name.
            Assert.Equal(new[] { "pzn=9999999", "name=Hausmischung" },
                responder.Requests[1].Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));
            Assert.Equal(0, own.Body.AddEigenArticleResult);
        }

        [Fact]
        public async Task MailTemplates_LoadTheCustomersTemplate_AndSaveTheEditedText()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "GetEmailTemplate"
                ? $"<GetEmailTemplateResponse xmlns=\"{Ns}\"><GetEmailTemplateResult>0</GetEmailTemplateResult><templateText>Hallo {{Name}}</templateText></GetEmailTemplateResponse>"
                : $"<SetEmailTemplateResponse xmlns=\"{Ns}\"><SetEmailTemplateResult>0</SetEmailTemplateResult></SetEmailTemplateResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            string template = (await client.GetEmailTemplateAsync("kunde1")).Body.templateText;
            // The saved text is the loaded template with a sentence appended. Both parameters are
            // checked below.
            SetEmailTemplateResponse saved = await client.SetEmailTemplateAsync("kunde1", template + ", Ihre Bestellung ist da.");
            client.Close();

            Assert.Equal("Hallo {Name}", template);
            Assert.Equal(new[] { "targetUsername=kunde1" },
                responder.Requests[0].Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));
            Assert.Equal(new[] { "targetUsername=kunde1", "templateText=Hallo {Name}, Ihre Bestellung ist da." },
                responder.Requests[1].Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value));
            Assert.Equal(0, saved.Body.SetEmailTemplateResult);
        }

        [Fact]
        public async Task NewsAdministration_SavesTheMessageForOneCustomer_AndReadsTheNewList()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => ($"<SetNewsResponse xmlns=\"{Ns}\"><SetNewsResult>0</SetNewsResult><newNews><NewsMessage>" +
                "<ID>N2</ID><Title>Urlaub</Title><Body>Vom 1. bis 5. April geschlossen.</Body><TargetUserName>kunde1</TargetUserName>" +
                "<CreateDate>2024-03-05T10:00:00</CreateDate></NewsMessage></newNews></SetNewsResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            // The message object is sent whole as the news parameter. ID, Title, Body and
            // TargetUserName are asserted below.
            SetNewsResponse saved = await client.SetNewsAsync(new NewsMessage()
            {
                ID = Guid.Empty.ToString(), Title = "Urlaub", Body = "Vom 1. bis 5. April geschlossen.", TargetUserName = "kunde1", CreateDate = new DateTime(2024, 3, 5, 10, 0, 0)
            });
            client.Close();

            XNamespace n = Ns;
            XElement sent = responder.Requests.Single().Body.Element(n + "news");
            Assert.Equal((Guid.Empty.ToString(), "Urlaub", "Vom 1. bis 5. April geschlossen.", "kunde1"), ((string)sent.Element(n + "ID"),
                (string)sent.Element(n + "Title"), (string)sent.Element(n + "Body"), (string)sent.Element(n + "TargetUserName")));
            // The answer returns the saved message list, with the ID and CreateDate the answer
            // gives.
            NewsMessage message = saved.Body.newNews.Single();
            Assert.Equal(("N2", "Urlaub", "kunde1", new DateTime(2024, 3, 5, 10, 0, 0)), (message.ID, message.Title, message.TargetUserName, message.CreateDate));
        }

        [Fact]
        public async Task CustomerRightsAndShipping_SaveTheGrantedRights_AndReadTheShippingCostInEuros()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "SetRightsForUser"
                ? $"<SetRightsForUserResponse xmlns=\"{Ns}\"><SetRightsForUserResult>0</SetRightsForUserResult></SetRightsForUserResponse>"
                : $"<GetVersandDatenResponse xmlns=\"{Ns}\"><GetVersandDatenResult>0</GetVersandDatenResult><versanddaten><FK_Owner>K7</FK_Owner>" +
                  "<IsNewDataset>false</IsNewDataset><Versandkosten>495</Versandkosten><Kommentar>ab 50 Euro frei</Kommentar></versanddaten></GetVersandDatenResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            CustomerProfile profile = new CustomerProfile()
            {
                Key = "K7", Username = "kunde1",
                Rights = new ObservableCollection<Right>() { new Right() { Id = "R1", Name = "IsOrderAllowed", VisibleName = "Bestellen", Sorting = 1 } }
            };
            // Only the profile's Key and its Rights collection are passed, as userKey and rights.
            SetRightsForUserResponse rights = await client.SetRightsForUserAsync(profile.Key, profile.Rights);
            VersandDaten versand = (await client.GetVersandDatenAsync(profile.Key)).Body.versanddaten;
            client.Close();

            XNamespace n = Ns;
            XElement set = responder.Requests[0].Body;
            XElement right = set.Element(n + "rights").Element(n + "Right");
            // Each right is written as a Right element with its Id and Name.
            Assert.Equal(("K7", "R1", "IsOrderAllowed"), ((string)set.Element(n + "userKey"), (string)right.Element(n + "Id"), (string)right.Element(n + "Name")));
            Assert.Equal(0, rights.Body.SetRightsForUserResult);
            Assert.Equal("K7", (string)responder.Requests[1].Body.Element(n + "customer"));
            // Versandkosten arrives as 495 and VersandkostenDouble is expected to be 4.95, that
            // is, the stored integer divided by 100.
            Assert.Equal(("K7", false, 4.95, "ab 50 Euro frei"), (versand.FK_Owner, versand.IsNewDataset, versand.VersandkostenDouble, versand.Kommentar));
        }

        [Fact]
        public async Task PharmacyAndRoleAdministration_ListsThePharmacies_AndMovesACustomerIntoABasketRole()
        {
            using SoapResponder responder = new SoapResponder((operation, _) => (operation == "GetApothekenUsers"
                ? $"<GetApothekenUsersResponse xmlns=\"{Ns}\"><GetApothekenUsersResult>0</GetApothekenUsersResult><apos><Apotheke><ID>APO1</ID><Name>Linden-Apotheke</Name>" +
                  "<Ort>Kiel</Ort><IsTestzugang>false</IsTestzugang><TestphaseEnde>2024-01-31T00:00:00</TestphaseEnde><TestphaseAnfang>2024-01-01T00:00:00</TestphaseAnfang>" +
                  "<Installationsdatum>2024-01-01T00:00:00</Installationsdatum><Kuendigungsdatum>2025-12-31T00:00:00</Kuendigungsdatum><FkGeschaeftsstelle>3</FkGeschaeftsstelle>" +
                  "<IsApproved>true</IsApproved><Username>apo1</Username></Apotheke></apos></GetApothekenUsersResponse>"
                : $"<UpdateBestellgruppeResponse xmlns=\"{Ns}\"><UpdateBestellgruppeResult>0</UpdateBestellgruppeResult></UpdateBestellgruppeResponse>", null));

            ServiceSoapClient client = CreateClient(responder.Uri);
            // The answer holds a single pharmacy, with its test phase and contract dates parsed
            // along with it.
            Apotheke apo = (await client.GetApothekenUsersAsync()).Body.apos.Single();
            CustomerProfile customer = new CustomerProfile() { Key = "K7", Username = "kunde1", SuperProfileId = Guid.Empty.ToString() };
            RoleDetailsWithCustomers role = new RoleDetailsWithCustomers() { ID = "R2", DisplayName = "Station 2", AssociatedCustomers = new ObservableCollection<CustomerProfile>() };
            // The pharmacy's ID from the list, the customer and the target role are passed as
            // apoId, customer and newRole.
            UpdateBestellgruppeResponse moved = await client.UpdateBestellgruppeAsync(apo.ID, customer, role);
            client.Close();

            // DisplayName is the pharmacy's Name followed by its Username in parentheses.
            Assert.Equal(("APO1", "Linden-Apotheke (apo1)", "Kiel", true), (apo.ID, apo.DisplayName, apo.Ort, apo.IsApproved));
            XNamespace n = Ns;
            XElement update = responder.Requests[1].Body;
            Assert.Equal(("APO1", "K7", "kunde1", "R2"), ((string)update.Element(n + "apoId"), (string)update.Element(n + "customer").Element(n + "Key"),
                (string)update.Element(n + "customer").Element(n + "Username"), (string)update.Element(n + "newRole").Element(n + "ID")));
            Assert.Equal(0, moved.Body.UpdateBestellgruppeResult);
        }

        [Fact]
        public void Basket_SumsUnitPriceTimesQuantity_AndBecomesTheOrderOfThePrescriptionView()
        {
            WarenkorbObject korb = new WarenkorbObject() { GUID = "K1" };
            korb.Positionen.Add(new OrderDetails() { Bezeichnung = "Aspirin", Menge = 2, Preis = 3.5 });
            korb.Positionen.Add(new OrderDetails() { Bezeichnung = "Ibuprofen", Menge = 3, Preis = 10 });
            // The sums are read only after CalculateSumValues. Adding positions alone is not
            // relied on to update them.
            korb.CalculateSumValues();
            // The quantities 2 + 3 give 5.
            Assert.Equal(5, korb.GesamtMenge);
            // 2 × 3.5 + 3 × 10 = 7 + 30 = 37, compared to six decimal places so floating rounding
            // cannot fail the check.
            Assert.Equal(37.0, korb.GesamtPreis, 6);

            Order order = korb.ToOrder();
            // The order's positions are the basket's items in the same order.
            Assert.Equal(korb.Positionen, order.Positionen);
            // AnzahlPositionen counts the positions (2), not the summed quantity (5).
            Assert.Equal(2, order.AnzahlPositionen);
            Assert.Null(order.FK_Patient);
            // Without an associated patient, FK_Patient is null and the group key is this fixed
            // text.
            Assert.Equal("Keine Lieferadresse/Patient", order.PatientGroupKey);
            // The basket is refilled in place when it reloads; the order shown keeps its positions.
            korb.Positionen.Clear();
            // The order still holds two positions after the basket's list is cleared, so ToOrder
            // gave it a collection of its own.
            Assert.Equal(2, order.Positionen.Count);

            korb.AssociatedPatient = new Patient() { ID = "P7", Nachname = "Muster", Vorname = "Eva", Ort = "Kiel" };
            // ToOrder must run again. The order built earlier does not pick up the patient
            // assigned afterwards.
            order = korb.ToOrder();
            Assert.Equal("P7", order.FK_Patient);
            // With a patient, FK_Patient is the patient's ID and the group key takes the Nachname,
            // Vorname (Ort) form.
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
            // Plz and KundenNummer parse as ints from the profile answer.
            Assert.Equal(("K7", "meier", "Eva", "Meier", 24103, "Kiel", 42, "0431 123"),
                (profile.Key, profile.Username, profile.Vorname, profile.Nachname, profile.Plz, profile.Ort, profile.KundenNummer, profile.Telefon));
            // The address edits do not enter DisplayName, as the unchanged value asserted below
            // shows.
            profile.Strasse = "Am Markt 2";
            profile.Plz = 25813;
            profile.Ort = "Husum";
            // DisplayName is Vorname, a space and Nachname, then Username in parentheses.
            Assert.Equal("Eva Meier (meier)", profile.DisplayName);
            profile.Nachname = "Meier-Lund";
            // DisplayName is recomputed from the current Nachname on each read.
            Assert.Equal("Eva Meier-Lund (meier)", profile.DisplayName);
            UpdateCustomerProfileResponse updated = await client.UpdateCustomerProfileAsync(profile);
            client.Close();

            XNamespace n = Ns;
            XElement sent = responder.Requests[1].Body.Element(n + "profile");
            // The edited Plz 25813 is written as the text 25813, together with the new Strasse and
            // Ort.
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
            // The three calls are awaited in this order. Requests follows the same order, and
            // results keeps their result codes.
            int[] results =
            {
                (await client.UpdateCustomerProfileAsync(customer)).Body.UpdateCustomerProfileResult,
                (await client.RemoveCustomerAsync(customer.Key)).Body.RemoveCustomerResult,
                (await client.SendCustomerLoginAsync(customer.Username)).Body.SendCustomerLoginResult
            };
            client.Close();

            XNamespace n = Ns;
            XElement sent = responder.Requests[0].Body.Element(n + "profile");
            // IsLocked false is written as an element, and the int fields are written as plain
            // digits.
            Assert.Equal(("false", "123456789", "987654321", "Praxis 2. OG"), ((string)sent.Element(n + "IsLocked"), (string)sent.Element(n + "Arztnr"),
                (string)sent.Element(n + "Betriebsstaettennr"), (string)sent.Element(n + "Adresszusatz")));
            // Skip(1) drops the profile update. Each remaining request is rendered as
            // operation:name=value, so the customer's Key and Username are checked against the
            // right operation.
            Assert.Equal(new[] { "RemoveCustomer:customer=K7", "SendCustomerLogin:customerName=kunde1" }, responder.Requests.Skip(1)
                .Select(r => r.Operation + ":" + string.Join(",", r.Body.Elements().Select(e => (e.Name.Namespace == Ns ? e.Name.LocalName : e.Name.ToString()) + "=" + e.Value))));
            // All three calls return the 0 sent by the generic reply.
            Assert.Equal(new[] { 0, 0, 0 }, results);
        }

        [Fact]
        public void UserEdit_CancelRestoresUserAndProfileInPlace()
        {
            // The user's Ort lives in the nested UserProfile, which the cancel below must also
            // restore.
            User user = new User() { Name = "apo1", EMail = "info@apotheke.example", Profile = new UserProfile() { Ort = "Kiel" } };
            UserProfile profile = user.Profile;
            // Changes made after this call, on the user and on its profile, are expected to be
            // undone by CancelEdit.
            user.BeginEdit();
            user.Name = "apo2";
            user.Profile.Ort = "Husum";
            user.CancelEdit();
            // Both the user's Name and the nested profile's Ort are back to their values from
            // before BeginEdit.
            Assert.Equal(("apo1", "Kiel"), (user.Name, user.Profile.Ort));
            // The profile editor listens on this profile instance, so it must be restored, not replaced.
            Assert.Same(profile, user.Profile);
        }
    }
}

// The service layer reaches two names of 001's WPF part, which does not compile on net10.0.
// These compile-only placeholders fail loudly should a test ever reach them.
namespace MiniWebShop
{
    /// <summary>
    /// Its one member throws on every read.
    /// </summary>
    internal static class App
    {
        /// <summary>
        /// Reading it throws NotSupportedException, so a test that reaches an e-mail check fails
        /// with that exception instead of validating.
        /// </summary>
        internal static string EMAIL_VALIDATE_MULTI_REGEX => throw new NotSupportedException("WPF part of 001");
    }
}

namespace MiniWebShop.Pages.Profil
{
    public static class ProfilePanel
    {
        public static class UserProfilePlzValidator
        {
            /// <summary>
            /// Throws NotSupportedException for any argument, including null, so no postal code
            /// check can pass or fail quietly.
            /// </summary>
            public static bool Validate(string plz) => throw new NotSupportedException("WPF part of 001");
        }
    }
}

// ApoBestellStatistikZeile compiles in with these: it imports a Telerik namespace and groups its
// prices through 009's WPF euro converter.
namespace Telerik.Windows.Data
{
}

namespace System.Windows.Data
{
    /// <summary>
    /// Declares only Convert, the one member the euro converter below implements.
    /// </summary>
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
    }
}

namespace Galtania.Silverlight.Extensions.Converters
{
    /// <summary>
    /// Implements the interface with a Convert that always throws.
    /// </summary>
    public class EuroCurrencyConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Throws NotSupportedException for every input, so grouping prices through this converter
        /// fails at once.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException("WPF part of 009");
    }
}
