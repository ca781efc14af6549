// Stands in for ITS, the drug tracking system's notification service (the "ITSServisLinki"
// appSetting), which can't be had here. Usage: ItsStub.exe PORT DATAFILE [LOGFILE]
// DATAFILE is JSON: { "kullanicilar": [ { "Username", "Password", "GLN" } ],
//                     "urunler": [ { "GTIN", "Name", "ProductorGLN" } ] } (stubs/Its/its.json).
// Listens on http://127.0.0.1:PORT/ for the JSON POSTs of the client
// (RALSAREL.Business.Transactions/src/ITS/Entegration/ItsEntegration.cs): the last part of the path
// is the operation. Every call carries ActiveUser; a user that DATAFILE does not list (user name,
// password and GLN) gets 401. It keeps the state of each product serial (GTIN and serial) it is
// told of: who holds it and whether it is in stock, being transferred to another GLN, sold or
// deactivated. The notifications (MalAlim, MalIade, MalDevir, MalDevirIptal, EczaneSatis,
// EczaneSatisIptal, Deaktivasyon, DeaktivasyonIptal) change that state where it allows and answer
// a new notification id and, per product, "00000" or the warning code that the state gives
// (codes of 007's ITSCevapKodlari, e.g. 10224 for a serial sold twice, 11004 for a GTIN that
// DATAFILE does not list). A purchase takes a serial it does not know, one being transferred to
// the user, or one held by a GLN that is not a listed pharmacy (a warehouse, after a return); the
// other notifications take serials in the user's stock, the cancels the user's own transfer, sale
// (or every serial sold on a prescription's RKN) or deactivation. CheckStatus, UrunDogrulama and
// StokKarsilastirma answer the state (with the GLNs involved in GLN1, GLN2); TestUrunleri, the one
// call without a user, lists DATAFILE's products. A sale whose StakeholderCode is not the user's
// GLN gets NotificationID "-1" and no products. Each request and its answer are appended to LOGFILE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Runtime.Serialization.Json;

namespace ItsStub
{
    public static class Program
    {
        enum Durum { Stokta, Devirde, Satildi, Deaktif }

        /// <summary>One product serial: who holds it, its state and the other side (transfer or sale target).</summary>
        class Seri
        {
            public string Sahip;
            public Durum Durum;
            public string Karsi;
            public string Rkn;
        }

        static readonly Dictionary<string, Seri> seriler = new Dictionary<string, Seri>();
        static XElement data;
        static int sonBildirim;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ItsStub PORT DATAFILE [LOGFILE]");
                return 2;
            }

            data = Parse(File.ReadAllText(args[1]));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"ITS stand-in listening on 127.0.0.1:{args[0]}");

            while (true)
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                string operation = context.Request.Url.Segments.Last();
                int status = 200;
                string answer;
                try
                {
                    // The test product list is the one call that goes without a user.
                    var request = Parse(body);
                    if (operation != "TestUrunleri" && !Authorized(request))
                    {
                        status = 401;
                        answer = "Kullanıcı adı, şifre veya GLN hatalı.";
                    }
                    else
                    {
                        answer = Answer(operation, request);
                        status = answer == null ? 404 : 200;
                        answer = answer ?? "Bilinmeyen işlem: " + operation;
                    }
                }
                catch (Exception ex)
                {
                    status = 400;
                    answer = ex.Message;
                }

                if (args.Length > 2)
                {
                    File.AppendAllText(args[2], operation + "\t" + body.Replace("\n", " ") + "\t" + status + "\t" + answer + Environment.NewLine, new UTF8Encoding(false));
                }

                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = status == 200 ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static bool Authorized(XElement request)
        {
            var user = request.Element("ActiveUser");
            return user != null && Items(data.Element("kullanicilar")).Any(u =>
                Text(u, "Username") == Text(user, "Username") && Text(u, "Password") == Text(user, "Password") && Text(u, "GLN") == Text(user, "GLN"));
        }

        static string Answer(string operation, XElement request)
        {
            string gln = Text(request.Element("ActiveUser"), "GLN");
            var answer = new XElement("root", new XAttribute("type", "object"));
            switch (operation)
            {
                case "TestUrunleri":
                    return Json(new XElement("root", new XAttribute("type", "array"), Items(data.Element("urunler")).Select(u =>
                        Obj("item", Obj("QRCode", Str("GlobalTradeProductNo", Text(u, "GTIN"))),
                            Obj("BasicInfo", Str("Name", Text(u, "Name")), Str("Barcode", Text(u, "GTIN"))),
                            new XElement("ProductorGLN", new XAttribute("type", "number"), Text(u, "ProductorGLN") ?? "0")))));
                case "StokKarsilastirma":
                    answer.Add(new XElement("StokDurumList", new XAttribute("type", "array"), Items(request.Element("KontrolList")).Select(kod =>
                    {
                        var seri = Find(Text(kod, "global_ticaret_numarasi"), Text(kod, "seri_numarasi"));
                        var (durum, gln1, gln2) = StokDurumu(seri, gln, Date(Text(kod, "miad")));
                        return Obj("item", new XElement(kod) { Name = "qr_kod_item" },
                            new XElement("qr_kod_status", new XAttribute("type", "number"), durum), Str("GLN1", gln1), Str("GLN2", gln2));
                    })));
                    return Json(answer);
                case "MalAlim": case "MalIade": case "MalDevir": case "MalDevirIptal": case "EczaneSatis": case "EczaneSatisIptal":
                case "Deaktivasyon": case "DeaktivasyonIptal": case "CheckStatus": case "UrunDogrulama":
                    break;
                default:
                    return null;
            }

            if (operation == "EczaneSatis" && Text(request, "StakeholderCode") != gln)
            {
                answer.Add(Str("NotificationID", "-1"), new XElement("Urunler", new XAttribute("type", "null")));
                return Json(answer);
            }

            var urunler = Items(request.Element("Urunler")).ToList();
            string rkn = Text(request.Element("Document"), "RKN");
            if (operation == "EczaneSatisIptal" && urunler.Count == 0 && !string.IsNullOrEmpty(rkn))
            {
                // A sale cancelled by its prescription (RKN): every serial the user sold on it.
                foreach (var satilan in seriler.Where(s => s.Value.Durum == Durum.Satildi && s.Value.Sahip == gln && s.Value.Rkn == rkn).ToList())
                {
                    satilan.Value.Durum = Durum.Stokta;
                    var parca = satilan.Key.Split('|');
                    urunler.Add(Obj("item", Obj("QRCode", Str("GlobalTradeProductNo", parca[0]), Str("SerieNumber", parca[1]))));
                    Set(urunler.Last(), "WarningCodes", "00000");
                }
            }
            else
            {
                foreach (var urun in urunler)
                {
                    var qr = urun.Element("QRCode");
                    string gtin = Text(qr, "GlobalTradeProductNo"), seriNo = Text(qr, "SerieNumber");
                    string kod;
                    string gln1 = null, gln2 = null;
                    var kayit = Items(data.Element("urunler")).FirstOrDefault(u => Text(u, "GTIN") == gtin);
                    if (kayit == null)
                    {
                        kod = "11004";
                    }
                    else
                    {
                        kod = Bildir(operation, request, gln, kayit, gtin, seriNo, Find(gtin, seriNo), Date(Text(qr, "ExpirenceDate")), out gln1, out gln2);
                    }

                    Set(urun, "WarningCodes", kod);
                    Set(urun, "GLN1", gln1);
                    Set(urun, "GLN2", gln2);
                }
            }

            answer.Add(Str("NotificationID", (++sonBildirim).ToString(CultureInfo.InvariantCulture)), new XElement("Urunler", new XAttribute("type", "array"), urunler));
            return Json(answer);
        }

        /// <summary>
        /// The answer code of one product of a notification or query by the pharmacy gln; a
        /// notification that the state allows changes the state and answers "00000". KAYIT is the
        /// product's record in DATAFILE.
        /// </summary>
        static string Bildir(string operation, XElement request, string gln, XElement kayit, string gtin, string seriNo, Seri seri, DateTime miad, out string gln1, out string gln2)
        {
            gln1 = seri?.Sahip;
            gln2 = seri?.Karsi;
            bool stoktaBende = seri != null && seri.Durum == Durum.Stokta && seri.Sahip == gln;
            switch (operation)
            {
                case "MalAlim":
                    if (seri == null || (seri.Durum == Durum.Devirde && seri.Karsi == gln) || (seri.Durum == Durum.Stokta && seri.Sahip != gln && !Eczane(seri.Sahip)))
                    {
                        seriler[Key(gtin, seriNo)] = new Seri { Sahip = gln, Durum = Durum.Stokta };
                        return "00000";
                    }
                    if (stoktaBende) return "10223";
                    if (seri.Durum == Durum.Stokta) return "10209";
                    if (seri.Durum == Durum.Devirde) return "10305";
                    return StoktaDegil(seri, gln);
                case "MalIade":
                case "MalDevir":
                case "Deaktivasyon":
                case "EczaneSatis":
                    if (!stoktaBende) return StoktaDegil(seri, gln);
                    if (operation == "EczaneSatis" && miad < DateTime.Today) return "10202";
                    seri.Durum = operation == "MalIade" ? Durum.Stokta : operation == "MalDevir" ? Durum.Devirde : operation == "Deaktivasyon" ? Durum.Deaktif : Durum.Satildi;
                    seri.Karsi = operation == "MalIade" ? null : Text(request, operation == "MalDevir" ? "StakeholderCode" : operation == "Deaktivasyon" ? "DeactivationCode" : "TargetStakeHolder");
                    seri.Rkn = operation == "EczaneSatis" ? Text(request.Element("Document"), "RKN") : null;
                    if (operation == "MalIade") seri.Sahip = Text(request, "TargetStakeHolder");
                    return "00000";
                case "MalDevirIptal":
                    return Geri(seri, gln, Durum.Devirde, "10247");
                case "EczaneSatisIptal":
                    return seri != null && seri.Durum == Durum.Satildi && seri.Sahip != gln ? "10219" : Geri(seri, gln, Durum.Satildi, "10246");
                case "DeaktivasyonIptal":
                    return seri != null && seri.Durum == Durum.Deaktif && seri.Sahip != gln ? "15025" : Geri(seri, gln, Durum.Deaktif, "15024");
                case "CheckStatus":
                    if (seri == null)
                    {
                        gln1 = Text(kayit, "ProductorGLN");
                        return "60001";
                    }
                    switch (seri.Durum)
                    {
                        case Durum.Stokta: return seri.Sahip == gln ? "60014" : "60015";
                        case Durum.Devirde: return seri.Sahip == gln ? "60012" : seri.Karsi == gln ? "60010" : "60013";
                        case Durum.Satildi: return seri.Sahip == gln ? "60011" : "60018";
                        default: return "60016";
                    }
                default: // UrunDogrulama
                    if (seri == null || (seri.Durum == Durum.Devirde && seri.Karsi == gln)) return "40002";
                    if (stoktaBende) return miad < DateTime.Today ? "40006" : "40001";
                    if (seri.Durum == Durum.Devirde && seri.Sahip == gln) return "40003";
                    if (seri.Durum == Durum.Satildi && seri.Sahip == gln) return "40004";
                    return seri.Durum == Durum.Stokta || seri.Durum == Durum.Devirde ? "10305" : StoktaDegil(seri, gln);
            }
        }

        /// <summary>Why a serial that is not in the pharmacy's stock takes no notification.</summary>
        static string StoktaDegil(Seri seri, string gln)
        {
            if (seri == null || seri.Durum == Durum.Stokta || seri.Durum == Durum.Devirde) return "10201";
            if (seri.Durum == Durum.Satildi) return seri.Sahip == gln ? "10224" : "10204";
            return "60016";
        }

        /// <summary>A cancel: a serial in the state it cancels, by the same pharmacy, goes back to its stock.</summary>
        static string Geri(Seri seri, string gln, Durum iptalEdilen, string hata)
        {
            if (seri == null || seri.Durum != iptalEdilen || seri.Sahip != gln) return hata;
            seri.Durum = Durum.Stokta;
            seri.Karsi = null;
            seri.Rkn = null;
            return "00000";
        }

        /// <summary>The stock comparison status of a serial, as ITSSTokSorgulaTransaction reads it.</summary>
        static (int, string, string) StokDurumu(Seri seri, string gln, DateTime miad)
        {
            if (seri == null) return (10201, null, null);
            switch (seri.Durum)
            {
                case Durum.Stokta: return seri.Sahip != gln ? (60015, seri.Sahip, null) : miad < DateTime.Today ? (1, seri.Sahip, null) : (60014, seri.Sahip, null);
                case Durum.Devirde: return (60012, seri.Sahip, seri.Karsi);
                case Durum.Satildi: return (seri.Sahip == gln ? 60019 : 60020, seri.Sahip, seri.Karsi);
                default: return (60016, seri.Sahip, null);
            }
        }

        static string Key(string gtin, string seriNo)
        {
            return gtin + "|" + (seriNo ?? "").ToUpperInvariant();
        }

        static Seri Find(string gtin, string seriNo)
        {
            return seriler.TryGetValue(Key(gtin, seriNo), out var seri) ? seri : null;
        }

        static bool Eczane(string gln)
        {
            return Items(data.Element("kullanicilar")).Any(u => Text(u, "GLN") == gln);
        }

        static DateTime Date(string text)
        {
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.MaxValue;
        }

        static XElement Parse(string json)
        {
            using (var reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max))
            {
                // A JSON null is read as an element with an empty text, which the writer refuses to write back.
                var root = XElement.Load(reader);
                foreach (var empty in root.Descendants().Where(e => (string)e.Attribute("type") == "null"))
                {
                    empty.RemoveNodes();
                }
                return root;
            }
        }

        static string Json(XElement root)
        {
            var stream = new MemoryStream();
            using (var writer = JsonReaderWriterFactory.CreateJsonWriter(stream, Encoding.UTF8, false))
            {
                root.WriteTo(writer);
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        static IEnumerable<XElement> Items(XElement array)
        {
            return array == null ? Enumerable.Empty<XElement>() : array.Elements("item");
        }

        static string Text(XElement parent, string name)
        {
            var element = parent?.Element(name);
            return element == null || (string)element.Attribute("type") == "null" ? null : element.Value;
        }

        static void Set(XElement parent, string name, string value)
        {
            parent.Element(name)?.Remove();
            parent.Add(Str(name, value));
        }

        static XElement Str(string name, string value)
        {
            return value == null ? new XElement(name, new XAttribute("type", "null")) : new XElement(name, new XAttribute("type", "string"), value);
        }

        static XElement Obj(string name, params object[] content)
        {
            return new XElement(name, new XAttribute("type", "object"), content);
        }
    }
}
