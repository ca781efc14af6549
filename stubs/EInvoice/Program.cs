// Stands in for the e-invoice providers' services, which can't be had here (the library's
// EInvoiceService picks one by the setting efatura_firma: 0 Kolaysoft, 1 EDM, 2 Turkcell):
//   EDM's SOAP service (App.config endpoint "EFaturaEDMPort") at /edm,
//   Kolaysoft's SOAP services "InvoiceWS", "QueryDocumentWS", "UserServiceWS", "EArchiveInvoiceWS" at
//   /kolaysoft/invoice, /kolaysoft/query, /kolaysoft/user, /kolaysoft/earchive,
//   Turkcell's REST service (appSetting "TurkcellEFaturaService" names this root) at /v1/... and /v2/...
// Usage: EInvoiceStub.exe PORT USERSFILE
// USERSFILE is JSON: { "users": [ { "vkn", "title", "pk": [receiving aliases], "gb": [sending aliases],
//   and for an account of its own: "username", "password" (Kolaysoft, EDM), "apiKey" (Turkcell),
//   "credits", "efatura": [prefixes], "earsiv": [prefixes], "name", "surname", "email", "taxOffice",
//   "registerNumber" } ] }: the registered e-invoice users and the accounts that sign in.
// Listens on http://127.0.0.1:PORT/ and answers the operations the clients call, as the clients send and
// read them. Each provider keeps what its accounts send, in memory, by UUID, with a record number it
// gives: an e-invoice sent to a registered alias (Turkcell: the customer's first alias) is delivered into
// that user's inbox (GİB code 1300; an unregistered alias gives 1181), a commercial one (TICARIFATURA)
// waits for the receiver's answer (KABUL/RED); an e-archive invoice is signed. Statuses, lists,
// contents (XML, or HTML and PDF made from the invoice), last numbers, credits (the account's "credits"
// less the invoices it sent), cancels, answers and read marks come from what is kept. Kolaysoft takes the
// credentials from the Username/Password headers (a wrong pair gets its error code), EDM from Login, whose
// session the later calls carry (a call without a live session gets fault 10011), Turkcell from the
// x-api-key header (401). Turkcell answers an invoice it takes with its id, number and an empty warning
// list (uyarı), one it refuses with the warnings; it keeps the app type (appType) an invoice is posted
// with, which its lists give and filter on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace EInvoiceStub
{
    public static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        class User
        {
            public string Vkn, Title, Username, Password, ApiKey, Name, Surname, Email, TaxOffice, RegisterNumber;
            public int Credits;
            public List<string> Pk, Gb, EFatura, EArsiv;
        }

        /// <summary>One invoice as one account holds it: sent (outbox or e-archive) or received (inbox).</summary>
        class Doc
        {
            public int No;
            public string Provider, Uuid, Id, Profile, TypeCode, Currency, SenderVkn, SenderTitle, SenderUrn,
                ReceiverVkn, ReceiverTitle, ReceiverUrn, Answer, Xml;
            public User Owner;
            public bool Incoming, Archive, Draft, Delivered, Cancelled, Read;
            public DateTime IssueDate, Created;
            public decimal Payable, TaxExclusive, Tax, LineExtension, Allowance;
            public Doc Twin;
            public int? AppType;
            public bool Commercial => Profile == "TICARIFATURA";
        }

        static List<User> Users;
        static readonly List<Doc> Docs = new List<Doc>();
        static readonly Dictionary<string, User> EdmSessions = new Dictionary<string, User>();
        static int _lastNo;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: EInvoiceStub PORT USERSFILE");
                return 2;
            }
            Users = Json(File.ReadAllText(args[1])).Element("users").Elements().Select(u => new User
            {
                Vkn = Str(u, "vkn"), Title = Str(u, "title"), Username = Str(u, "username"), Password = Str(u, "password"),
                ApiKey = Str(u, "apiKey"), Name = Str(u, "name"), Surname = Str(u, "surname"), Email = Str(u, "email"),
                TaxOffice = Str(u, "taxOffice"), RegisterNumber = Str(u, "registerNumber"),
                Credits = int.Parse(Str(u, "credits") ?? "0"),
                Pk = List(u, "pk"), Gb = List(u, "gb"), EFatura = List(u, "efatura"), EArsiv = List(u, "earsiv")
            }).ToList();

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"E-invoice providers' stand-in listening on 127.0.0.1:{args[0]}");
            while (true)
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                string path = context.Request.Url.AbsolutePath;
                try
                {
                    if (path.StartsWith("/edm"))
                        Edm(context, XElement.Parse(body).Element(Soap + "Body").Elements().First());
                    else if (path.StartsWith("/kolaysoft/"))
                        Kolaysoft(context, path.Substring(11), XElement.Parse(body).Element(Soap + "Body").Elements().First());
                    else
                        Turkcell(context, path, body);
                }
                catch (Exception e)
                {
                    Answer(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.ToString()));
                }
            }
        }

        // ---------------- Kolaysoft ----------------

        static void Kolaysoft(HttpListenerContext context, string service, XElement op)
        {
            bool archive = service == "earchive";
            XNamespace ns = op.Name.Namespace;
            var user = Account(context.Request.Headers["Username"], context.Request.Headers["Password"]);
            var answer = new XElement(ns + (op.Name.LocalName + "Response"));
            // The e-archive service's answers are unqualified, the others' are in the service's namespace.
            XName ret = archive ? "return" : ns + "return";
            string refused = "Kullanıcı adı veya şifre hatalı.";
            switch (op.Name.LocalName)
            {
                case "sendInvoice":
                case "updateInvoice":
                {
                    var results = new List<object[]>();
                    foreach (var input in op.Descendants().Where(d => d.Name.LocalName == "xmlContent").Select(d => d.Parent))
                    {
                        string uuid = Val(input, "documentUUID");
                        Doc kept = Find("Kolaysoft", user, false, uuid);
                        string code = user == null ? "001" : op.Name.LocalName == "sendInvoice" ? (kept == null ? "000" : "003") : (kept == null ? "002" : "000");
                        if (code == "000")
                            Store("Kolaysoft", user, archive, false, Val(input, "sourceUrn"), Val(input, "destinationUrn"), Val(input, "xmlContent"));
                        results.Add(EntResponse(code, code == "000" ? "Belge alındı." : code == "001" ? refused : code == "002" ? uuid + " bulunamadı." : uuid + " daha önce gönderilmiş."));
                    }
                    // The e-archive service gives a "return" for each item, the others one "return" holding the items.
                    answer.Add(archive ? results.Select(r => new XElement(ret, r)) : (object)new XElement(ret, results.Select(r => new XElement(ns + "EntResponse", r))));
                    break;
                }
                case "cancelInvoice":
                {
                    Doc doc = Find("Kolaysoft", user, false, Val(op, "invoiceUuid"));
                    if (doc != null)
                        doc.Cancelled = true;
                    string ok = archive ? "0" : "000";
                    answer.Add(new XElement(ret, EntResponse(user == null ? "001" : doc == null ? "002" : ok, user == null ? refused : doc == null ? "Belge bulunamadı." : "Belge iptal edildi.")));
                    break;
                }
                case "setDocumentFlag":
                {
                    Doc doc = Find("Kolaysoft", user, Val(op, "document_direction") == "GELEN", Val(op, "document_uuid"));
                    if (doc != null && Val(op, "flag_name") == "OKUNDU")
                        doc.Read = Val(op, "flag_value") == "1";
                    answer.Add(new XElement(ret, EntResponse(user == null ? "001" : doc == null ? "002" : "0", user == null ? refused : doc == null ? "Belge bulunamadı." : "İşaretlendi.")));
                    break;
                }
                case "sendAppResponse":
                {
                    Doc doc = Find("Kolaysoft", user, true, Val(op, "documentUUID"));
                    string error = user == null ? refused : AnswerInvoice(doc, Val(op, "responseCode"));
                    answer.Add(new XElement(ret, EntResponse(error == null ? "000" : user == null ? "001" : "003", error ?? "Yanıt gönderildi.")));
                    break;
                }
                case "GetDraftDocumentPreview":
                    answer.Add(new XElement(ret, EntResponse(user == null ? "001" : "000", user == null ? refused : "Önizleme hazır."),
                        user == null ? null : new XElement("content", Convert.ToBase64String(Render(Parse(new Doc(), Val(op, "xmlContent")), Val(op, "previewType")) ?? new byte[0]))));
                    break;
                case "getCustomerCreditCount":
                    answer.Add(new XElement(ret, EntResponse(user == null ? "001" : "000", user == null ? refused : "Kredi sorgulandı."),
                        new XElement("remainCredit", user == null ? 0 : Credits("Kolaysoft", user))));
                    break;
                case "getCustomerGBList":
                    answer.Add(new XElement(ret, QueryState(user), user?.Gb.Select(a => new XElement("users", new XElement("etiket", a)))));
                    break;
                case "QueryUsers":
                case "GetPKList":
                {
                    var pk = Users.Where(u => u.Vkn == Val(op, "vkn_tckn")).SelectMany(u => u.Pk).ToList();
                    answer.Add(new XElement(ret, QueryState(user), new XElement("userCount", user == null ? 0 : pk.Count),
                        user == null ? null : pk.Select(a => new XElement("users", new XElement("etiket", a)))));
                    break;
                }
                case "musteriGetir":
                {
                    var customer = Users.FirstOrDefault(u => u.Vkn == Val(op, "vknTckn") && u.Username != null);
                    answer.Add(new XElement(ret, user == null ? new XElement("hataMesaji", refused) : customer == null ? new XElement("hataMesaji", Val(op, "vknTckn") + " için müşteri bulunamadı.")
                        : new XElement("musteriPayload", new XElement("sorumluAd", customer.Name), new XElement("sorumluEPosta", customer.Email),
                            new XElement("sorumluSoyad", customer.Surname), new XElement("ticaretSicilNo", customer.RegisterNumber), new XElement("vergiDairesi", customer.TaxOffice))));
                    break;
                }
                case "getPrefixList":
                    answer.Add(new XElement(ret, QueryState(user), user == null ? null : (archive ? user.EArsiv : user.EFatura).Select(p => new XElement("documents", new XElement("reserved1", p)))));
                    break;
                case "GetLastInvoiceIdAndDate":
                {
                    var prefixes = op.Descendants().Where(d => d.Name.LocalName == "documentIdPrefix").SelectMany(d => d.HasElements ? d.Elements() : new[] { d }).Select(d => d.Value).ToList();
                    var last = prefixes.Select(p => Docs.Where(d => d.Provider == "Kolaysoft" && d.Owner == user && !d.Incoming && d.Archive == archive && d.SenderVkn == Val(op, "sourceId") && d.Id.StartsWith(p))
                        .OrderBy(d => d.Id, StringComparer.Ordinal).LastOrDefault()).Where(d => d != null);
                    answer.Add(new XElement(ret, QueryState(user), last.Select(d => new XElement("documents", new XElement("document_id", d.Id), new XElement("document_issue_date", d.IssueDate.ToString("yyyy-MM-dd"))))));
                    break;
                }
                default:
                    // QueryInvoice, QueryOutboxDocument, QueryInboxDocument and the date queries.
                {
                    bool incoming = op.Name.LocalName.StartsWith("QueryInbox");
                    string withXml = Val(op, "withXML");
                    IEnumerable<Doc> found = Docs.Where(d => d.Provider == "Kolaysoft" && d.Owner == user && user != null && d.Incoming == incoming && d.Archive == archive && !d.Draft);
                    if (Val(op, "paramType") != null)
                    {
                        string type = Val(op, "paramType"), parameter = Val(op, "parameter");
                        found = found.Where(d => type == "Document_ID" ? d.Id == parameter : d.Uuid == parameter);
                    }
                    else
                    {
                        bool received = op.Name.LocalName.Contains("ReceivedDate");
                        DateTime start = DateTime.Parse(Val(op, "startDate"), Inv), end = DateTime.Parse(Val(op, "endDate"), Inv);
                        int min = int.Parse(Val(op, "minRecordId") ?? "0");
                        found = found.Where(d => d.No >= min && (received ? d.Created >= start && d.Created <= end : d.IssueDate >= start.Date && d.IssueDate <= end.Date));
                    }
                    answer.Add(new XElement(ret, QueryState(user), found.Select(d => new XElement("documents", KolaysoftDocument(d, withXml)))));
                    break;
                }
            }
            Reply(context, answer);
        }

        static object[] EntResponse(string code, string explanation) => new object[]
        {
            new XElement("code", code), new XElement("cause", code == "000" || code == "0" ? "SUCCESS" : "ERROR"), new XElement("explanation", explanation)
        };

        static object[] QueryState(User user) => new object[]
        {
            new XElement("queryState", user == null ? 1 : 0), new XElement("stateExplanation", user == null ? "Kullanıcı adı veya şifre hatalı." : "Sorgu başarılı.")
        };

        static object[] KolaysoftDocument(Doc d, string withXml)
        {
            string code = d.Archive ? "14000" : d.Delivered ? "1300" : "1181";
            return new object[]
            {
                new XElement("document_uuid", d.Uuid), new XElement("document_id", d.Id), new XElement("envelope_uuid", d.Archive ? null : Envelope(d)),
                new XElement("document_profile", d.Profile), new XElement("document_type_code", d.TypeCode),
                new XElement("system_creation_time", d.Created.ToString("yyyy-MM-ddTHH:mm:ss")), new XElement("document_issue_date", d.IssueDate.ToString("yyyy-MM-dd")),
                new XElement("source_id", d.SenderVkn), new XElement("source_title", d.SenderTitle), new XElement("source_urn", d.SenderUrn),
                new XElement("destination_id", d.ReceiverVkn), new XElement("destination_title", d.ReceiverTitle), new XElement("destination_urn", d.ReceiverUrn),
                new XElement("currency_code", d.Currency), new XElement("invoice_total", Amount(d.Payable)),
                new XElement("taxInclusiveAmount", Amount(d.Payable)), new XElement("taxExlusiveAmount", Amount(d.TaxExclusive)),
                new XElement("allowanceTotalAmount", Amount(d.Allowance)), new XElement("lineExtensionAmount", Amount(d.LineExtension)),
                new XElement("state_code", code), new XElement("state_explanation", d.Archive ? "İMZALANDI" : d.Delivered ? "BAŞARIYLA TAMAMLANDI" : "ADRES BULUNAMADI"),
                new XElement("cancelled", d.Cancelled ? "1" : "0"),
                new XElement("response_code", d.Answer), new XElement("response_validation_state", d.Commercial ? (d.Answer == null ? "0" : "2") : null),
                new XElement("is_read", d.Read ? "1" : "0"), new XElement("local_id", d.No),
                withXml == "NONE" || withXml == null ? null : new XElement("content_type", withXml),
                withXml == "NONE" || withXml == null ? null : new XElement("document_content", Convert.ToBase64String(Render(d, withXml)))
            };
        }

        // ---------------- EDM ----------------

        static void Edm(HttpListenerContext context, XElement op)
        {
            string name = op.Name.LocalName;
            var request = op.Elements().First();
            User user;
            if (name == "Login")
            {
                user = Account(Val(request, "USER_NAME"), Val(request, "PASSWORD"));
                if (user == null)
                {
                    Fault(context, "The caller was not authenticated by the service.", null);
                    return;
                }
                string session = Guid.NewGuid().ToString();
                EdmSessions[session] = user;
                Reply(context, EdmResult(name, ReturnCode(0), new XElement(Tempuri + "SESSION_ID", session)));
                return;
            }
            if (!EdmSessions.TryGetValue(Val(request.Element(Tempuri + "REQUEST_HEADER"), "SESSION_ID") ?? "", out user))
            {
                EdmError(context, 10011, "Oturum bulunamadı. Lütfen tekrar giriş yapınız.");
                return;
            }
            var uuids = request.Descendants(Tempuri + "INVOICE").Select(i => (string)i.Attribute("UUID") ?? Val(i, "UUID")).ToList();
            switch (name)
            {
                case "SendInvoice":
                case "LoadInvoice":
                    // A draft does not replace an invoice already sent under its UUID; a send replaces it (the client's update).
                    var sent = name == "LoadInvoice" ? uuids.Where(uuid => Find("EDM", user, false, uuid)?.Draft == false).ToList() : new List<string>();
                    if (sent.Count > 0)
                    {
                        Reply(context, EdmResult(name, ReturnCode(1, sent.Select(uuid => uuid + " anahtarlı fatura daha önce gönderilmiş."))));
                        return;
                    }
                    foreach (var invoice in request.Elements(Tempuri + "INVOICE"))
                    {
                        var header = invoice.Element(Tempuri + "HEADER");
                        Store("EDM", user, Val(header, "EARCHIVE") == "true", name == "LoadInvoice", Val(header, "FROM"), Val(header, "TO"),
                            Encoding.UTF8.GetString(Convert.FromBase64String(Val(invoice, "CONTENT"))));
                    }
                    Reply(context, EdmResult(name, ReturnCode(0)));
                    return;
                case "CancelInvoice":
                {
                    var warnings = new List<string>();
                    foreach (string uuid in uuids)
                    {
                        Doc doc = Find("EDM", user, false, uuid);
                        if (doc == null)
                            warnings.Add(uuid + " bulunamadı.");
                        else
                            doc.Cancelled = true;
                    }
                    Reply(context, EdmResult(name, ReturnCode(warnings.Count == 0 ? 0 : 1, warnings)));
                    return;
                }
                case "SendInvoiceResponseWithServerSign":
                {
                    var warnings = uuids.Select(uuid => AnswerInvoice(Find("EDM", user, true, uuid), Val(request, "STATUS"))).Where(w => w != null).ToList();
                    Reply(context, EdmResult(name, ReturnCode(warnings.Count == 0 ? 0 : 1, warnings)));
                    return;
                }
                case "MarkInvoice":
                {
                    var mark = request.Element(Tempuri + "MARK");
                    var warnings = new List<string>();
                    foreach (string uuid in uuids)
                    {
                        var docs = Docs.Where(d => d.Provider == "EDM" && d.Owner == user && d.Uuid == uuid).ToList();
                        docs.ForEach(d => d.Read = (string)mark.Attribute("value") == "Y");
                        if (docs.Count == 0)
                            warnings.Add(uuid + " bulunamadı.");
                    }
                    Reply(context, EdmResult(name, ReturnCode(warnings.Count == 0 ? 0 : 1, warnings)));
                    return;
                }
                case "CheckUser":
                {
                    var asked = request.Element(Tempuri + "USER");
                    string type = Val(asked, "TYPE"), unit = Val(asked, "UNIT");
                    var found = Users.Where(u => u.Vkn == Val(asked, "IDENTIFIER")).SelectMany(u =>
                        (unit == "GB" ? new List<string>() : u.Pk).Select(a => new { u, a, unit = "PK" })
                        .Concat((type == "PK" ? new List<string>() : u.Gb).Select(a => new { u, a, unit = "GB" })));
                    Reply(context, EdmResult(name, found.Select(f => new XElement(Tempuri + "GIBUSER",
                        new XElement(Tempuri + "IDENTIFIER", f.u.Vkn), new XElement(Tempuri + "ALIAS", f.a), new XElement(Tempuri + "TYPE", f.unit), new XElement(Tempuri + "UNIT", f.unit)))));
                    return;
                }
                case "CheckCounter":
                    Reply(context, EdmResult(name, ReturnCode(0), new XElement(Tempuri + "COUNTER_LEFT", Credits("EDM", user))));
                    return;
                case "GetInvoiceStatus":
                {
                    Doc doc = Docs.FirstOrDefault(d => d.Provider == "EDM" && d.Owner == user && d.Uuid == uuids.FirstOrDefault());
                    if (doc == null)
                    {
                        EdmError(context, 10021, "Fatura bulunamadı.");
                        return;
                    }
                    Reply(context, EdmResult(name, ReturnCode(0), new XElement(Tempuri + "INVOICE_STATUS", new XElement(Tempuri + "STATUS", EdmStatus(doc)),
                        new XElement(Tempuri + "STATUS_DESCRIPTION", EdmStatusDescription(doc)), new XElement(Tempuri + "GIB_STATUS_CODE", EdmGibCode(doc)))));
                    return;
                }
                case "GetEnvelope":
                {
                    Doc doc = Docs.FirstOrDefault(d => d.Provider == "EDM" && d.Owner == user && d.Uuid == Val(request, "UUID") && !d.Archive && !d.Draft);
                    if (doc == null)
                    {
                        EdmError(context, 10021, "Zarf bulunamadı.");
                        return;
                    }
                    Reply(context, EdmResult(name, new XElement(Tempuri + "InvoiceEnvelopeActivityListEntity", new XElement(Tempuri + "EnvelopeStatus", EdmGibCode(doc)))));
                    return;
                }
                case "GetInvoiceSerial":
                {
                    int year = int.Parse(Val(request, "YEAR"));
                    string code = Val(request, "INVOICESERIALCODE"), sendType = Val(request, "INVOICESENDTYPE");
                    var serials = user.EFatura.Select(p => new { p, type = "E-Fatura", archive = false }).Concat(user.EArsiv.Select(p => new { p, type = "E-Arşiv", archive = true }))
                        .Where(s => (string.IsNullOrEmpty(code) || s.p == code) && (string.IsNullOrEmpty(sendType) || s.type == sendType));
                    Reply(context, EdmResult(name, ReturnCode(0), serials.Select(s => new XElement(Tempuri + "INVOICESERIAL",
                        new XElement(Tempuri + "INVOICESERIALCODE", s.p), new XElement(Tempuri + "INVOICESENDTYPE", s.type),
                        new XElement(Tempuri + "LASTSERIALUSED", Docs.Where(d => d.Provider == "EDM" && d.Owner == user && !d.Incoming && !d.Draft && d.Archive == s.archive && d.Id.StartsWith(s.p + year))
                            .Select(d => long.TryParse(d.Id.Substring(s.p.Length + 4), out long n) ? n : 0).DefaultIfEmpty(0).Max())))));
                    return;
                }
                case "GetInvoice":
                {
                    var key = request.Element(Tempuri + "INVOICE_SEARCH_KEY");
                    string direction = Val(key, "DIRECTION"), id = Val(key, "ID"), uuid = Val(key, "UUID");
                    string type = Val(request, "HEADER_ONLY") == "Y" ? null : Val(request, "INVOICE_CONTENT_TYPE");
                    var found = Docs.Where(d => d.Provider == "EDM" && d.Owner == user
                        && (direction == "IN" ? d.Incoming : !d.Incoming && (direction == "OUT" || d.Archive == (direction == "OUT-EARCHIVE")))
                        && (id == null || d.Id == id) && (uuid == null || d.Uuid == uuid) && (Val(key, "READ_INCLUDED") != "false" || !d.Read)
                        && InRange(d.IssueDate, key, "START_DATE", "END_DATE") && InRange(d.Created, key, "CR_START_DATE", "CR_END_DATE"));
                    Reply(context, EdmResult(name, found.Select(d => EdmInvoice(d, type))));
                    return;
                }
            }
            throw new NotSupportedException(name);
        }

        static XElement EdmResult(string operation, params object[] content) =>
            new XElement(Tempuri + (operation + "Response"), new XElement(Tempuri + (operation + "Result"), content));

        static XElement ReturnCode(int code, IEnumerable<string> warnings = null) =>
            new XElement(Tempuri + "REQUEST_RETURN", new XElement(Tempuri + "RETURN_CODE", code), warnings?.Select(w => new XElement(Tempuri + "WARNINGS", w)));

        static void EdmError(HttpListenerContext context, int code, string text) => Fault(context, text,
            new XElement(Tempuri + "REQUEST_ERROR", new XElement(Tempuri + "ERROR_CODE", code), new XElement(Tempuri + "ERROR_LONG_DES", text)));

        static bool InRange(DateTime value, XElement key, string start, string end) =>
            (Val(key, start) == null || value.Date >= DateTime.Parse(Val(key, start), Inv).Date) && (Val(key, end) == null || value.Date <= DateTime.Parse(Val(key, end), Inv).Date);

        static string EdmStatus(Doc d) =>
            d.Draft ? "LOAD - SUCCEED" : d.Cancelled ? "CANCELLED - SUCCEED" : d.Archive ? "SEND - SUCCEED" : !d.Delivered ? "SEND - FAILED"
            : d.Commercial && d.Answer == null ? (d.Incoming ? "RECEIVE - WAIT_APPLICATION_RESPONSE" : "SEND - WAIT_APPLICATION_RESPONSE")
            : d.Answer != null ? (d.Answer == "KABUL" ? (d.Incoming ? "ACCEPT - SUCCEED" : "ACCEPTED - SUCCEED") : (d.Incoming ? "REJECT - SUCCEED" : "REJECTED - SUCCEED"))
            : d.Incoming ? "RECEIVE - SUCCEED" : "SEND - SUCCEED";

        static string EdmStatusDescription(Doc d) => d.Draft ? "TASLAK" : d.Archive ? "İMZALANDI" : d.Delivered ? "BAŞARIYLA TAMAMLANDI" : "ADRES BULUNAMADI";

        static int EdmGibCode(Doc d) => d.Draft || d.Archive ? 0 : d.Delivered ? 1300 : 1181;

        static XElement EdmInvoice(Doc d, string contentType) => new XElement(Tempuri + "INVOICE", new XAttribute("ID", d.Id), new XAttribute("UUID", d.Uuid),
            new XElement(Tempuri + "HEADER",
                new XElement(Tempuri + "SENDER", d.SenderVkn), new XElement(Tempuri + "RECEIVER", d.ReceiverVkn),
                new XElement(Tempuri + "SUPPLIER", d.SenderTitle), new XElement(Tempuri + "CUSTOMER", d.ReceiverTitle),
                new XElement(Tempuri + "ISSUE_DATE", d.IssueDate.ToString("yyyy-MM-dd'T'HH:mm:ss")),
                new XElement(Tempuri + "PAYABLE_AMOUNT", new XAttribute("currencyID", d.Currency), Amount(d.Payable)),
                new XElement(Tempuri + "FROM", d.SenderUrn), new XElement(Tempuri + "TO", d.ReceiverUrn),
                new XElement(Tempuri + "PROFILEID", d.Profile), new XElement(Tempuri + "INVOICE_TYPE", d.TypeCode),
                new XElement(Tempuri + "STATUS", EdmStatus(d)), new XElement(Tempuri + "STATUS_DESCRIPTION", EdmStatusDescription(d)),
                new XElement(Tempuri + "RESPONSE_DESCRIPTION", d.Answer),
                new XElement(Tempuri + "CDATE", d.Created.ToString("yyyy-MM-dd'T'HH:mm:ss")),
                new XElement(Tempuri + "ENVELOPE_IDENTIFIER", d.Archive || d.Draft ? null : Envelope(d)),
                new XElement(Tempuri + "INVOICE_SEND_TYPE", d.Archive ? "ELEKTRONIK" : "E-FATURA"),
                new XElement(Tempuri + "EARCHIVE", d.Archive ? "true" : "false"), new XElement(Tempuri + "MARKED", d.Read ? "true" : "false")),
            contentType == null ? null : new XElement(Tempuri + "CONTENT", new XAttribute("contentType", contentType), Convert.ToBase64String(Render(d, contentType))));

        // ---------------- Turkcell ----------------

        static void Turkcell(HttpListenerContext context, string path, string body)
        {
            var request = context.Request;
            var user = Users.FirstOrDefault(u => u.ApiKey != null && u.ApiKey == request.Headers["x-api-key"]);
            if (user == null)
            {
                Answer(context, 401, Obj("error", Obj("title", "Unauthorized", "detail", "x-api-key geçersiz.")));
                return;
            }
            var parts = path.Trim('/').Split('/');
            string query(string name) => request.QueryString[name];
            // GET /v2/outboxinvoice/{id}/status|ubl|html/{b}|pdf/{b}, /v2/inboxinvoice/..., /v2/earchive/...
            if (request.HttpMethod == "GET" && parts.Length >= 4 && parts[0] == "v2")
            {
                bool incoming = parts[1] == "inboxinvoice", archive = parts[1] == "earchive";
                Doc doc = Docs.FirstOrDefault(d => d.Provider == "Turkcell" && d.Owner == user && d.Uuid == parts[2] && d.Incoming == incoming && d.Archive == archive);
                if (doc == null)
                    Answer(context, 404, Obj("error", Obj("title", "Not Found", "detail", parts[2] + " bulunamadı.")));
                else if (parts[3] == "status")
                    Answer(context, 200, Obj("id", doc.Uuid, "invoiceNumber", doc.Id, "status", TurkcellStatus(doc), "message", EdmStatusDescription(doc),
                        "envelopeId", doc.Archive ? null : Envelope(doc), "envelopeStatus", EdmGibCode(doc), "envelopeMessage", doc.Archive ? null : EdmStatusDescription(doc)));
                else
                {
                    string type = parts[3] == "ubl" ? "XML" : parts[3].ToUpperInvariant();
                    Answer(context, 200, type == "PDF" ? "application/pdf" : type == "HTML" ? "text/html; charset=utf-8" : "application/xml; charset=utf-8", Render(doc, type));
                }
                return;
            }
            switch (request.HttpMethod + " " + path)
            {
                case "GET /v1/outboxinvoice/list":
                case "GET /v1/outboxinvoice/draftlist":
                case "GET /v1/inboxInvoice/list":
                case "GET /v1/earchive/list":
                {
                    var filters = string.IsNullOrEmpty(query("filterQuery")) ? new List<XElement>() : Json(query("filterQuery")).Elements().ToList();
                    bool archive = path.StartsWith("/v1/earchive"), incoming = path.StartsWith("/v1/inbox");
                    var found = Docs.Where(d => d.Provider == "Turkcell" && d.Owner == user && d.Archive == archive && d.Incoming == incoming
                        && (query("status") == null || TurkcellStatus(d).ToString() == query("status")) && filters.All(f => Matches(d, f))).ToList();
                    int index = int.Parse(query("pageIndex") ?? "1"), size = int.Parse(query("pageSize") ?? "250");
                    Answer(context, 200, Obj("hasNextPage", found.Count > index * size, "items", found.Skip((index - 1) * size).Take(size).Select(TurkcellItem).ToList()));
                    return;
                }
                case "POST /v2/outboxinvoice":
                case "POST /v2/earchive":
                {
                    var form = Multipart(request.ContentType, body);
                    Doc parsed = Parse(new Doc(), form["invoiceFile"]);
                    if (Docs.Any(d => d.Provider == "Turkcell" && d.Owner == user && !d.Incoming && (d.Uuid == parsed.Uuid || d.Id == parsed.Id)))
                    {
                        Answer(context, 400, Obj("uyarı", new[] { parsed.Id + " numaralı ya da " + parsed.Uuid + " anahtarlı fatura daha önce gönderilmiş." }));
                        return;
                    }
                    Doc doc = Store("Turkcell", user, path == "/v2/earchive", form["status"] == "0", null, form["targetAlias"], form["invoiceFile"]);
                    doc.AppType = int.Parse(form["appType"]);
                    Answer(context, 200, Obj("id", doc.Uuid, "invoiceNumber", doc.Id, "uyarı", new string[0]));
                    return;
                }
                case "PUT /v1/earchive/cancel":
                {
                    var warnings = new List<string>();
                    foreach (var id in Json(body).Element("Ids").Elements().Select(e => e.Value))
                    {
                        Doc doc = Docs.FirstOrDefault(d => d.Provider == "Turkcell" && d.Owner == user && d.Archive && d.Uuid == id);
                        if (doc == null)
                            warnings.Add(id + " bulunamadı.");
                        else
                            doc.Cancelled = true;
                    }
                    Answer(context, warnings.Count == 0 ? 200 : 400, warnings.Count == 0 ? Obj() : Obj("uyarı", warnings));
                    return;
                }
                case "GET /v1/invoiceresponse":
                {
                    var answer = Json(body);
                    string error = AnswerInvoice(Find("Turkcell", user, true, Str(answer, "InvoiceId")), Str(answer, "Status") == "1" ? "KABUL" : "RED");
                    Answer(context, error == null ? 200 : 400, error == null ? Obj("status", int.Parse(Str(answer, "Status")), "responseStatus", 1, "reason", Str(answer, "Reason")) : Obj("uyarı", new[] { error }));
                    return;
                }
                case "GET /v1/inboxinvoice/readunreadinvoicelist":
                {
                    var docs = Docs.Where(d => d.Provider == "Turkcell" && d.Owner == user && d.Incoming && query("ids").Split(',').Contains(d.Uuid)).ToList();
                    docs.ForEach(d => d.Read = query("isRead") == "True");
                    Answer(context, docs.Count == 0 ? 404 : 200, docs.Count == 0 ? Obj("error", Obj("title", "Not Found", "detail", query("ids") + " bulunamadı.")) : Obj());
                    return;
                }
                case "GET /v1/gibuser/getuser":
                {
                    var found = Users.FirstOrDefault(u => u.Vkn == query("identifier"));
                    Answer(context, found == null ? 404 : 200, found == null ? Obj("error", Obj("title", "Not Found", "detail", query("identifier") + " kayıtlı değil."))
                        : Obj("definition", Obj("id", Users.IndexOf(found) + 1, "identifier", found.Vkn, "title", found.Title),
                            "receiverboxAliases", found.Pk.Select(a => Obj("alias", a)).ToList(), "senderboxAliases", found.Gb));
                    return;
                }
                case "GET /v1/gibuser/getuseraliases/":
                    Answer(context, 200, Users.Where(u => u.Vkn == query("identifier")).SelectMany(u => u.Pk).Select(a => Obj("disabled", false, "selected", false, "text", a, "value", a)).ToList());
                    return;
                case "GET /v1/prefixrelation/getprefixlist":
                    Answer(context, 200, user.EFatura.Select((p, i) => Obj("type", 1, "prefix", p, "isDefault", i == 0))
                        .Concat(user.EArsiv.Select((p, i) => Obj("type", 2, "prefix", p, "isDefault", i == 0))).ToList());
                    return;
                case "GET /v1/efaturacustomerdetail":
                    Answer(context, 200, Obj("name", user.Name, "surname", user.Surname, "emailAddress", user.Email, "registerNumber", user.RegisterNumber,
                        "taxOffice", user.TaxOffice, "senderbox", user.Gb.FirstOrDefault()));
                    return;
            }
            // POST /v1/outboxinvoice/{id}, POST /v2/earchive/{id}: the invoice kept under that id, replaced.
            if (request.HttpMethod == "POST" && parts.Length == 3 && (parts[1] == "outboxinvoice" || parts[1] == "earchive"))
            {
                var form = Multipart(request.ContentType, body);
                if (Find("Turkcell", user, false, parts[2]) == null)
                {
                    Answer(context, 404, Obj("uyarı", new[] { parts[2] + " bulunamadı." }));
                    return;
                }
                Doc doc = Store("Turkcell", user, parts[1] == "earchive", form["status"] == "0", null, form["targetAlias"], form["invoiceFile"]);
                doc.AppType = int.Parse(form["appType"]);
                Answer(context, 200, Obj("id", doc.Uuid, "invoiceNumber", doc.Id, "uyarı", new string[0]));
                return;
            }
            Answer(context, 404, Obj("error", Obj("title", "Not Found", "detail", path)));
        }

        /// <summary>
        /// Turkcell's status numbers: 0 draft, 40 error, 50 sent, 60 accepted, 70 waiting for the answer,
        /// 80 rejected, 100 e-archive cancelled.
        /// </summary>
        static int TurkcellStatus(Doc d) =>
            d.Draft ? 0 : d.Cancelled ? 100 : d.Archive ? 50 : !d.Delivered ? 40 : d.Answer == "KABUL" ? 60 : d.Answer == "RED" ? 80 : d.Commercial ? 70 : 50;

        /// <summary>The app type an invoice was posted with (1 e-invoice, 2 e-archive); a received one's is 1.</summary>
        static int AppType(Doc d) => d.AppType ?? 1;

        static readonly string[] Profiles = { "TEMELFATURA", "TICARIFATURA", "IHRACAT", "YOLCUBERABERFATURA", "EARSIVFATURA" };

        static Dictionary<string, object> TurkcellItem(Doc d) => Obj("id", d.Uuid, "invoiceNumber", d.Id, "envelopeId", d.Archive ? null : Envelope(d),
            "executionDate", JsonDate(d.IssueDate), "createdDate", JsonDate(d.Created), "sentDate", JsonDate(d.Created), "status", TurkcellStatus(d),
            "type", d.Profile == "KAMU" ? 9 : Array.IndexOf(Profiles, d.Profile), "appType", AppType(d), "isArchived", false,
            "targetTitle", d.Incoming ? d.SenderTitle : d.ReceiverTitle, "targetVknTckn", d.Incoming ? d.SenderVkn : d.ReceiverVkn,
            "targetAlias", d.Incoming ? d.SenderUrn : d.ReceiverUrn, "totalAmount", d.LineExtension, "taxTotal", d.Tax, "payableAmount", d.Payable,
            "currency", d.Currency, "isRead", d.Read, "isNew", !d.Read);

        /// <summary>
        /// One filter of filterQuery: category, operator ("eşittir", "büyüktür", "ile başlayan",
        /// "büyük ve eşittir", "küçük ve eşittir"; dates as dd.MM.yyyy) and value.
        /// </summary>
        static bool Matches(Doc d, XElement filter)
        {
            string value = Str(filter, "value");
            IComparable field;
            switch (Str(filter, "category"))
            {
                case "IsArchived": field = "false"; break;
                case "Status": field = TurkcellStatus(d); value = int.Parse(value).ToString(); break;
                case "AppType": field = AppType(d).ToString(); break;
                case "InvoiceNumber": field = d.Id; break;
                case "ExecutionDate": field = d.IssueDate.Date; break;
                case "SentDate":
                case "CreatedDate": field = d.Created.Date; break;
                default: return true;
            }
            int compare = field is DateTime ? field.CompareTo(DateTime.ParseExact(value, "dd.MM.yyyy", Inv))
                : field is int ? field.CompareTo(int.Parse(value)) : string.CompareOrdinal(field.ToString(), value);
            switch (Str(filter, "operator"))
            {
                case "eşittir": return compare == 0;
                case "büyüktür": return compare > 0;
                case "büyük ve eşittir": return compare >= 0;
                case "küçük ve eşittir": return compare <= 0;
                case "ile başlayan": return field.ToString().StartsWith(value, StringComparison.Ordinal);
            }
            return true;
        }

        static Dictionary<string, string> Multipart(string contentType, string body)
        {
            string boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=", StringComparison.Ordinal) + 9).Trim('"');
            var form = new Dictionary<string, string>();
            foreach (string part in body.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                int at = part.IndexOf("name=", StringComparison.Ordinal);
                if (split < 0 || at < 0 || at > split)
                    continue;
                string name = part.Substring(at + 5).Split(';', '\r')[0].Trim('"');
                string value = part.Substring(split + 4);
                form[name] = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value;
            }
            return form;
        }

        // ---------------- the invoices kept ----------------

        /// <summary>The account signing in with the user name and password (Kolaysoft, EDM), or null.</summary>
        static User Account(string username, string password) =>
            Users.FirstOrDefault(u => u.Username != null && u.Username == username && u.Password == password);

        static Doc Find(string provider, User user, bool incoming, string uuid) =>
            Docs.FirstOrDefault(d => d.Provider == provider && d.Owner == user && user != null && d.Incoming == incoming && d.Uuid == uuid);

        /// <summary>
        /// Keeps an invoice sent by an account (replacing the one kept under its UUID) and delivers an
        /// e-invoice into the inbox of the user who holds the receiving alias.
        /// </summary>
        static Doc Store(string provider, User user, bool archive, bool draft, string sourceUrn, string destinationUrn, string xml)
        {
            // The UBL is kept exactly as sent, with no signature added. The e-archive invoice
            // shows as signed only through the status texts built from the Archive flag, whereas a
            // real provider signs the invoice's XML.
            Doc doc = Parse(new Doc { Provider = provider, Owner = user, Archive = archive, Draft = draft, Created = DateTime.Now }, xml);
            Doc kept = Find(provider, user, false, doc.Uuid);
            doc.No = kept?.No ?? ++_lastNo;
            doc.SenderUrn = string.IsNullOrEmpty(sourceUrn) ? user.Gb.FirstOrDefault() : sourceUrn;
            Docs.Remove(kept);
            if (kept?.Twin != null)
                Docs.Remove(kept.Twin);
            Docs.Add(doc);
            var receiver = Users.FirstOrDefault(u => u.Vkn == doc.ReceiverVkn && (string.IsNullOrEmpty(destinationUrn) ? u.Pk.Count > 0 : u.Pk.Contains(destinationUrn)));
            doc.ReceiverUrn = string.IsNullOrEmpty(destinationUrn) ? receiver?.Pk[0] : destinationUrn;
            // The receiver's inbox copy is made at once, inside this same call, so the sender's
            // status already reads 1300 when the send returns. A real e-invoice goes through GİB's
            // envelope processing first, and its status reaches 1300 only after that.
            if (!archive && !draft && receiver != null)
            {
                doc.Delivered = true;
                doc.Twin = Parse(new Doc { Provider = provider, Owner = receiver, Incoming = true, Delivered = true, Created = doc.Created, No = ++_lastNo,
                    SenderUrn = doc.SenderUrn, ReceiverUrn = doc.ReceiverUrn, Twin = doc }, xml);
                Docs.Add(doc.Twin);
            }
            return doc;
        }

        /// <summary>The receiver's answer to a commercial invoice in its inbox; the error text, or null.</summary>
        static string AnswerInvoice(Doc doc, string answer)
        {
            if (doc == null)
                return "Fatura bulunamadı.";
            if (!doc.Commercial)
                return doc.Id + " ticari fatura değil, yanıt verilemez.";
            if (doc.Answer != null)
                return doc.Id + " faturasına daha önce yanıt verilmiş.";
            doc.Answer = doc.Twin.Answer = answer;
            return null;
        }

        static int Credits(string provider, User user) => user.Credits - Docs.Count(d => d.Provider == provider && d.Owner == user && !d.Incoming && !d.Draft);

        static string Envelope(Doc d) => new Guid(d.No, 0, 0, new byte[8]).ToString();

        /// <summary>Reads the invoice's own fields from its UBL.</summary>
        static Doc Parse(Doc doc, string xml)
        {
            var ubl = XElement.Parse(xml);
            doc.Xml = xml;
            doc.Id = (string)ubl.Element(Cbc + "ID");
            doc.Uuid = (string)ubl.Element(Cbc + "UUID");
            doc.Profile = (string)ubl.Element(Cbc + "ProfileID");
            doc.TypeCode = (string)ubl.Element(Cbc + "InvoiceTypeCode");
            doc.Currency = (string)ubl.Element(Cbc + "DocumentCurrencyCode");
            doc.IssueDate = DateTime.Parse((string)ubl.Element(Cbc + "IssueDate"), Inv);
            var supplier = ubl.Element(Cac + "AccountingSupplierParty").Element(Cac + "Party");
            var customer = ubl.Element(Cac + "AccountingCustomerParty").Element(Cac + "Party");
            doc.SenderVkn = (string)supplier.Element(Cac + "PartyIdentification").Element(Cbc + "ID");
            doc.SenderTitle = PartyName(supplier);
            doc.ReceiverVkn = (string)customer.Element(Cac + "PartyIdentification").Element(Cbc + "ID");
            doc.ReceiverTitle = PartyName(customer);
            var total = ubl.Element(Cac + "LegalMonetaryTotal");
            decimal amount(XElement parent, string name) => decimal.Parse((string)parent?.Element(Cbc + name) ?? "0", Inv);
            doc.Payable = amount(total, "PayableAmount");
            doc.TaxExclusive = amount(total, "TaxExclusiveAmount");
            doc.LineExtension = amount(total, "LineExtensionAmount");
            doc.Allowance = amount(total, "AllowanceTotalAmount");
            doc.Tax = amount(ubl.Element(Cac + "TaxTotal"), "TaxAmount");
            return doc;
        }

        static string PartyName(XElement party) =>
            (string)party.Element(Cac + "PartyName")?.Element(Cbc + "Name") ?? ((string)party.Element(Cac + "Person")?.Element(Cbc + "FirstName") + " " + (string)party.Element(Cac + "Person")?.Element(Cbc + "FamilyName")).Trim();

        /// <summary>The invoice as XML (its UBL), or as an HTML or PDF page made from it.</summary>
        static byte[] Render(Doc d, string type)
        {
            if (type == "XML")
                return Encoding.UTF8.GetBytes(d.Xml);
            var ubl = XElement.Parse(d.Xml);
            var lines = new List<string>
            {
                "FATURA " + d.Id, "ETTN " + d.Uuid, "Tarih " + d.IssueDate.ToString("dd.MM.yyyy") + "  Senaryo " + d.Profile + "  Tip " + d.TypeCode,
                "Satıcı " + d.SenderVkn + " " + d.SenderTitle, "Alıcı " + d.ReceiverVkn + " " + d.ReceiverTitle
            };
            lines.AddRange(ubl.Elements(Cac + "InvoiceLine").Select(l => (string)l.Element(Cac + "Item")?.Element(Cbc + "Name") + "  " + (string)l.Element(Cbc + "InvoicedQuantity") + "  " + (string)l.Element(Cbc + "LineExtensionAmount")));
            lines.Add("Ödenecek " + Amount(d.Payable) + " " + d.Currency);
            if (type == "HTML")
                return Encoding.UTF8.GetBytes(new XElement("html", new XElement("body", lines.Select(l => new XElement("p", l)))).ToString());
            if (type != "PDF")
                return null;
            // One page in Helvetica; the text is written in ASCII.
            string text = string.Concat(lines.Select((l, i) => "BT /F1 11 Tf 50 " + (780 - 18 * i) + " Td (" + Ascii(l).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj ET\n"));
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "endstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        static readonly Dictionary<char, char> AsciiLetters = new Dictionary<char, char> { { 'ç', 'c' }, { 'Ç', 'C' }, { 'ğ', 'g' }, { 'Ğ', 'G' }, { 'ı', 'i' }, { 'İ', 'I' }, { 'ö', 'o' }, { 'Ö', 'O' }, { 'ş', 's' }, { 'Ş', 'S' }, { 'ü', 'u' }, { 'Ü', 'U' } };

        static string Ascii(string s) => new string(s.Select(c => AsciiLetters.TryGetValue(c, out char a) ? a : c < 128 ? c : '?').ToArray());

        static string Amount(decimal value) => value.ToString("0.00", Inv);

        // ---------------- plumbing ----------------

        static string Val(XElement parent, string localName) => parent?.Descendants().FirstOrDefault(e => e.Name.LocalName == localName)?.Value;

        static void Reply(HttpListenerContext context, XElement body) =>
            Answer(context, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.NamespaceName), new XElement(Soap + "Body", body)).ToString(SaveOptions.DisableFormatting)));

        static void Fault(HttpListenerContext context, string text, XElement detail) =>
            Answer(context, 500, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.NamespaceName),
                new XElement(Soap + "Body", new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", text),
                    detail == null ? null : new XElement("detail", detail)))).ToString(SaveOptions.DisableFormatting)));

        static void Answer(HttpListenerContext context, int status, object json) =>
            Answer(context, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(Serializer.Serialize(json)));

        static void Answer(HttpListenerContext context, int status, string contentType, byte[] bytes)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static Dictionary<string, object> Obj(params object[] pairs)
        {
            var obj = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2)
                obj[(string)pairs[i]] = pairs[i + 1];
            return obj;
        }

        /// <summary>A date as the JSON answers give it (JavaScriptSerializer would write a DateTime as \/Date(...)\/).</summary>
        static string JsonDate(DateTime t) => t.ToString("yyyy-MM-dd'T'HH:mm:ss");

        /// <summary>JSON read as XML: an object's members are elements named by their keys, array items "item".</summary>
        static XElement Json(string json)
        {
            using (var reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max))
                return XElement.Load(reader);
        }

        static string Str(XElement obj, string key) => obj.Element(key) == null || (string)obj.Element(key).Attribute("type") == "null" ? null : obj.Element(key).Value;

        static List<string> List(XElement obj, string key) => obj.Element(key)?.Elements().Select(e => e.Value).ToList() ?? new List<string>();
    }
}
