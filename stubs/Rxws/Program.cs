// Stands in for RXWS, the drug information SOAP service (the "RXWSServiceLinki" appSetting), which
// can't be had here. Usage: RxwsStub.exe PORT DATAFILE [LOGFILE]
// Listens on http://127.0.0.1:PORT/ for the SOAP 1.1 calls (document/literal, namespace urn:RXWS,
// SOAPAction "urn:RXWS/RXWSPortType/OPERATION") of the client
// RALSAREL.Business.Transactions/src/RXWS/Entegration/RXWSClient.cs and answers each operation it
// declares from DATAFILE, a JSON file of drugs (stubs/Rxws/ilaclar.json shows every field):
//   "ilaclar": each drug (ambalaj = product id) with its barcode, name, producer, equivalence group,
//              active (etkin) and auxiliary (yardimci) substances, equivalents (tam, tamff, yakin,
//              yakinff: ambalaj lists), prices, ICD-10 codes, contents, SUT texts and SUT groups,
//              warnings (onem, grup, arrstr), leaflet sections (prospektus, kub, kt: baslik, metin),
//              picture (base64) and the fields of its basic data (uretici, kdv, recete, ...);
//   "etkinmaddeler": active substances (kod, madde, uyarilar, endkendyan records by tur, gruplar);
//   "etkilesmeler": interacting substance pairs (etkin1, etkin2, aciklama);
//   "laboratuvarlar", "sozluk": { kod, madde }; "sut_menu": { yil, kod, tanim, id }.
// What is computed: echo answers its input; searches match the text case-insensitively; a
// substance's drugs are the drugs that hold it; mustahzar_esdeger takes tur 1 tam, 2 tamff, 3 yakin,
// 4 yakinff, mustahzar_sut_tek tur 1 ayakta, 2 yatan, 3 ozet, 4 ek2icd, mustahzar_proskubkt(_baslik)
// proskubkt 1 prospektus, 2 kub, 3 kt (index from 0); sut_sorgula lists the drugs in any of the
// asked SUT groups (grup1 when not 0, grup2, grup3); esdegergrup_analiz lists the group's drugs with
// the public payment capped at the group's lowest public price + 10%, less eczindirim per cent, the
// rest as the price difference; recete_gecimsizlik lists each interacting pair of the drugs;
// recete_ozeldurumlar flags interactions, a substance in two drugs, contraindication records,
// warnings of importance 1 and warnings of the groups Emzirme, Gebelik, Karaciğer, Böbrek, Diyaliz;
// recete_sutanaliz gives one entry per drug with a SUT summary. An ambalaj or substance code that
// DATAFILE lacks gets a SOAP fault. Each request is appended to LOGFILE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace RxwsStub
{
    public static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Rx = "urn:RXWS";
        static readonly string[] EsdegerTurleri = { "tam", "tamff", "yakin", "yakinff" };
        static readonly string[] SutAlanlari = { "ayakta", "yatan", "ozet", "ek2icd" };
        static readonly string[] BelgeAdlari = { "prospektus", "kub", "kt" };
        static XElement data;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: RxwsStub PORT DATAFILE [LOGFILE]");
                return 2;
            }

            using (var reader = JsonReaderWriterFactory.CreateJsonReader(File.ReadAllBytes(args[1]), XmlDictionaryReaderQuotas.Max))
            {
                data = XElement.Load(reader);
            }

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"RXWS stand-in listening on 127.0.0.1:{args[0]}");

            while (true)
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                if (args.Length > 2)
                {
                    File.AppendAllText(args[2], context.Request.Headers["SOAPAction"] + "\t" + body.Replace("\n", " ") + Environment.NewLine, new UTF8Encoding(false));
                }

                XElement answer;
                try
                {
                    var call = XElement.Parse(body).Element(Soap + "Body").Elements().First();
                    string operation = call.Name.LocalName;
                    answer = new XElement(Rx + (operation + "Response"), new XElement(Rx + (operation + "Result"), Answer(operation, call)));
                    context.Response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    answer = new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", ex.Message));
                    context.Response.StatusCode = 500;
                }

                var bytes = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer))).ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>The content of the operation's result element.</summary>
        static object Answer(string operation, XElement call)
        {
            switch (operation)
            {
                case "echo":
                    return Yanit(Arg(call, "girdi"));
                case "laboratuvar_bul":
                case "sozluk_bul":
                case "etkinmadde_bul":
                    var bulunan = Find(operation == "laboratuvar_bul" ? "laboratuvarlar" : operation == "sozluk_bul" ? "sozluk" : "etkinmaddeler",
                        "madde", Arg(call, operation == "etkinmadde_bul" ? "aranan" : "desen")).ToList();
                    return new object[] { List("yanit", "kodmadde", bulunan.Select(k => Pick(k, "kod", "madde"))), new XElement(Rx + "toplamkayit", bulunan.Count) };
                case "sut_menu":
                    return List("yanit", "kodtanimid", Items(data, "sut_menu").Where(m => Text(m, "yil") == Arg(call, "yil")).Select(m => Pick(m, "kod", "tanim", "id")));
                case "sut_sorgula":
                    var istek = call.Element(Rx + "istek");
                    var gruplar = istek.Elements(Rx + "grup2").Concat(istek.Elements(Rx + "grup3")).SelectMany(g => g.Elements()).Select(g => g.Value).ToList();
                    if (Arg(istek, "grup1") != "0")
                    {
                        gruplar.Add(Arg(istek, "grup1"));
                    }
                    return new XElement(Rx + "sut_sorgulaResult", List("yanit", "ml_sonuc", Items(data, "ilaclar")
                        .Where(i => Items(i, "sut_gruplari").Any(g => gruplar.Contains(g.Value))).Select(i => Pick(i, "ambalaj"))));
                case "etkinmadde_endkendyan":
                    return List("yanit", "ikodmaddedurum", Items(Madde(Arg(call, "em_kod")), "endkendyan")
                        .Where(e => Text(e, "tur") == Arg(call, "endkendyan_kod")).Select(e => Pick(e, "ikod", "madde", "durum")));
                case "etkinmadde_esanlamlari":
                case "etkinmadde_temelbilgiler":
                    Madde(Arg(call, "em_kod"));
                    return new XElement(Rx + "yanit");
                case "etkinmadde_gruplar":
                    return List("yanit", "str2", Items(Madde(Arg(call, "em_kod")), "gruplar").Where(g => g.Value == Arg(call, "grup_kod")).Select(g => new XElement("str2")));
                case "etkinmadde_uyarilar":
                    return List("yanit", "str_arrstr", Items(Madde(Arg(call, "em_kod")), "uyarilar").Select(u => Pick(u, "str", "arrstr")));
                case "etkinmadde_mustahzarlar_barkod":
                    string emKod = Text(Madde(Arg(call, "em_kod")), "kod");
                    return List("yanit", "mustahzar", Items(data, "ilaclar").Where(i => Items(i, "etkin").Any(e => e.Value == emKod)).Select(Mustahzar));
                case "esdegergrup_analiz":
                    return List("yanit", "esgrupliste", Analiz(Arg(call, "esdegergrup"), double.Parse(Arg(call, "eczindirim"), CultureInfo.InvariantCulture)));
                case "recete_etkilesmeler":
                case "recete_etkilesmeler_rapor":
                    Ilaclar(call).ToList();
                    return new XElement(Rx + "yanit");
                case "recete_gecimsizlik":
                    return List("yanit", "str_arr_str2", Etkilesmeler(Ilaclar(call).ToList()).Select(e =>
                        new XElement("str_arr_str2", new XElement(Rx + "str", e.Item1 + " - " + e.Item2 + ": " + e.Item3), new XElement(Rx + "arr_str2"))));
                case "recete_ozeldurumlar":
                    return Yanit(OzelDurumlar(Ilaclar(call).ToList()));
                case "recete_sutanaliz":
                    return List("yanit", "sutanaliz", Ilaclar(call).Where(i => !string.IsNullOrEmpty(Text(i.Element("sut"), "ozet"))).Select(i => new XElement("sutanaliz")));
            }

            // The rest take one drug (ambalaj).
            var ilac = Ilac(Arg(call, "ambalaj"));
            switch (operation)
            {
                case "mustahzar_resim":
                    return Text(ilac, "resim");
                case "mustahzar_esdeger_hepsi":
                    return Yanit(EsdegerTurleri.Select(tur => List(tur, "mustahzar", Esdegerler(ilac, tur))));
                case "mustahzar_esdeger":
                    string esdegerTuru = Sira(EsdegerTurleri, Arg(call, "tur"));
                    return List("yanit", "mustahzar", esdegerTuru != null ? Esdegerler(ilac, esdegerTuru) : Enumerable.Empty<XElement>());
                case "mustahzar_etkinmaddeler":
                    return Yanit(List("etkin", "mustahzar_em", Items(ilac, "etkin").Select(e => new XElement("x", new XElement(Rx + "kod", e.Value)))),
                        List("yardimci", "mustahzar_em", Items(ilac, "yardimci").Select(e => new XElement("x", new XElement(Rx + "kod", e.Value)))));
                case "mustahzar_fiyatlar":
                    return List("yanit", "mustahzar_fiyat", Items(ilac, "fiyatlar").Select(f => Pick(f, f.Elements().Select(e => e.Name.LocalName).ToArray())));
                case "mustahzar_icd10":
                    return List("yanit", "kodtanimid", Items(ilac, "icd10").Select(k => Pick(k, "kod", "tanim", "id")));
                case "mustahzar_icerik":
                    return Yanit(Text(ilac, "icerik"));
                case "mustahzar_proskubkt_baslik":
                    return List("yanit", "proskubkt_baslik", Belge(ilac, Arg(call, "proskubkt")).Select(b => Pick(b, "baslik")));
                case "mustahzar_proskubkt":
                    return Yanit(Text(Belge(ilac, Arg(call, "proskubkt")).ElementAtOrDefault(int.Parse(Arg(call, "index"))), "metin"));
                case "mustahzar_sut":
                    return Yanit(Pick(ilac.Element("sut"), SutAlanlari).Elements());
                case "mustahzar_sut_tek":
                    string alan = Sira(SutAlanlari, Arg(call, "tur"));
                    return Yanit(alan != null ? Text(ilac.Element("sut"), alan) : null);
                case "mustahzar_temelbilgiler":
                    // Every plain field of the drug; the reply type takes the ones it knows.
                    return Yanit(ilac.Elements().Where(e => (string)e.Attribute("type") != "array" && (string)e.Attribute("type") != "object" && (string)e.Attribute("type") != "null")
                        .Select(e => new XElement(Rx + e.Name.LocalName, e.Value)));
                case "mustahzar_uyarilar":
                    return List("yanit", "onemgrup_arrstr", Items(ilac, "uyarilar").Select(u => Pick(u, "onem", "grup", "arrstr")));
                default:
                    throw new InvalidOperationException("Bilinmeyen işlem: " + operation);
            }
        }

        static IEnumerable<XElement> Esdegerler(XElement ilac, string tur)
        {
            return Items(ilac.Element("esdeger"), tur).Select(a => Mustahzar(Ilac(a.Value)));
        }

        static XElement Mustahzar(XElement ilac)
        {
            return Pick(ilac, "ambalaj", "tanim", "uretici", "durum");
        }

        static IEnumerable<XElement> Belge(XElement ilac, string proskubkt)
        {
            string ad = Sira(BelgeAdlari, proskubkt);
            return ad != null ? Items(ilac, ad) : Enumerable.Empty<XElement>();
        }

        /// <summary>The name numbered NO (from 1) of the names, or null for a number out of their range.</summary>
        static string Sira(string[] adlar, string no)
        {
            int sira = int.Parse(no);
            return sira >= 1 && sira <= adlar.Length ? adlar[sira - 1] : null;
        }

        /// <summary>The group's drugs: public payment capped at the lowest public price + 10%, less the pharmacy discount.</summary>
        static IEnumerable<XElement> Analiz(string esdegergrup, double eczindirim)
        {
            var grup = Items(data, "ilaclar").Where(i => Text(i, "esdegergrup") == esdegergrup)
                .Select(i => new { ilac = i, kamu = double.Parse(Text(Items(i, "fiyatlar").First(), "kamufiyat"), CultureInfo.InvariantCulture) }).ToList();
            if (grup.Count == 0)
            {
                return Enumerable.Empty<XElement>();
            }

            double sinir = Math.Round(grup.Min(g => g.kamu) * 1.1, 2);
            return grup.Select(g => new XElement("esgrupliste", Pick(g.ilac, "ambalaj", "barkod").Elements(), new XElement(Rx + "mustahzar", Text(g.ilac, "tanim")),
                Num("kamufiyat", g.kamu), Num("kamuodenen", Math.Round(Math.Min(g.kamu, sinir) * (100 - eczindirim) / 100, 2)), Num("fiyatfark", Math.Round(g.kamu - Math.Min(g.kamu, sinir), 2))));
        }

        /// <summary>Each pair of drugs with interacting substances: the two names and what the interaction is.</summary>
        static IEnumerable<Tuple<string, string, string>> Etkilesmeler(List<XElement> ilaclar)
        {
            for (int i = 0; i < ilaclar.Count; i++)
            {
                for (int j = i + 1; j < ilaclar.Count; j++)
                {
                    var a = Items(ilaclar[i], "etkin").Select(e => e.Value).ToList();
                    var b = Items(ilaclar[j], "etkin").Select(e => e.Value).ToList();
                    foreach (var etkilesme in Items(data, "etkilesmeler").Where(e =>
                        (a.Contains(Text(e, "etkin1")) && b.Contains(Text(e, "etkin2"))) || (a.Contains(Text(e, "etkin2")) && b.Contains(Text(e, "etkin1")))))
                    {
                        yield return Tuple.Create(Text(ilaclar[i], "tanim"), Text(ilaclar[j], "tanim"), Text(etkilesme, "aciklama"));
                    }
                }
            }
        }

        static IEnumerable<XElement> OzelDurumlar(List<XElement> ilaclar)
        {
            var etkinler = ilaclar.SelectMany(i => Items(i, "etkin").Select(e => e.Value).Distinct()).ToList();
            var uyarilar = ilaclar.SelectMany(i => Items(i, "uyarilar")).ToList();
            Func<string, bool> grup = ad => uyarilar.Any(u => string.Equals(Text(u, "grup"), ad, StringComparison.OrdinalIgnoreCase));
            return new[]
            {
                Bool("etkilesme_rapor", Etkilesmeler(ilaclar).Any()),
                Bool("endikasyontekrar_rapor", etkinler.Count != etkinler.Distinct().Count()),
                Bool("kontrendikasyon_rapor", etkinler.Any(e => Items(Madde(e), "endkendyan").Any(k => Text(k, "tur") == "2"))),
                Bool("onemli_uyarilar", uyarilar.Any(u => Text(u, "onem") == "1")),
                Bool("klinik_rapor_emzirme", grup("Emzirme")),
                Bool("klinik_rapor_gebelik", grup("Gebelik")),
                Bool("klinik_rapor_karaciger", grup("Karaciğer")),
                Bool("klinik_rapor_bobrek", grup("Böbrek")),
                Bool("klinik_rapor_diyaliz", grup("Diyaliz"))
            };
        }

        static IEnumerable<XElement> Ilaclar(XElement call)
        {
            return call.Element(Rx + "ambalajlar").Elements().Select(a => Ilac(a.Value));
        }

        static XElement Ilac(string ambalaj)
        {
            return Items(data, "ilaclar").FirstOrDefault(i => Text(i, "ambalaj") == ambalaj) ?? throw new KeyNotFoundException("Ambalaj bulunamadı: " + ambalaj);
        }

        static XElement Madde(string kod)
        {
            return Items(data, "etkinmaddeler").FirstOrDefault(m => Text(m, "kod") == kod) ?? throw new KeyNotFoundException("Etkin madde bulunamadı: " + kod);
        }

        static IEnumerable<XElement> Find(string list, string field, string text)
        {
            return Items(data, list).Where(k => (Text(k, field) ?? "").IndexOf(text ?? "", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        static string Arg(XElement call, string name)
        {
            return call.Element(Rx + name)?.Value;
        }

        static IEnumerable<XElement> Items(XElement parent, string name)
        {
            var array = parent?.Element(name);
            return array == null ? Enumerable.Empty<XElement>() : array.Elements("item");
        }

        static string Text(XElement parent, string name)
        {
            var element = parent?.Element(name);
            return element == null || (string)element.Attribute("type") == "null" ? null : element.Value;
        }

        /// <summary>The named fields of a JSON object as an element of the reply (a list field's items as string elements).</summary>
        static XElement Pick(XElement json, params string[] names)
        {
            return new XElement("x", names.Select(n => json?.Element(n)).Where(e => e != null && (string)e.Attribute("type") != "null").Select(e =>
                (string)e.Attribute("type") == "array" ? new XElement(Rx + e.Name.LocalName, e.Elements().Select(i => new XElement(Rx + "string", i.Value))) : new XElement(Rx + e.Name.LocalName, e.Value)));
        }

        /// <summary>A list element whose items carry the item type's name.</summary>
        static XElement List(string name, string item, IEnumerable<XElement> items)
        {
            return new XElement(Rx + name, items.Select(i => new XElement(Rx + item, i.Elements())));
        }

        static XElement Yanit(params object[] content)
        {
            return new XElement(Rx + "yanit", content);
        }

        static XElement Num(string name, double value)
        {
            return new XElement(Rx + name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        static XElement Bool(string name, bool value)
        {
            return new XElement(Rx + name, value ? "true" : "false");
        }
    }
}
