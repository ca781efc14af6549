using Newtonsoft.Json.Linq;
using RALSAREL.Common.StaticData;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RALSAREL.Tests.MedulaJobs
{
    /// <summary>
    /// The Medula stand-in (stubs/Medula) on the tests' TEST_MEDULA port, started once, with the
    /// prescriptions of Data/MedulaJobs/receteler.json, 45 "C Grubu" prescriptions of 05.02.2024 (more
    /// than one page of every list) and two prescriptions of this run to import: one whose drug has a
    /// barcode and a QR code of this run, and one whose drug has a barcode of this run only.
    /// </summary>
    public static class MedulaPortal
    {
        public const int Port = 8112;
        public const string Kullanici = "12345678";
        public const string Sifre = "eczane+1";

        static readonly string Sira = DateTime.Now.ToString("HHmmssfff");
        public static readonly string AktarilacakReceteNo = "MJA" + Sira;
        public static readonly string AktarilacakBarkod = "869" + Sira + "1";
        public static readonly string AktarilacakTckn = "2" + Sira + "0";
        /// <summary>The QR code of the drug to import: its GTIN, a serial of this run, expiry 30.06.2026, lot L1.</summary>
        public static readonly string AktarilacakKarekod = "010" + AktarilacakBarkod + "21S" + new string(Sira.Select(c => (char)('A' + c - '0')).ToArray()) + "17260630" + "10L1";
        /// <summary>A closed prescription of this run whose drug, bound to QR codes, is imported without them.</summary>
        public static readonly string KarekodsuzReceteNo = "MJB" + Sira;
        public static readonly string KarekodsuzBarkod = "868" + Sira + "1";

        static bool _basladi;

        public static void Baslat()
        {
            TestSupport.ConnectDatabase();
            if (_basladi)
            {
                return;
            }

            var veri = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "MedulaJobs", "receteler.json")));
            var receteler = (JArray)veri["receteler"];
            for (int i = 0; i < 45; i++)
            {
                receteler.Add(Recete("MJP" + i.ToString("D4"), "05.02.2024", "C Grubu", "2" + i.ToString("D10"), "8699546090117", "PAROL 500 MG 20 TABLET"));
            }
            var aktarilacak = Recete(AktarilacakReceteNo, "13.03.2024", "Normal", AktarilacakTckn, AktarilacakBarkod, "MJ TEST ILACI " + Sira);
            aktarilacak["karekodlar"] = new JArray { AktarilacakKarekod };
            receteler.Add(aktarilacak);
            receteler.Add(Recete(KarekodsuzReceteNo, "13.03.2024", "Normal", "3" + Sira + "0", KarekodsuzBarkod, "MJ KAREKODSUZ ILAC " + Sira));
            string dosya = Path.Combine(Path.GetTempPath(), "medula-receteler-" + Sira + ".json");
            File.WriteAllText(dosya, veri.ToString());

            TestSupport.StartServer(MedulaStub.Program.Main, Port, Port.ToString(), dosya);
            TestSupport.SaveSettings("eczane_medula_kvkk_onay", "1");
            MedulaStatic.BuildData();
            Kurumlar.BuildKurumList();
            _basladi = true;
        }

        /// <summary>
        /// The login page of a new session, with the security code the user typed.
        /// </summary>
        public static MedulaOcrObject GirisSayfasi()
        {
            var ocr = OcrHelper.MedulaLogin();
            ocr.OcrCode = "4711";
            return ocr;
        }

        static JObject Recete(string receteNo, string tarih, string faturaTuru, string tckn, string barkod, string ilacAdi)
        {
            return new JObject
            {
                ["receteNo"] = receteNo,
                ["receteTarihi"] = tarih,
                ["ilacAlimTarihi"] = tarih,
                ["faturaTuru"] = faturaTuru,
                ["receteTuru"] = "Normal",
                ["provizyonTipi"] = "Normal",
                ["protokolNo"] = "7" + tckn.Substring(1, 5),
                ["karekodDurum"] = "Sonlandırıldı",
                ["kapsamKurum"] = "4A Sigortalı (S.S.K.)",
                ["hasta"] = new JObject { ["tckn"] = tckn, ["adi"] = "HASTA", ["soyadi"] = receteNo, ["cinsiyet"] = "Erkek", ["dogumTarihi"] = "02.02.1990" },
                ["doktor"] = new JObject { ["adi"] = "DOKTOR", ["soyadi"] = "MJ", ["brans"] = "Aile Hekimliği", ["tesisKodu"] = "11070009" },
                ["toplamTutar"] = "12,65",
                ["odenecekTutar"] = "12,65",
                ["ilaclar"] = new JArray { new JObject { ["barkod"] = barkod, ["adi"] = ilacAdi, ["adet"] = "1", ["tutar"] = "12,65", ["fark"] = "0,00", ["rapor"] = "" } }
            };
        }
    }
}
