// Stands in for the SMS providers that the library calls (MobilPark, JetSMS, MobilDev, NetGSM, Mobilisim,
// EkoMesaj, MesajPaneli, TurkHost), which can't be had here.
// Usage: SmsStub.exe PORT RECORDFILE SENDERS USER PASSWORD BALANCE [USER PASSWORD BALANCE ...]
// SENDERS is the comma-separated list of sender names every account has; each USER PASSWORD BALANCE
// is an account and its credit. Listens on http://127.0.0.1:PORT/ and speaks each provider's
// protocol as the library's clients call it:
//   /mobilpark                    MobilPark SOAP: OpenSession, GetAccountInfo, ProcessSendMessage
//   /jetsms/api/sendsms           JetSMS REST send (JSON)
//   /jetsms                       JetSMS SOAP: GetInfo, DateReport
//   /biotekno                     JetSMS XML report: ReportByDate
//   /mobildev                     MobilDev SOAP: GetInfo, SMSMultiSenders, DateReport
//   /netgsm                       NetGSM SOAP: gondericiadlari, smsGonderNNV3, paketkampanya
//   /mobilisim/OP, /ekomesaj/OP   XML syncreply: Submit, GetBalance
//   /mesajpaneli/json_api/login/, /mesajpaneli/json_api/   base64 JSON in the form field "data"
//   /turkhost/index.php/?app=ws&op=get_token|pv|cr        JSON answers
// Each message sent is appended to RECORDFILE as a tab-separated line: time, provider, user, sender,
// number, text, id. Lines already in RECORDFILE are read at start; the reports answer from them.
// Each message lowers its account's balance by one; the credit answers give the balance. A send with
// an unknown user or a wrong password, or with more messages than the balance, is refused in the
// provider's own way: a SOAP fault (MobilPark), a status or response code (JetSMS and MobilDev 1 and 2,
// NetGSM "30" and "70", Mobilisim and EkoMesaj 401 and 402, TurkHost "ERR"), or status false with the
// error text (MesajPaneli).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace SmsStub
{
    public static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace MobilParkNs = "http://schemas.datacontract.org/2004/07/SMSCenterWebService.API";
        static readonly XNamespace NetGsmNs = "http://sms/";
        static readonly XNamespace SyncReplyNs = "SmsApi";
        static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        const int Sent = 0, WrongAccount = 1, NoCredit = 2;

        class Account
        {
            public string Password;
            public int Balance;
        }

        class Message
        {
            public DateTime Time;
            public string Provider, User, Sender, Number, Text, Id;
        }

        static string recordFile;
        static string[] senders;
        static readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        static readonly List<Message> messages = new List<Message>();
        static readonly Dictionary<string, string> sessions = new Dictionary<string, string>();

        public static int Main(string[] args)
        {
            if (args.Length < 6 || (args.Length - 3) % 3 != 0)
            {
                Console.Error.WriteLine("usage: SmsStub PORT RECORDFILE SENDERS USER PASSWORD BALANCE [USER PASSWORD BALANCE ...]");
                return 2;
            }

            recordFile = args[1];
            senders = args[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 3; i < args.Length; i += 3)
                accounts[args[i]] = new Account { Password = args[i + 1], Balance = int.Parse(args[i + 2], CultureInfo.InvariantCulture) };
            if (File.Exists(recordFile))
            {
                foreach (string line in File.ReadAllLines(recordFile, Encoding.UTF8).Where(l => l.Length > 0))
                {
                    string[] f = line.Split('\t').Select(Unescape).ToArray();
                    messages.Add(new Message { Time = DateTime.Parse(f[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), Provider = f[1], User = f[2], Sender = f[3], Number = f[4], Text = f[5], Id = f[6] });
                }
            }

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"SMS providers stand-in listening on 127.0.0.1:{args[0]}");

            while (true)
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                string contentType = "text/xml; charset=utf-8";
                string answer;
                try
                {
                    switch (path)
                    {
                        case "/mobilpark":
                            answer = MobilPark(SoapBody(body));
                            break;
                        case "/jetsms/api/sendsms":
                            contentType = "application/json; charset=utf-8";
                            answer = JetSmsSend(Json(body));
                            break;
                        case "/jetsms":
                            answer = SoapReports("JetSMS", SoapBody(body));
                            break;
                        case "/mobildev":
                            answer = SoapReports("MobilDev", SoapBody(body));
                            break;
                        case "/biotekno":
                            answer = BioteknoReport(XElement.Parse(body));
                            break;
                        case "/netgsm":
                            answer = NetGsm(SoapBody(body));
                            break;
                        case "/mobilisim/Submit":
                        case "/mobilisim/GetBalance":
                        case "/ekomesaj/Submit":
                        case "/ekomesaj/GetBalance":
                            answer = SyncReply(path.Split('/')[1] == "mobilisim" ? "Mobilisim" : "EkoMesaj", XElement.Parse(body));
                            break;
                        case "/mesajpaneli/json_api/login":
                        case "/mesajpaneli/json_api":
                            contentType = "text/plain; charset=utf-8";
                            answer = MesajPaneli(path.EndsWith("/login"), body);
                            break;
                        case "/turkhost/index.php":
                            contentType = "application/json; charset=utf-8";
                            answer = TurkHost(context.Request.QueryString);
                            break;
                        default:
                            context.Response.StatusCode = 404;
                            answer = "";
                            break;
                    }
                }
                catch (SoapFault fault)
                {
                    context.Response.StatusCode = 500;
                    answer = Envelope(new XElement(Soap + "Fault",
                        new XElement("faultcode", "s:Client"),
                        new XElement("faultstring", fault.Message)));
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 400;
                    contentType = "text/plain; charset=utf-8";
                    answer = e.Message;
                }

                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = contentType;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        class SoapFault : Exception
        {
            public SoapFault(string message) : base(message) { }
        }

        /// <summary>
        /// Keeps the messages when the account may send them all: lowers its balance, gives each an id
        /// (seven digits, so that no id reads as a NetGSM error code) and appends it to the record file.
        /// </summary>
        static int Send(string provider, string user, string password, string sender, IList<KeyValuePair<string, string>> numberTexts, List<string> ids)
        {
            int refused = Check(user, password);
            if (refused != Sent)
                return refused;
            Account account = accounts[user];
            if (account.Balance < numberTexts.Count)
                return NoCredit;
            account.Balance -= numberTexts.Count;
            foreach (var numberText in numberTexts)
            {
                var message = new Message { Time = DateTime.Now, Provider = provider, User = user, Sender = sender ?? "", Number = numberText.Key ?? "", Text = numberText.Value ?? "", Id = (messages.Count + 1000001).ToString(CultureInfo.InvariantCulture) };
                messages.Add(message);
                ids?.Add(message.Id);
                File.AppendAllText(recordFile, string.Join("\t", new[] { message.Time.ToString("o", CultureInfo.InvariantCulture), message.Provider, message.User, message.Sender, message.Number, message.Text, message.Id }.Select(Escape)) + "\n", new UTF8Encoding(false));
            }
            return Sent;
        }

        static int Check(string user, string password)
        {
            return user != null && accounts.TryGetValue(user, out Account account) && account.Password == password ? Sent : WrongAccount;
        }

        static IEnumerable<Message> Report(string provider, string user, string fDate, string eDate)
        {
            DateTime from = DateTime.ParseExact(fDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            DateTime to = DateTime.ParseExact(eDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            return messages.Where(m => m.Provider == provider && m.User == user && m.Time.Date >= from && m.Time.Date <= to);
        }

        // MobilPark: the login is "CHANNEL-USER"; the session id stands for the account afterwards.
        static string MobilPark(XElement request)
        {
            string user;
            switch (request.Name.LocalName)
            {
                case "OpenSession":
                    string login = Value(request, "username") ?? "";
                    user = login.Substring(login.IndexOf('-') + 1);
                    if (Check(user, Value(request, "password")) != Sent)
                        throw new SoapFault("Kullanıcı adı veya şifre hatalı.");
                    string session = Guid.NewGuid().ToString();
                    sessions[session] = user;
                    return Envelope(new XElement(Tempuri + "OpenSessionResponse", new XElement(Tempuri + "OpenSessionResult", session)));
                case "GetAccountInfo":
                    user = SessionUser(Value(request, "sessionId"));
                    var info = new Dictionary<string, string>
                    {
                        ["credit"] = accounts[user].Balance.ToString(CultureInfo.InvariantCulture),
                        ["originators"] = string.Join(",", senders),
                        ["profile"] = "Kontorlu"
                    };
                    return Envelope(new XElement(Tempuri + "GetAccountInfoResponse", new XElement(Tempuri + "GetAccountInfoResult",
                        new XAttribute(XNamespace.Xmlns + "a", MobilParkNs),
                        info.Select(i => new XElement(MobilParkNs + "AccountInfo", new XElement(MobilParkNs + "Key", i.Key), new XElement(MobilParkNs + "Value", i.Value))))));
                case "ProcessSendMessage":
                    user = SessionUser(Value(request, "sessionId"));
                    var results = new List<XElement>();
                    foreach (XElement message in Child(request, "messages").Elements())
                    {
                        var ids = new List<string>();
                        var numberTexts = Child(message, "RecipientFromNumber").Elements().Select(n => new KeyValuePair<string, string>(n.Value, Value(message, "Content"))).ToList();
                        if (Send("MobilPark", user, accounts[user].Password, Value(message, "SenderId"), numberTexts, ids) == NoCredit)
                            throw new SoapFault("Yetersiz kredi.");
                        results.Add(new XElement(MobilParkNs + "ProcessMessageResult",
                            new XElement(MobilParkNs + "IsSuccessful", "true"),
                            new XElement(MobilParkNs + "MessageId", string.Join(",", ids))));
                    }
                    return Envelope(new XElement(Tempuri + "ProcessSendMessageResponse", new XElement(Tempuri + "ProcessSendMessageResult",
                        new XAttribute(XNamespace.Xmlns + "a", MobilParkNs), results)));
            }
            throw new SoapFault("Bilinmeyen işlem: " + request.Name.LocalName);
        }

        static string SessionUser(string session)
        {
            if (session == null || !sessions.TryGetValue(session, out string user))
                throw new SoapFault("Oturum bulunamadı.");
            return user;
        }

        static string JetSmsSend(XElement request)
        {
            var numberTexts = Child(request, "smsmessages").Elements()
                .Select(m => new KeyValuePair<string, string>(Value(m, "receipent"), Value(m, "messagetext"))).ToList();
            var ids = new List<string>();
            int code = Send("JetSMS", Value(request, "user"), Value(request, "password"), Value(request, "originator"), numberTexts, ids);
            object[] groups = code != Sent ? new object[0] : numberTexts.Select((n, i) => new { gsmNumber = n.Key ?? "", messageId = ids[i], status = 0 }).ToArray();
            return Serializer.Serialize(new { responseCode = code, responseMessage = StatusText(code), responseGroupIdArray = groups });
        }

        // JetSMS and MobilDev share the SOAP form of GetInfo, SMSMultiSenders and DateReport.
        static string SoapReports(string provider, XElement request)
        {
            string op = request.Name.LocalName;
            string user = Value(request, "username");
            int code = Check(user, Value(request, "password"));
            switch (op)
            {
                case "GetInfo":
                    return Envelope(new XElement(Tempuri + "GetInfoResponse", new XElement(Tempuri + "GetInfoResult",
                        new XElement(Tempuri + "Credit", code == Sent ? accounts[user].Balance : 0),
                        code == Sent ? new XElement(Tempuri + "Originators", senders.Select(s => new XElement(Tempuri + "string", s))) : null,
                        new XElement(Tempuri + "Status", code),
                        new XElement(Tempuri + "StatusString", StatusText(code)))));
                case "SMSMultiSenders":
                    var numberTexts = Child(request, "smsInfoArray").Elements()
                        .Select(m => new KeyValuePair<string, string>(Value(m, "GSMNo"), Value(m, "Message"))).ToList();
                    code = Send(provider, user, Value(request, "password"), Value(request, "originator"), numberTexts, null);
                    return Envelope(new XElement(Tempuri + "SMSMultiSendersResponse", new XElement(Tempuri + "SMSMultiSendersResult",
                        new XElement(Tempuri + "StatusCode", code),
                        new XElement(Tempuri + "StatusText", StatusText(code)))));
                case "DateReport":
                    var report = code == Sent ? Report(provider, user, Value(request, "fDate"), Value(request, "eDate")) : Enumerable.Empty<Message>();
                    return Envelope(new XElement(Tempuri + "DateReportResponse", new XElement(Tempuri + "DateReportResult",
                        new XElement(Tempuri + "Status", code),
                        new XElement(Tempuri + "StatusString", StatusText(code)),
                        new XElement(Tempuri + "ReportInfos", report.Select(m => new XElement(Tempuri + "ReportInfo",
                            new XElement(Tempuri + "TimerID", m.Id),
                            new XElement(Tempuri + "GSMNo", m.Number),
                            new XElement(Tempuri + "StatusCode", "0"),
                            new XElement(Tempuri + "StatusText", "Gönderildi")))))));
            }
            throw new SoapFault("Bilinmeyen işlem: " + op);
        }

        static string BioteknoReport(XElement request)
        {
            string user = Value(request, "username");
            int code = Check(user, Value(request, "password"));
            var report = code == Sent ? Report("JetSMS", user, Value(request, "startdate"), Value(request, "enddate")) : Enumerable.Empty<Message>();
            return new XElement("ReportByDateResponse",
                new XElement("status", code),
                new XElement("messages", report.Select(m => new XElement("message",
                    new XElement("id", m.Id),
                    new XElement("gsm", m.Number),
                    new XElement("text", m.Text),
                    new XElement("date", m.Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)))))).ToString(SaveOptions.DisableFormatting);
        }

        // NetGSM: "return" holds the answer; refusals are the codes the client counts as errors.
        static string NetGsm(XElement request)
        {
            string op = request.Name.LocalName;
            string user = Value(request, "username");
            int code = Check(user, Value(request, "password"));
            string result;
            switch (op)
            {
                case "gondericiadlari":
                    result = code == Sent ? string.Join("<BR>", senders) : "30";
                    break;
                case "paketkampanya":
                    result = code == Sent ? accounts[user].Balance + "|Adet SMS" : "30";
                    break;
                case "smsGonderNNV3":
                    string[] texts = Children(request, "msg").Select(m => m.Value).ToArray();
                    var numberTexts = Children(request, "gsm").Select((g, i) => new KeyValuePair<string, string>(g.Value, texts.Length == 0 ? "" : texts[Math.Min(i, texts.Length - 1)])).ToList();
                    var ids = new List<string>();
                    code = Send("NetGSM", user, Value(request, "password"), Value(request, "header"), numberTexts, ids);
                    result = code == Sent ? ids.FirstOrDefault() ?? "" : code == NoCredit ? "70" : "30";
                    break;
                default:
                    throw new SoapFault("Bilinmeyen işlem: " + op);
            }
            return Envelope(new XElement(NetGsmNs + (op + "Response"), new XAttribute(XNamespace.Xmlns + "ns2", NetGsmNs), new XElement("return", result)));
        }

        static string SyncReply(string provider, XElement request)
        {
            XElement credential = Child(request, "Credential");
            string user = Value(credential, "Username");
            int code = Check(user, Value(credential, "Password"));
            var response = new XElement(SyncReplyNs + "Response");
            if (request.Name.LocalName == "Submit")
            {
                string text = Value(request, "Message");
                var numberTexts = Child(request, "To").Elements().Select(n => new KeyValuePair<string, string>(n.Value, text)).ToList();
                var ids = new List<string>();
                code = Send(provider, user, Value(credential, "Password"), Value(Child(request, "Header"), "From"), numberTexts, ids);
                response.Add(SyncReplyStatus(code), new XElement(SyncReplyNs + "MessageId", ids.FirstOrDefault()));
            }
            else
            {
                response.Add(SyncReplyStatus(code), new XElement(SyncReplyNs + "Balance", new XElement(SyncReplyNs + "Main", code == Sent ? accounts[user].Balance : 0)));
            }
            return new XElement(SyncReplyNs + (request.Name.LocalName + "Response"), response).ToString(SaveOptions.DisableFormatting);
        }

        static XElement SyncReplyStatus(int code)
        {
            return new XElement(SyncReplyNs + "Status",
                new XElement(SyncReplyNs + "Code", code == Sent ? 200 : 400 + code),
                new XElement(SyncReplyNs + "Description", StatusText(code)));
        }

        // MesajPaneli: the request and the answer are base64 encoded JSON.
        static string MesajPaneli(bool login, string body)
        {
            string data = HttpUtility.ParseQueryString(body)["data"] ?? "";
            XElement request = Json(Encoding.UTF8.GetString(Convert.FromBase64String(data)));
            XElement userInfo = Child(request, "user");
            string user = Value(userInfo, "name");
            int code = Check(user, Value(userInfo, "pass"));
            if (!login)
            {
                var numberTexts = Child(request, "msgData").Elements()
                    .SelectMany(m => Child(m, "tel").Elements().Select(t => new KeyValuePair<string, string>(t.Value, Value(m, "msg")))).ToList();
                code = Send("MesajPaneli", user, Value(userInfo, "pass"), Value(request, "msgBaslik"), numberTexts, null);
            }
            object json = code != Sent
                ? new { status = false, error = StatusText(code) }
                : login
                    ? new { status = true, userData = new { orjinli = accounts[user].Balance, basliklar = senders } }
                    : (object)new { status = true };
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Serializer.Serialize(json)));
        }

        // TurkHost: get_token with the user and password, then pv (send) and cr (credit) with the token.
        static string TurkHost(NameValueCollection query)
        {
            string user = query["u"];
            string op = query["op"];
            if (op == "get_token")
            {
                if (Check(user, query["p"]) != Sent)
                    return TurkHostError(StatusText(WrongAccount));
                string token = Guid.NewGuid().ToString("N");
                sessions[token] = user;
                return Serializer.Serialize(new { status = "OK", token });
            }
            string h = query["h"];
            if (h == null || !sessions.TryGetValue(h, out string tokenUser) || tokenUser != user)
                return TurkHostError(StatusText(WrongAccount));
            if (op == "cr")
                return Serializer.Serialize(new { status = "OK", credit = accounts[user].Balance.ToString(CultureInfo.InvariantCulture) });
            if (op == "pv")
            {
                var ids = new List<string>();
                int code = Send("TurkHost", user, accounts[user].Password, "", new[] { new KeyValuePair<string, string>(query["to"], query["msg"]) }, ids);
                return code == Sent
                    ? Serializer.Serialize(new { status = "OK", queue = ids[0] })
                    : TurkHostError(StatusText(code));
            }
            return TurkHostError("op");
        }

        static string TurkHostError(string error)
        {
            return Serializer.Serialize(new { status = "ERR", error });
        }

        static string StatusText(int code)
        {
            return code == Sent ? "OK" : code == NoCredit ? "Yetersiz kredi." : "Kullanıcı adı veya şifre hatalı.";
        }

        static XElement SoapBody(string body)
        {
            return XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First();
        }

        static string Envelope(XElement body)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", body)).ToString(SaveOptions.DisableFormatting);
        }

        static XElement Child(XElement parent, string name)
        {
            return parent?.Elements().FirstOrDefault(e => e.Name.LocalName == name) ?? new XElement(name);
        }

        static IEnumerable<XElement> Children(XElement parent, string name)
        {
            return parent.Elements().Where(e => e.Name.LocalName == name);
        }

        static string Value(XElement parent, string name)
        {
            return parent?.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
        }

        /// <summary>
        /// JSON read as XML (JsonReaderWriterFactory): objects' members are elements, array items "item".
        /// </summary>
        static XElement Json(string json)
        {
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max))
                return XElement.Load(reader);
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }
}
