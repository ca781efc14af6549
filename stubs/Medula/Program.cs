// Stands in for Medula, the state prescription portal's pharmacy pages (the TEST_MEDULA appSetting,
// else the real portal), which can't be had here. Usage: MedulaStub.exe PORT DATAFILE
// DATAFILE is JSON: { "kullanicilar": [ { "kullaniciAdi", "sifre" } ], "receteler": [ Recete ] }
// (stubs/Medula/receteler.json shows every field). Listens on http://127.0.0.1:PORT/eczane/ and
// serves the JSF pages that part 009 requests, with the element ids of 009's m.xml, a "csrt" and a
// "javax.faces.ViewState" field on every form page:
//   GET  faces/login.jsp                the login form; opens a session (cookie JSESSIONID)
//   POST faces/login.jsp                any security code is taken; a wrong user or password gets
//                                       the refusal page (a message, no form); else the main menu
//   POST (any page) menu button NN      31 monthly list, 41 daily list, 51 prescription query,
//                                       211 eligibility query
//   POST form buttons                   the monthly list of a type and period (40 rows a page,
//                                       "İleri" for the next), the daily list of a day (20 rows a
//                                       page, pager links), a prescription by its number (its
//                                       detail page, or the query page with the portal's
//                                       not-found message), the detail page's info, report
//                                       choice, QR code, warning code and examination pages and
//                                       their way back, the cancelling and redoing of its QR code
//                                       closing, the eligibility result of a TCKN.
// Every page after login needs the session cookie of a logged-in session, else the login form is
// shown. A session keeps what it was sent (the chosen type, period, day, page and prescription);
// what a page shows comes from that and from DATAFILE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace MedulaStub
{
    /// <summary>
    /// Loads the JSON data once into the static _veri, with absent user or prescription lists made
    /// empty, then answers requests one at a time; an exception in Cevapla becomes a 500 page with
    /// the escaped message. Cevapla finds or creates the cookie's Oturum, then tries login, menu
    /// buttons, list and query buttons, then detail-page buttons, in that order. Otherwise it
    /// redraws the page named by Oturum.Sayfa, which each page builder sets. Sessions stay in
    /// _oturumlar while the process runs. _iptalEdilenler is shared by all sessions, so a cancelled
    /// closing shows in every session's lists and detail pages.
    /// </summary>
    [DataContract]
    public class Veri
    {
        [DataMember(Name = "kullanicilar")] public List<Kullanici> Kullanicilar;
        [DataMember(Name = "receteler")] public List<Recete> Receteler;
    }

    [DataContract]
    public class Kullanici
    {
        [DataMember(Name = "kullaniciAdi")] public string KullaniciAdi;
        [DataMember(Name = "sifre")] public string Sifre;
    }

    [DataContract]
    public class Recete
    {
        [DataMember(Name = "receteNo")] public string ReceteNo;
        [DataMember(Name = "receteTarihi")] public string ReceteTarihi;
        [DataMember(Name = "ilacAlimTarihi")] public string IlacAlimTarihi;
        [DataMember(Name = "faturaTuru")] public string FaturaTuru;
        [DataMember(Name = "receteTuru")] public string ReceteTuru;
        [DataMember(Name = "provizyonTipi")] public string ProvizyonTipi;
        [DataMember(Name = "protokolNo")] public string ProtokolNo;
        [DataMember(Name = "karekodDurum")] public string KarekodDurum;
        [DataMember(Name = "kapsamKurum")] public string KapsamKurum;
        [DataMember(Name = "hasta")] public Hasta Hasta;
        [DataMember(Name = "doktor")] public Doktor Doktor;
        [DataMember(Name = "toplamTutar")] public string ToplamTutar;
        [DataMember(Name = "odenecekTutar")] public string OdenecekTutar;
        [DataMember(Name = "ilaclar")] public List<Ilac> Ilaclar;
        [DataMember(Name = "karekodlar")] public List<string> Karekodlar;
        [DataMember(Name = "uyariKodlari")] public List<UyariKodu> UyariKodlari;
        [DataMember(Name = "raporlar")] public List<Rapor> Raporlar;
        [DataMember(Name = "muayeneler")] public List<Muayene> Muayeneler;
    }

    [DataContract]
    public class Hasta
    {
        [DataMember(Name = "tckn")] public string Tckn;
        [DataMember(Name = "adi")] public string Adi;
        [DataMember(Name = "soyadi")] public string Soyadi;
        [DataMember(Name = "cinsiyet")] public string Cinsiyet;
        [DataMember(Name = "dogumTarihi")] public string DogumTarihi;
    }

    [DataContract]
    public class Doktor
    {
        [DataMember(Name = "adi")] public string Adi;
        [DataMember(Name = "soyadi")] public string Soyadi;
        [DataMember(Name = "brans")] public string Brans;
        [DataMember(Name = "tesisKodu")] public string TesisKodu;
    }

    [DataContract]
    public class Ilac
    {
        [DataMember(Name = "barkod")] public string Barkod;
        [DataMember(Name = "adi")] public string Adi;
        [DataMember(Name = "adet")] public string Adet;
        [DataMember(Name = "tutar")] public string Tutar;
        [DataMember(Name = "fark")] public string Fark;
        [DataMember(Name = "rapor")] public string Rapor;
    }

    [DataContract]
    public class UyariKodu
    {
        [DataMember(Name = "ilacAdi")] public string IlacAdi;
        [DataMember(Name = "uyari")] public string Uyari;
    }

    [DataContract]
    public class Rapor
    {
        [DataMember(Name = "raporNo")] public string RaporNo;
        [DataMember(Name = "raporTarihi")] public string RaporTarihi;
    }

    [DataContract]
    public class Muayene
    {
        [DataMember(Name = "muayeneTarihi")] public string MuayeneTarihi;
        [DataMember(Name = "tesisAdi")] public string TesisAdi;
    }

    /// <summary>
    /// One browser session of the portal: what it was last sent and the page it is on.
    /// </summary>
    public class Oturum
    {
        public bool Girildi;
        public int Sayac;
        public string Sayfa = "giris";
        public string Menu1 = "";
        public string Menu2 = "";
        public string Menu3 = "";
        public int ListeSayfa;
        public string SorguNo = "";
        public Recete Recete;
    }

    public static class Program
    {
        static Veri _veri;
        static readonly Dictionary<string, Oturum> _oturumlar = new Dictionary<string, Oturum>();
        /// <summary>Prescriptions whose QR code closing was cancelled and not yet redone.</summary>
        static readonly HashSet<string> _iptalEdilenler = new HashSet<string>();
        static readonly Encoding Turkce = Encoding.GetEncoding("ISO-8859-9");

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: MedulaStub PORT DATAFILE");
                return 2;
            }

            using (var stream = File.OpenRead(args[1]))
            {
                _veri = (Veri)new DataContractJsonSerializer(typeof(Veri)).ReadObject(stream);
            }
            _veri.Kullanicilar = _veri.Kullanicilar ?? new List<Kullanici>();
            _veri.Receteler = _veri.Receteler ?? new List<Recete>();

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Medula stand-in listening on 127.0.0.1:{args[0]}");

            while (true)
            {
                var context = listener.GetContext();
                string html;
                try
                {
                    html = Cevapla(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                    html = "<html><body>" + H(ex.Message) + "</body></html>";
                }

                var bytes = Encoding.UTF8.GetBytes(html);
                context.Response.ContentType = "text/html; charset=UTF-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Cevapla(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath;
            var form = new Dictionary<string, string>();
            if (request.HttpMethod == "POST")
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.ASCII))
                {
                    body = reader.ReadToEnd();
                }
                form = FormCoz(body);
            }

            var cookie = request.Cookies["JSESSIONID"];
            Oturum oturum = null;
            if (cookie != null)
            {
                _oturumlar.TryGetValue(cookie.Value, out oturum);
            }
            if (oturum == null)
            {
                string id = Guid.NewGuid().ToString("N");
                oturum = new Oturum();
                _oturumlar[id] = oturum;
                context.Response.AppendHeader("Set-Cookie", "JSESSIONID=" + id + "; Path=/eczane");
            }

            if (path.EndsWith("/login.jsp"))
            {
                if (!form.ContainsKey("j_id_jsp_2072829783_2_SUBMIT"))
                {
                    return GirisSayfasi(oturum);
                }
                string kullanici = Al(form, "j_id_jsp_2072829783_2:text1");
                string sifre = Al(form, "j_id_jsp_2072829783_2:secret1");
                oturum.Girildi = _veri.Kullanicilar.Any(k => k.KullaniciAdi == kullanici && k.Sifre == sifre);
                if (!oturum.Girildi)
                {
                    return "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\"><title>" + H("Eczane Giriş") + "</title></head><body>"
                        + Mesaj("Kullanıcı adı veya şifre hatalı.")
                        + "<a href=\"/eczane/faces/login.jsp\">" + H("Giriş sayfasına dön") + "</a></body></html>";
                }
                return AnaSayfa(oturum);
            }

            if (!oturum.Girildi)
            {
                return GirisSayfasi(oturum);
            }
            if (request.HttpMethod != "POST")
            {
                return AnaSayfa(oturum);
            }

            var menu = form.Keys.Select(k => Regex.Match(k, @"^form1:menuHtmlCommandExButton(\d+)\.x$")).FirstOrDefault(m => m.Success);
            if (menu != null)
            {
                switch (menu.Groups[1].Value)
                {
                    case "31": return AylikListe(oturum, false);
                    case "41": return GunlukListe(oturum, false);
                    case "51": return SorguSayfasi(oturum, null);
                    case "211": return MustehaklikSayfasi(oturum, null);
                    default: return AnaSayfa(oturum);
                }
            }

            if (form.ContainsKey("form1:buttonSonlandirilmamisReceteler"))
            {
                oturum.Menu1 = Al(form, "form1:menu1");
                oturum.Menu2 = Al(form, "form1:menu2");
                oturum.ListeSayfa = 0;
                return path.EndsWith("ReceteListeGunluk.jsp") ? GunlukListe(oturum, false) : AylikListe(oturum, true);
            }
            if (form.ContainsKey("form1:buttonIleri"))
            {
                oturum.Menu1 = Al(form, "form1:menu1");
                oturum.Menu2 = Al(form, "form1:menu2");
                oturum.ListeSayfa++;
                return AylikListe(oturum, true);
            }
            if (form.ContainsKey("form1:buttonReceteSorgula"))
            {
                oturum.Menu1 = Al(form, "form1:menu1");
                oturum.Menu2 = Al(form, "form1:menu2");
                oturum.Menu3 = Al(form, "form1:menu3");
                int sayfa;
                int.TryParse(Al(form, "form1:tableExReceteList:web1__pagerWeb"), out sayfa);
                oturum.ListeSayfa = sayfa;
                return GunlukListe(oturum, true);
            }
            if (form.ContainsKey("form1:buttonReceteNoSorgula"))
            {
                oturum.SorguNo = Al(form, "form1:text2").Trim();
                oturum.Recete = _veri.Receteler.FirstOrDefault(r => r.ReceteNo == oturum.SorguNo);
                if (oturum.Recete == null)
                {
                    return SorguSayfasi(oturum, oturum.SorguNo + " reçete numarasına ait reçete bulunamadı.");
                }
                return DetaySayfasi(oturum, "");
            }
            if (form.ContainsKey("form1:buttonSorgula"))
            {
                return MustehaklikSayfasi(oturum, form);
            }

            if (oturum.Recete != null)
            {
                if (form.ContainsKey("f:buttonReceteBilgi")) return BilgiSayfasi(oturum);
                if (form.ContainsKey("f:buttonRaporSecim")) return DetaySayfasi(oturum, RaporSecimPaneli(oturum.Recete));
                if (form.ContainsKey("f:buttonKarekodIslemleri")) return KarekodSayfasi(oturum);
                if (form.ContainsKey("f:buttonReceteTeshis")) return DetaySayfasi(oturum, UyariKoduPaneli(oturum.Recete));
                if (form.ContainsKey("f:buttonKarekodIptal"))
                {
                    _iptalEdilenler.Add(oturum.Recete.ReceteNo);
                    return DetaySayfasi(oturum, Mesaj("Karekod bilgileri iptal edildi."));
                }
                if (form.ContainsKey("f:buttonKarekodSonlandir"))
                {
                    _iptalEdilenler.Remove(oturum.Recete.ReceteNo);
                    return DetaySayfasi(oturum, Mesaj("Karekod bilgileri İTS'den çekildi."));
                }
                if (form.ContainsKey("f:buttonMuayeneListesi")) return MuayeneSayfasi(oturum);
                if (form.ContainsKey("f:buttonGeriDon")) return SorguSayfasi(oturum, null);
                if (form.ContainsKey("form1:buttonGeriDon") || form.ContainsKey("f:hiddenKkGeri")
                    || form.ContainsKey("f:buttonRaporSecimVazgec") || form.ContainsKey("f:buttonReceteTeshisPanelVazgecUyari"))
                {
                    return DetaySayfasi(oturum, "");
                }
            }
            else if (form.ContainsKey("f:buttonGeriDon"))
            {
                return SorguSayfasi(oturum, null);
            }

            // Anything else: the page the session is on, shown again.
            switch (oturum.Sayfa)
            {
                case "aylik": return AylikListe(oturum, true);
                case "gunluk": return GunlukListe(oturum, true);
                case "sorgu": return SorguSayfasi(oturum, null);
                case "detay": return DetaySayfasi(oturum, "");
                case "mustehaklik": return MustehaklikSayfasi(oturum, null);
                default: return AnaSayfa(oturum);
            }
        }

        #region Pages

        static string GirisSayfasi(Oturum oturum)
        {
            oturum.Sayfa = "giris";
            return Sayfa(oturum, "Eczane Giriş", "j_id_jsp_2072829783_2", "/eczane/faces/login.jsp",
                "<span id=\"loginBaslik\">" + H("Eczane Giriş") + "</span>"
                + "<table><tr><td>" + H("Kullanıcı Adı") + "</td><td><input type=\"text\" name=\"j_id_jsp_2072829783_2:text1\"></td></tr>"
                + "<tr><td>" + H("Şifre") + "</td><td><input type=\"password\" name=\"j_id_jsp_2072829783_2:secret1\"></td></tr>"
                + "<tr><td>" + H("Güvenlik Kodu") + "</td><td><input type=\"text\" name=\"j_id_jsp_2072829783_2:j_id_jsp_2072829783_5\"></td></tr>"
                + "<tr><td colspan=\"2\"><input type=\"checkbox\" name=\"j_id_jsp_2072829783_2:kvkkTaahhut\" value=\"true\"> " + H("KVKK taahhüdünü okudum") + "</td></tr></table>"
                + "<input type=\"submit\" name=\"j_id_jsp_2072829783_2:button1\" value=\"" + H("Giriş Yap") + "\">"
                + "<input type=\"hidden\" name=\"j_id_jsp_2072829783_2_SUBMIT\" value=\"1\">");
        }

        static string AnaSayfa(Oturum oturum)
        {
            oturum.Sayfa = "ana";
            var menu = new StringBuilder();
            foreach (var item in new[] { new[] { "31", "Reçete Listesi" }, new[] { "41", "Günlük Reçete Listesi" }, new[] { "51", "Reçete Sorgu" }, new[] { "211", "Müstehaklık Sorgu" } })
            {
                menu.Append("<input type=\"image\" name=\"form1:menuHtmlCommandExButton" + item[0] + "\" alt=\"" + H(item[1]) + "\" src=\"/eczane/menu.gif\"> ");
            }
            return Sayfa(oturum, "Medula Eczane", "form1", "/eczane/faces/index.jsp",
                "<div id=\"menu\">" + menu + "</div>"
                + "<input type=\"hidden\" id=\"form1:hiddenOdak\" name=\"form1:hiddenOdak\" value=\"\">"
                + "<input type=\"hidden\" name=\"form1:tableExGenelDuyuruList:web1__pagerWeb\" value=\"0\">"
                + "<input type=\"hidden\" name=\"form1_SUBMIT\" value=\"1\">");
        }

        static string ListeFormu(Oturum oturum, bool gunluk)
        {
            var sb = new StringBuilder();
            sb.Append("<select name=\"form1:menu1\">");
            foreach (var tur in new[] { "A Grubu", "B Grubu", "C Grubu", "Normal" })
            {
                sb.Append("<option value=\"" + H(tur) + "\"" + (tur == oturum.Menu1 ? " selected" : "") + ">" + H(tur) + "</option>");
            }
            sb.Append("</select> <input type=\"text\" name=\"form1:menu2\" value=\"" + H(oturum.Menu2) + "\">");
            if (gunluk)
            {
                sb.Append(" <input type=\"text\" name=\"form1:menu3\" value=\"" + H(oturum.Menu3) + "\">");
                sb.Append(" <input type=\"submit\" name=\"form1:buttonReceteSorgula\" value=\"Sorgula\">");
            }
            else
            {
                sb.Append(" <input type=\"submit\" name=\"form1:buttonSonlandirilmamisReceteler\" value=\"Sorgula\">");
            }
            sb.Append("<input type=\"hidden\" name=\"form1_SUBMIT\" value=\"1\">");
            return sb.ToString();
        }

        /// <summary>
        /// The month's prescriptions of the chosen invoice type (menu1) and period (menu2, yyyyMM01),
        /// by their dispensing date, 40 a page; each page numbers its rows from 0.
        /// </summary>
        static string AylikListe(Oturum oturum, bool sonuc)
        {
            oturum.Sayfa = "aylik";
            var sb = new StringBuilder(ListeFormu(oturum, false));
            if (sonuc)
            {
                var liste = Receteler(oturum.Menu1, oturum.Menu2, null);
                var sayfa = liste.Skip(oturum.ListeSayfa * 40).Take(40).ToList();
                sb.Append(ListeTablosu("f:tblReceteList", sayfa, 0));
                if (sayfa.Count == 0)
                {
                    sb.Append(Mesaj("Reçete kaydı bulunamadı"));
                }
                else
                {
                    sb.Append("<input type=\"submit\" name=\"form1:buttonIleri\" value=\"" + H("İleri") + "\">");
                }
            }
            return Sayfa(oturum, "Reçete Listesi", "form1", "/eczane/faces/pages/recete/ReceteListe.jsp", sb.ToString());
        }

        /// <summary>
        /// The day's prescriptions (menu1 type, menu2 period, menu3 day), 20 a page; rows are
        /// numbered across pages and the pager links name every page.
        /// </summary>
        static string GunlukListe(Oturum oturum, bool sonuc)
        {
            oturum.Sayfa = "gunluk";
            var sb = new StringBuilder(ListeFormu(oturum, true));
            if (sonuc)
            {
                var liste = Receteler(oturum.Menu1, oturum.Menu2, oturum.Menu3);
                sb.Append(ListeTablosu("f:tblReceteListGunluk", liste.Skip(oturum.ListeSayfa * 20).Take(20).ToList(), oturum.ListeSayfa * 20));
                sb.Append("<div id=\"f:pagerGunluk\">");
                for (int i = 0; i * 20 < liste.Count; i++)
                {
                    sb.Append("<a href=\"#\">" + (i + 1) + "</a>");
                }
                sb.Append("</div><input type=\"hidden\" name=\"form1:tableExReceteList:web1__pagerWeb\" value=\"" + oturum.ListeSayfa + "\">");
                if (liste.Count == 0)
                {
                    sb.Append(Mesaj("Reçete kaydı bulunamadı"));
                }
            }
            return Sayfa(oturum, "Günlük Reçete Listesi", "form1", "/eczane/faces/pages/recete/ReceteListeGunluk.jsp", sb.ToString());
        }

        static string ListeTablosu(string id, List<Recete> receteler, int ilkSira)
        {
            var sb = new StringBuilder("<table id=\"" + id + "\"><tr class=\"baslik\"><th>" + H("Reçete No") + "</th><th>Karekod</th><th>" + H("Hasta") + "</th></tr>");
            for (int i = 0; i < receteler.Count; i++)
            {
                string sira = id + ":" + (ilkSira + i);
                var r = receteler[i];
                sb.Append("<tr class=\"receteSatir\"><td><span id=\"" + sira + ":t1\">" + H(r.ReceteNo) + "</span></td>"
                    + "<td><span id=\"" + sira + ":t2\">" + H(KarekodDurumu(r)) + "</span></td>"
                    + "<td>" + H(r.Hasta?.Adi + " " + r.Hasta?.Soyadi) + "</td></tr>");
            }
            return sb.Append("</table>").ToString();
        }

        static string SorguSayfasi(Oturum oturum, string mesaj)
        {
            oturum.Sayfa = "sorgu";
            oturum.Recete = null;
            return Sayfa(oturum, "Reçete Sorgu", "form1", "/eczane/faces/pages/recete/ReceteSorgu.jsp",
                (mesaj != null ? Mesaj(mesaj) : "")
                + H("Reçete No") + " <input type=\"text\" name=\"form1:text2\" value=\"" + H(oturum.SorguNo) + "\">"
                + "<input type=\"hidden\" name=\"form1:text4\" value=\"0\"><input type=\"hidden\" name=\"form1:text16\" value=\"\">"
                + " <input type=\"submit\" name=\"form1:buttonReceteNoSorgula\" value=\"Sorgula\">"
                + "<input type=\"hidden\" name=\"form1_SUBMIT\" value=\"1\">");
        }

        /// <summary>
        /// The prescription page (ReceteIslem2.jsp): its fields with the rx_detail ids, its drugs
        /// and its buttons; panel is a report choice or warning code panel opened over it.
        /// </summary>
        static string DetaySayfasi(Oturum oturum, string panel)
        {
            oturum.Sayfa = "detay";
            var r = oturum.Recete;
            var sb = new StringBuilder();
            sb.Append("<input type=\"hidden\" name=\"f:hiddenIleri\" value=\"0\"><input type=\"hidden\" name=\"f:hiddenGeri\" value=\"0\">");
            sb.Append("<table>");
            Alan(sb, "Reçete No", "f:t13", r.ReceteNo, "Reçete Tarihi", "f:t14", r.ReceteTarihi);
            Alan(sb, "Reçete Türü", "f:t15", r.ReceteTuru, "Provizyon Tipi", "f:t16", r.ProvizyonTipi);
            Alan(sb, "Protokol No", "f:t17", r.ProtokolNo, "İlaç Alım Tarihi", "f:t18", r.IlacAlimTarihi);
            Alan(sb, "T.C. Kimlik No", "f:t20", r.Hasta?.Tckn, "Cinsiyet", "f:t23", r.Hasta?.Cinsiyet);
            Alan(sb, "Adı", "f:t21", r.Hasta?.Adi, "Soyadı", "f:t22", r.Hasta?.Soyadi);
            Alan(sb, "Doğum Tarihi", "f:t24", r.Hasta?.DogumTarihi, "Kapsam Kurum", "f:t25", r.KapsamKurum);
            Alan(sb, "Tesis Kodu", "f:t33", r.Doktor?.TesisKodu, "Karekod Durumu", "f:t19", KarekodDurumu(r));
            Alan(sb, "Doktor Adı", "f:t30", r.Doktor?.Adi, "Doktor Soyadı", "f:t31", r.Doktor?.Soyadi);
            Alan(sb, "Branş", "f:t32", r.Doktor?.Brans, "Toplam Tutar", "f:t40", r.ToplamTutar);
            Alan(sb, "Ödenecek Tutar", "f:t41", r.OdenecekTutar, null, null, null);
            sb.Append("</table>");
            sb.Append("<table id=\"f:tbl1\"><tr class=\"baslik\"><th>Barkod</th><th>" + H("İlaç Adı") + "</th><th>Adet</th><th>Tutar</th><th>Fark</th><th>Rapor</th></tr>");
            var ilaclar = r.Ilaclar ?? new List<Ilac>();
            for (int i = 0; i < ilaclar.Count; i++)
            {
                var ilac = ilaclar[i];
                sb.Append("<tr class=\"ilacSatir\">");
                string[] degerler = { ilac.Barkod, ilac.Adi, ilac.Adet, ilac.Tutar, ilac.Fark, ilac.Rapor };
                for (int j = 0; j < degerler.Length; j++)
                {
                    sb.Append("<td><span id=\"f:tbl1:" + i + ":t" + (6 + j) + "\">" + H(degerler[j]) + "</span></td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</table>");
            foreach (var button in new[] { new[] { "f:buttonGeriDon", "Geri Dön" }, new[] { "f:buttonReceteBilgi", "Bilgi" }, new[] { "f:buttonRaporSecim", "Rapor Seç" },
                new[] { "f:buttonKarekodIslemleri", "ITS Karekod İşlemleri" }, new[] { "f:buttonKarekodIptal", "Karekod Sonlandırma İptal" },
                new[] { "f:buttonKarekodSonlandir", "Karekod Sonlandır" }, new[] { "f:buttonReceteTeshis", "Uyarı Kodu" }, new[] { "f:buttonMuayeneListesi", "Muayene" } })
            {
                sb.Append("<input type=\"submit\" name=\"" + button[0] + "\" value=\"" + H(button[1]) + "\"> ");
            }
            sb.Append("<input type=\"hidden\" name=\"f:hiddenOdak\" value=\"0\"><input type=\"hidden\" name=\"f_SUBMIT\" value=\"1\">");
            sb.Append(panel);
            return Sayfa(oturum, "Reçete Detay", "f", "/eczane/faces/pages/recete/ReceteIslem2.jsp", sb.ToString());
        }

        static void Alan(StringBuilder sb, string etiket1, string id1, string deger1, string etiket2, string id2, string deger2)
        {
            sb.Append("<tr><td>" + H(etiket1) + "</td><td><span id=\"" + id1 + "\">" + H(deger1) + "</span></td>");
            if (id2 != null)
            {
                sb.Append("<td>" + H(etiket2) + "</td><td><span id=\"" + id2 + "\">" + H(deger2) + "</span></td>");
            }
            sb.Append("</tr>");
        }

        /// <summary>
        /// The prescription's information page; its invoice type stands in the page's f:t13 field.
        /// </summary>
        static string BilgiSayfasi(Oturum oturum)
        {
            oturum.Sayfa = "detay";
            var r = oturum.Recete;
            return Sayfa(oturum, "Reçete Bilgi", "form1", "/eczane/faces/pages/recete/ReceteBilgi.jsp",
                "<table><tr><td>" + H("Fatura Türü") + "</td><td><span id=\"f:t13\">" + H(r.FaturaTuru) + "</span></td></tr>"
                + "<tr><td>" + H("Reçete No") + "</td><td>" + H(r.ReceteNo) + "</td></tr></table>"
                + "<input type=\"submit\" name=\"form1:buttonGeriDon\" value=\"" + H("Geri Dön") + "\"><input type=\"hidden\" name=\"form1_SUBMIT\" value=\"1\">");
        }

        static string RaporSecimPaneli(Recete r)
        {
            var raporlar = r.Raporlar ?? new List<Rapor>();
            if (raporlar.Count == 0)
            {
                // The client looks for this text as it stands, not as character references.
                return "<div id=\"f:panelRaporSecim\">Reçeteye ait rapor bulunamadı.</div>";
            }
            var sb = new StringBuilder("<div id=\"f:panelRaporSecim\"><table id=\"f:tblRaporSec\">");
            for (int i = 0; i < raporlar.Count; i++)
            {
                sb.Append("<tr class=\"raporSecSatir\"><td><span id=\"f:tblRaporSec:" + i + ":t1\">" + H(raporlar[i].RaporNo) + "</span></td><td>" + H(raporlar[i].RaporTarihi) + "</td></tr>");
            }
            return sb.Append("</table><input type=\"submit\" name=\"f:buttonRaporSecimVazgec\" value=\"" + H("Vazgeç") + "\"></div>").ToString();
        }

        static string UyariKoduPaneli(Recete r)
        {
            var sb = new StringBuilder("<div id=\"f:panelUyari\"><table id=\"f:tblUyariKodu\">");
            var uyarilar = r.UyariKodlari ?? new List<UyariKodu>();
            for (int i = 0; i < uyarilar.Count; i++)
            {
                sb.Append("<tr class=\"uyariKoduSatir\"><td><span id=\"f:tblUyariKodu:" + i + ":t1\">" + H(uyarilar[i].IlacAdi) + "</span></td>"
                    + "<td><span id=\"f:tblUyariKodu:" + i + ":t2\">" + H(uyarilar[i].Uyari) + "</span></td></tr>");
            }
            if (uyarilar.Count == 0)
            {
                sb.Append("<tr><td>" + H("Uyarı Kodu Yok") + "</td></tr>");
            }
            return sb.Append("</table><input type=\"submit\" name=\"f:buttonReceteTeshisPanelVazgecUyari\" value=\"Kapat\"></div>").ToString();
        }

        /// <summary>
        /// The ITS QR code page: the prescription's codes one a line, each line ended.
        /// </summary>
        static string KarekodSayfasi(Oturum oturum)
        {
            oturum.Sayfa = "detay";
            var kodlar = oturum.Recete.Karekodlar ?? new List<string>();
            return Sayfa(oturum, "Karekod İşlemleri", "form1", "/eczane/faces/pages/recete/KarekodIslem.jsp",
                "<textarea name=\"form1:textarea1\" rows=\"10\" cols=\"60\">" + H(string.Concat(kodlar.Select(k => k + "\n"))) + "</textarea>"
                + "<input type=\"hidden\" name=\"f:hiddenKkGeri\" value=\"1\"><input type=\"hidden\" name=\"form1_SUBMIT\" value=\"1\">");
        }

        static string MuayeneSayfasi(Oturum oturum)
        {
            oturum.Sayfa = "detay";
            var sb = new StringBuilder("<table id=\"f:tblMuayene\"><tr class=\"baslik\"><th>" + H("Muayene Tarihi") + "</th><th>Tesis</th></tr>");
            var muayeneler = oturum.Recete.Muayeneler ?? new List<Muayene>();
            for (int i = 0; i < muayeneler.Count; i++)
            {
                sb.Append("<tr class=\"muayeneSatir\"><td><span id=\"f:tblMuayene:" + i + ":t1\">" + H(muayeneler[i].MuayeneTarihi) + "</span></td>"
                    + "<td><span id=\"f:tblMuayene:" + i + ":t2\">" + H(muayeneler[i].TesisAdi) + "</span></td></tr>");
            }
            sb.Append("</table><input type=\"submit\" name=\"form1:buttonGeriDon\" value=\"" + H("Geri Dön") + "\"><input type=\"hidden\" name=\"form1_SUBMIT\" value=\"1\">");
            return Sayfa(oturum, "Muayene Detay", "form1", "/eczane/faces/pages/haksahibi/MuayeneDetay.jsp", sb.ToString());
        }

        /// <summary>
        /// The eligibility query of a TCKN on a date (d/M/yyyy): the person's gender and birth date
        /// as the prescriptions give them, or the portal's message when no prescription names them.
        /// </summary>
        static string MustehaklikSayfasi(Oturum oturum, Dictionary<string, string> form)
        {
            oturum.Sayfa = "mustehaklik";
            string tckn = form == null ? "" : Al(form, "form1:text2").Trim();
            string tarih = form == null ? "" : Al(form, "form1:text6");
            var sb = new StringBuilder();
            if (form != null)
            {
                var hasta = _veri.Receteler.Select(r => r.Hasta).FirstOrDefault(h => h != null && h.Tckn == tckn);
                DateTime gun;
                if (hasta == null || !DateTime.TryParseExact(tarih, "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out gun))
                {
                    sb.Append(Mesaj("Kişi kaydı bulunamadı."));
                }
                else
                {
                    sb.Append("<table><tr><td>" + H("Adı Soyadı") + "</td><td><span id=\"form1:text9\">" + H(hasta.Adi + " " + hasta.Soyadi) + "</span></td></tr>"
                        + "<tr><td>Cinsiyet</td><td><span id=\"form1:text13\">" + H(hasta.Cinsiyet) + "</span></td></tr>"
                        + "<tr><td>" + H("Doğum Tarihi") + "</td><td><span id=\"form1:text17\">" + H(hasta.DogumTarihi) + "</span></td></tr>"
                        + "<tr><td>" + H("Müstehaklık Tarihi") + "</td><td>" + H(gun.ToString("dd.MM.yyyy")) + "</td></tr></table>");
                }
            }
            return Sayfa(oturum, "Müstehaklık Sorgu", "form1", "/eczane/faces/pages/haksahibi/MustehaklikSorgu.jsp",
                "T.C. Kimlik No <input type=\"text\" name=\"form1:text2\" value=\"" + H(tckn) + "\"> " + H("Tarih") + " <input type=\"text\" name=\"form1:text6\" value=\"" + H(tarih) + "\">"
                + "<input type=\"checkbox\" name=\"form1:checkbox1\"> <input type=\"submit\" name=\"form1:buttonSorgula\" value=\"Sorgula\">"
                + "<input type=\"hidden\" name=\"form1_SUBMIT\" value=\"1\">" + sb);
        }

        #endregion

        /// <summary>
        /// The prescriptions of an invoice type dispensed in a period (yyyyMM01) and, when given,
        /// on a day of it, in the file's order.
        /// </summary>
        static List<Recete> Receteler(string faturaTuru, string donem, string gun)
        {
            int yil = 0, ay = 0, gunNo = 0;
            if (donem != null && donem.Length >= 6)
            {
                int.TryParse(donem.Substring(0, 4), out yil);
                int.TryParse(donem.Substring(4, 2), out ay);
            }
            bool gunlu = !string.IsNullOrEmpty(gun) && int.TryParse(gun, out gunNo);
            return _veri.Receteler.Where(r =>
            {
                DateTime tarih;
                if (r.FaturaTuru != faturaTuru || !DateTime.TryParseExact(r.IlacAlimTarihi, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tarih))
                {
                    return false;
                }
                return tarih.Year == yil && tarih.Month == ay && (!gunlu || tarih.Day == gunNo);
            }).ToList();
        }

        /// <summary>
        /// The prescription's QR code state: as the file gives it, "Sonlandırılmadı" while its closing is cancelled.
        /// </summary>
        static string KarekodDurumu(Recete r)
        {
            return _iptalEdilenler.Contains(r.ReceteNo) ? "Sonlandırılmadı" : r.KarekodDurum;
        }

        static string Sayfa(Oturum oturum, string baslik, string formId, string action, string icerik)
        {
            oturum.Sayac++;
            return "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\"><title>" + H(baslik) + "</title></head><body>"
                + "<form id=\"" + formId + "\" name=\"" + formId + "\" method=\"post\" action=\"" + action + "\">"
                + "<input type=\"hidden\" name=\"csrt\" value=\"" + Guid.NewGuid().ToString("N") + "\">"
                + icerik
                + "<input type=\"hidden\" name=\"javax.faces.ViewState\" id=\"javax.faces.ViewState\" value=\"" + oturum.Sayac + ":" + Guid.NewGuid().ToString("N").Substring(0, 8) + "\">"
                + "</form></body></html>";
        }

        static string Mesaj(string mesaj)
        {
            return "<table><tr><td class=\"message\"><span>" + H(mesaj) + "</span></td></tr></table>";
        }

        /// <summary>
        /// Text as the portal writes it: markup characters escaped, every non-ASCII character as a
        /// numeric character reference.
        /// </summary>
        static string H(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                switch (c)
                {
                    case '&': sb.Append("&amp;"); break;
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '"': sb.Append("&quot;"); break;
                    default:
                        if (c > 127) sb.Append("&#" + (int)c + ";");
                        else sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        static string Al(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>
        /// A form body as the client sends it: names and values percent-encoded, values from their
        /// ISO-8859-9 bytes, '+' for a space. A name sent twice keeps its first value.
        /// </summary>
        static Dictionary<string, string> FormCoz(string body)
        {
            var form = new Dictionary<string, string>();
            foreach (var pair in body.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string name = HttpUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq), Turkce);
                string value = eq < 0 ? "" : HttpUtility.UrlDecode(pair.Substring(eq + 1), Turkce);
                if (!form.ContainsKey(name)) form[name] = value;
            }
            return form;
        }
    }
}
