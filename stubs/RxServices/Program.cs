// Stands in for the outside services of part 003's transactions, which can't be had here: the
// FarmaInbox prescription distribution service ("FarmaInboxServisLinki", and its prescription page,
// "FarmaInboxTevziLinki"), the ECP and Mediclaim prescription services ("ECPServisLinki",
// "MediclaimServisLinki"), the chat service ("ChatServiceLinki") and the mobile application's user
// service ("MobileUserServiceLinki").
// Usage: RxServicesStub.exe PORT DATAFILE
// DATAFILE is JSON: { "farmainbox": { "receteTipleri": [ { "rtid", "adi", "siraVar", "siraKimde",
//                                                          "siraIletisim", "limit" }, ... ],
//                                     "ilaclar": [ { "barkod", "isim", "fiyat" }, ... ] },
//                     "ecp": { "receteler": [ clsReturnGetRecipe, ... ] },
//                     "mediclaim": { "receteler": [ clsReturnGetRecipe, ... ] } }
// Listens on http://127.0.0.1:PORT/ and answers the JSON POSTs of the clients, each service under its
// own path, keeping what it is sent in memory:
//   /farmainbox/ReceteTipleri       the types of DATAFILE, "toplam" = notices kept of that type
//   /farmainbox/ReceteTevziBildir   keeps the notice by prescription number and answers "OK" with a new
//                                   ReceteId and the drug lines (names and prices of DATAFILE); refuses
//                                   a prescription already noticed, an unknown type, and a type whose
//                                   turn ("siraVar" "1") is with another pharmacy ("siraKimde")
//   /farmainbox/ReceteTevziIptal    removes the user's notice of that prescription number
//   GET /farmainbox/recete_yaz.php?rid=ID  the kept notice ID as an HTML page
//   /ecp/ and /mediclaim/: UserInsertUpdate  keeps the user and password;
//                          GetReceipt  the prescriptions of DATAFILE for a kept user: of the site,
//                                      the action date in the range and, when given, the action id
//   /chat/GirisDogrula              the chat account of a user name and licence mail (made on the first
//                                   sign-in: a JabberID and a password); ArkadasListesiGetir,
//                                   RosterEkleme, RosterSilme keep each account's roster (404 for an
//                                   unknown account)
//   /mobileuser/CreateOrGetAppUser  makes the app user with a new app key, or gives back the kept one;
//   /mobileuser/RefreshAppKey       gives the kept user a new app key (CredentialError for an unknown
//                                   user or another password)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace RxServicesStub
{
    public static class Program
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private static Dictionary<string, object> _data;

        private static readonly Dictionary<string, Dictionary<string, object>> Notices = new Dictionary<string, Dictionary<string, object>>();
        private static int _lastNoticeId = 1000;
        private static readonly Dictionary<string, Dictionary<string, string>> EosUsers = new Dictionary<string, Dictionary<string, string>>();
        private static readonly Dictionary<string, ChatAccount> ChatAccounts = new Dictionary<string, ChatAccount>();
        private static readonly Dictionary<string, Dictionary<string, object>> AppUsers = new Dictionary<string, Dictionary<string, object>>();

        private class ChatAccount
        {
            public string JabberID, KullaniciAdi, KullaniciMail, KullaniciSifre;
            public readonly List<string> Roster = new List<string>();
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: RxServicesStub PORT DATAFILE");
                return 2;
            }

            _data = Json.Deserialize<Dictionary<string, object>>(File.ReadAllText(args[1], Encoding.UTF8));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"RX services stand-in listening on 127.0.0.1:{args[0]}");

            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                    string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                    var request = string.IsNullOrEmpty(body) ? new Dictionary<string, object>() : Json.Deserialize<Dictionary<string, object>>(body);
                    object answer = path.Length == 2 ? Answer(context, path[0], path[1], request) : null;
                    if (answer is string html && path[1] == "recete_yaz.php")
                        Write(context, html, "text/html; charset=utf-8");
                    else if (answer != null)
                        Write(context, Json.Serialize(answer), "application/json; charset=utf-8");
                    else
                        context.Response.StatusCode = 404;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        /// <summary>The answer of OPERATION of SERVICE, or null for 404.</summary>
        private static object Answer(HttpListenerContext context, string service, string operation, Dictionary<string, object> request)
        {
            switch (service + "/" + operation)
            {
                case "farmainbox/ReceteTipleri":
                    return List(Section("farmainbox"), "receteTipleri").Select(t => new Dictionary<string, object>(t)
                    {
                        ["toplam"] = Notices.Values.Count(n => Text(n, "ReceteTipi") == Text(t, "rtid")).ToString()
                    }).ToList();
                case "farmainbox/ReceteTevziBildir":
                    return TevziBildir(Text(request, "kullaniciAdi"), request["receteBilgi"] as Dictionary<string, object>);
                case "farmainbox/ReceteTevziIptal":
                    string receteNumarasi = Text(request, "receteNumarasi");
                    bool found = Notices.TryGetValue(receteNumarasi, out var notice) && Text(notice, "kullaniciAdi") == Text(request, "kullaniciAdi");
                    if (found)
                        Notices.Remove(receteNumarasi);
                    return new Dictionary<string, object>
                    {
                        ["SilmeBasarili"] = found,
                        ["HasErrorMessage"] = !found,
                        ["ErrorMessageText"] = found ? null : receteNumarasi + " numaralı reçetenin bildirimi bulunamadı."
                    };
                case "farmainbox/recete_yaz.php":
                    var page = Notices.Values.FirstOrDefault(n => n["ReceteId"].ToString() == context.Request.QueryString["rid"]);
                    return page == null ? null : Page(page);
                case "ecp/UserInsertUpdate":
                case "mediclaim/UserInsertUpdate":
                    if (!EosUsers.TryGetValue(service, out var users))
                        EosUsers[service] = users = new Dictionary<string, string>();
                    string userName = Text(request, "userName"), password = Text(request, "password");
                    if (userName == "" || password == "")
                        return "Kullanıcı adı ve şifre boş olamaz.";
                    bool known = users.ContainsKey(userName);
                    users[userName] = password;
                    return known ? "Kullanıcı güncellendi." : "Kullanıcı eklendi.";
                case "ecp/GetReceipt":
                case "mediclaim/GetReceipt":
                    return GetReceipt(service, request);
                case "chat/GirisDogrula":
                    return GirisDogrula(Text(request, "KullaniciAdi"), Text(request, "LisansMail"));
                case "chat/ArkadasListesiGetir":
                    if (!ChatAccounts.TryGetValue(Text(request, "JabberID"), out var account))
                        return null;
                    return new Dictionary<string, object>
                    {
                        ["ArkadasBilgileri"] = account.Roster.Select(j => ChatAccounts[j]).Select(f => new Dictionary<string, object>
                        {
                            ["ArkadasJabberID"] = f.JabberID, ["ArkadasAdi"] = f.KullaniciAdi, ["ArkadasMail"] = f.KullaniciMail
                        }).ToList()
                    };
                case "chat/RosterEkleme":
                    var friend = ChatAccounts.Values.FirstOrDefault(a => a.KullaniciAdi == Text(request, "fUsername") && a.KullaniciMail == Text(request, "fLicenseMail"));
                    if (!ChatAccounts.TryGetValue(Text(request, "kJabberId"), out account) || friend == null)
                        return null;
                    if (!account.Roster.Contains(friend.JabberID))
                        account.Roster.Add(friend.JabberID);
                    return true;
                case "chat/RosterSilme":
                    if (!ChatAccounts.TryGetValue(Text(request, "kJabberId"), out account) || !account.Roster.Remove(Text(request, "fJabberId")))
                        return null;
                    return true;
                case "mobileuser/CreateOrGetAppUser":
                case "mobileuser/RefreshAppKey":
                    return AppUser(operation == "RefreshAppKey", Text(request, "UserName"), Text(request, "UserPassword"), Text(request, "RxSerial"));
            }
            return null;
        }

        private static Dictionary<string, object> TevziBildir(string kullaniciAdi, Dictionary<string, object> receteBilgi)
        {
            string receteNo = Text(receteBilgi, "ProvizyonNo");
            var answer = new Dictionary<string, object> { ["IslemTamamlandi"] = false, ["ReceteTutar"] = receteBilgi["ReceteTutar"] };
            var tip = List(Section("farmainbox"), "receteTipleri").FirstOrDefault(t => Text(t, "rtid") == Text(receteBilgi, "ReceteTipi"));
            if (Notices.TryGetValue(receteNo, out var existing))
            {
                answer["ReceteId"] = existing["ReceteId"];
                answer["IslemSonuc"] = "Recete daha once girilmistir. Bu nedenle kayit islemi gerceklestirilememektedir.";
            }
            else if (tip == null)
                answer["IslemSonuc"] = "Reçete tipi bulunamadı.";
            else if (Text(tip, "siraVar") == "1" && Text(tip, "siraKimde") != kullaniciAdi)
                answer["IslemSonuc"] = "Sıra sizde değil.";
            else
            {
                var ilaclar = List(Section("farmainbox"), "ilaclar");
                var notice = new Dictionary<string, object>(receteBilgi) { ["kullaniciAdi"] = kullaniciAdi, ["ReceteId"] = ++_lastNoticeId };
                Notices[receteNo] = notice;
                answer["ReceteId"] = notice["ReceteId"];
                answer["IslemSonuc"] = "OK";
                answer["IslemTamamlandi"] = true;
                answer["ilacBilgi"] = Items(receteBilgi["IlacBilgisi"]).Select(i =>
                {
                    var ilac = ilaclar.FirstOrDefault(x => Text(x, "barkod") == Text(i, "Barkod"));
                    return new Dictionary<string, object>
                    {
                        ["barkod"] = Text(i, "Barkod"), ["adet"] = i["Adet"],
                        ["isim"] = ilac == null ? "" : Text(ilac, "isim"), ["fiyat"] = ilac == null ? "0" : Text(ilac, "fiyat")
                    };
                }).ToList();
            }
            return answer;
        }

        private static string Page(Dictionary<string, object> notice)
        {
            var recete = notice["Recete"] as Dictionary<string, object> ?? new Dictionary<string, object>();
            var html = new StringBuilder("<html><body><h1>Reçete " + WebUtility.HtmlEncode(Text(notice, "ProvizyonNo")) + "</h1><table>");
            foreach (var field in recete)
                html.Append("<tr><td>" + WebUtility.HtmlEncode(field.Key) + "</td><td>" + WebUtility.HtmlEncode(Convert.ToString(field.Value, CultureInfo.InvariantCulture)) + "</td></tr>");
            foreach (var ilac in Items(notice["IlacBilgisi"]))
                html.Append("<tr><td>" + WebUtility.HtmlEncode(Text(ilac, "Barkod")) + "</td><td>" + Text(ilac, "Adet") + "</td></tr>");
            return html.Append("</table></body></html>").ToString();
        }

        private static Dictionary<string, object> GetReceipt(string service, Dictionary<string, object> request)
        {
            var answer = new Dictionary<string, object>();
            if (!EosUsers.TryGetValue(service, out var users) || !users.TryGetValue(Text(request, "userName"), out var password) || password != Text(request, "password"))
            {
                answer["_ErrorMessage"] = "Kullanıcı adı veya şifre hatalı.";
                return answer;
            }
            DateTime start = Date(Text(request, "startDate")).Date, end = Date(Text(request, "endDate")).Date.AddDays(1);
            string siteId = Text(request, "siteId"), actionId = Text(request, "actionId");
            answer["returnReceipes"] = List(Section(service), "receteler").Where(r =>
                (siteId == "" || Text(r, "_SiteID") == siteId)
                && Date(Text(r, "_ActionDate")) >= start && Date(Text(r, "_ActionDate")) < end
                && (actionId == "" || Text(r, "_ActionID") == actionId)).ToList();
            return answer;
        }

        private static Dictionary<string, object> GirisDogrula(string kullaniciAdi, string lisansMail)
        {
            if (kullaniciAdi == "" || lisansMail == "")
                return null;
            var account = ChatAccounts.Values.FirstOrDefault(a => a.KullaniciAdi == kullaniciAdi && a.KullaniciMail == lisansMail);
            if (account == null)
            {
                account = new ChatAccount
                {
                    JabberID = kullaniciAdi.ToLowerInvariant() + "." + (ChatAccounts.Count + 1) + "@" + lisansMail.Split('@').Last(),
                    KullaniciAdi = kullaniciAdi,
                    KullaniciMail = lisansMail,
                    KullaniciSifre = Guid.NewGuid().ToString("N").Substring(0, 12)
                };
                ChatAccounts[account.JabberID] = account;
            }
            return new Dictionary<string, object>
            {
                ["JabberID"] = account.JabberID, ["KullaniciAdi"] = account.KullaniciAdi,
                ["KullaniciMail"] = account.KullaniciMail, ["KullaniciSifre"] = account.KullaniciSifre
            };
        }

        /// <summary>The answer of the user service; Status as the client's CreateStatus.</summary>
        private static Dictionary<string, object> AppUser(bool refresh, string userName, string password, string rxSerial)
        {
            const int alreadyExists = 1, userCreated = 0, credentialError = -1, requestProblem = -3;
            if (userName == "" || password == "" || rxSerial == "")
                return new Dictionary<string, object> { ["Status"] = requestProblem, ["ErrorMessage"] = "Kullanıcı adı, şifre ve Rx seri numarası gereklidir." };
            if (!AppUsers.TryGetValue(userName, out var user))
            {
                if (refresh)
                    return new Dictionary<string, object> { ["Status"] = credentialError, ["ErrorMessage"] = "Kullanıcı bulunamadı." };
                user = AppUsers[userName] = new Dictionary<string, object>
                {
                    ["UserName"] = userName, ["UserPassword"] = password, ["RxSerial"] = rxSerial, ["AppKey"] = Guid.NewGuid().ToString("N")
                };
                return new Dictionary<string, object>(user) { ["Status"] = userCreated };
            }
            if (Text(user, "UserPassword") != password)
                return new Dictionary<string, object> { ["Status"] = credentialError, ["ErrorMessage"] = "Kullanıcı adı veya şifre hatalı." };
            if (refresh)
                user["AppKey"] = Guid.NewGuid().ToString("N");
            return new Dictionary<string, object>(user) { ["Status"] = alreadyExists };
        }

        private static Dictionary<string, object> Section(string name)
        {
            return _data.TryGetValue(name, out var section) ? section as Dictionary<string, object> : null;
        }

        private static List<Dictionary<string, object>> List(Dictionary<string, object> section, string name)
        {
            return section != null && section.TryGetValue(name, out var list) ? Items(list) : new List<Dictionary<string, object>>();
        }

        private static List<Dictionary<string, object>> Items(object list)
        {
            return (list as IList ?? new object[0]).Cast<Dictionary<string, object>>().ToList();
        }

        private static string Text(Dictionary<string, object> values, string name)
        {
            return values != null && values.TryGetValue(name, out var value) ? Convert.ToString(value, CultureInfo.InvariantCulture) ?? "" : "";
        }

        private static DateTime Date(string text)
        {
            return DateTime.TryParseExact(text, new[] { "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        private static void Write(HttpListenerContext context, string text, string contentType)
        {
            var body = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = 200;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
