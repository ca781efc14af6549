/*
 * Turns status codes returned for submitted envelopes into Turkish display messages through a
 * fixed lookup table. GetMessage falls back to DefaultMessage for unknown codes, and
 * NoResponseCode is itself mapped to that same fallback. A caller that has no code can therefore
 * pass NoResponseCode and still get a readable result.
 */
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Constant
{
    public static class GibStatusCodes
    {
        public static string GetMessage(string statusCode)
        {
            // The bool result is ignored because a miss leaves result null, which the next check
            // treats like an unknown code. A null statusCode makes the Dictionary throw
            // ArgumentNullException. Example: "1200" gives "ZARF BAŞARIYLA İŞLENDİ", while "9999"
            // gives DefaultMessage.
            StatusCodes.TryGetValue(statusCode, out string result);
            if(!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }
            return DefaultMessage;
        }
        /// <summary>
        /// These two fields must stay above StatusCodes. Static initializers run in declaration
        /// order, so moving the table above them would add a null key, and the type initializer
        /// would throw.
        /// </summary>
        public static readonly string DefaultMessage = "DURUM BELİRLENEMEDİ";
        public static readonly string NoResponseCode = "-999";
        /// <summary>
        /// Keys are the codes as strings and are matched exactly, so a value with surrounding
        /// spaces, such as " 1200", is not found.
        /// </summary>
        private static readonly Dictionary<string, string> StatusCodes = new Dictionary<string, string>()
        {
            { "1000","ZARF KUYRUĞA EKLENDİ" },
            { "1100", "ZARF İŞLENİYOR" },
            { "1110", "ZIP DOSYASI DEĞİL" },
            { "1111", "ZARF ID UZUNLUĞU GEÇERSİZ" },
            { "1120", "ZARF ARŞİVDEN KOPYALANAMADI" },
            { "1130", "ZIP AÇILAMADI" },
            { "1131", "ZIP BİR DOSYA İÇERMELİ" },
            { "1132", "XML DOSYASI DEĞİL" },
            { "1133", "ZARF ID VE XML DOSYASININ ADI AYNI OLMALI" },
            { "1140", "DOKUMAN AYRIŞTIRILAMADI" },
            { "1141", "ZARF ID YOK" },
            { "1142", "ZARF ID VE ZIP DOSYASI ADI AYNI OLMALI" },
            { "1143", "GEÇERSİZ VERSİYON" },
            { "1150", "SCHEMATRON KONTROL SONUCU HATALI" },
            { "1160", "XML SEMA KONTROLÜNDEN GEÇEMEDİ" },
            { "1161", "İMZA SAHİBİ TCKN VKN ALINAMADI" },
            { "1162", "İMZA KAYDEDİLEMEDİ" },
            { "1163", "GÖNDERİLEN ZARF SİSTEMDE DAHA ÖNCE KAYITLI OLAN BİR FATURAYI İÇERMEKTEDİR" },
            { "1170", "YETKİ KONTROL EDİLEMEDİ" },
            { "1171", "GÖNDERİCİ BİRİM YETKİSİ YOK" },
            { "1172", "POSTA KUTUSU YETKİSİ YOK" },
            { "1175", "İMZA YETKİSİ KONTROL EDİLEMEDİ" },
            { "1176", "İMZA SAHİBİ YETKİSİZ" },
            { "1177", "GEÇERSİZ İMZA" },
            { "1180", "ADRES KONTROL EDİLEMEDİ" },
            { "1181", "ADRES BULUNAMADI" },
            { "1182", "KULLANICI EKLENEMEDİ" },
            { "1183", "KULLANICI SİLİNEMEDİ" },
            { "1190", "SİSTEM YANITI HAZIRLANAMADI" },
            { "1195", "SİSTEM HATASI" },
            { "1200", "ZARF BAŞARIYLA İŞLENDİ" },
            { "1210", "DOKUMAN BULUNAN ADRESE GÖNDERİLEMEDİ" },
            { "1215", "DOKÜMAN GÖNDERİMİ BAŞARISIZ. TEKRAR GÖNDERME SONLANDI" },
            { "1220", "HEDEFTEN SİSTEM YANITI GELMEDİ" },
            { "1230", "HEDEFTEN SİSTEM YANITI BAŞARISIZ GELDİ" },
            { "1300", "BAŞARIYLA TAMAMLANDI" },
            { NoResponseCode, DefaultMessage}
        };
    }
}
