/*
 * Result types of the e-invoice service. One is a status record with success flag, code, status
 * and description that formats itself as text. The other is a customer info record with
 * responsible person, tax office, trade register number, source URN and prefix maps.
 */
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class EInvoiceServiceReponse
    {
        public bool success { get; set; }
        public string statusCode { get; set; }
        public string status { get; set; }
        public string statusDesc { get; set; }

        /// <summary>
        /// Puts all four fields into one labelled Turkish line, and null strings print as empty.
        /// </summary>
        public override string ToString()
        {
            return $"EYSEInvoiceServiceReponse başarılı:{success}, kod:{statusCode}, durum:{status}, durum açıklaması:{statusDesc}";
        }
    }

    public class RALSARELCustomerInfoResponse
    {

        public string sorumluEPosta { get; set; }
        public string sorumluAd { get; set; }
        public string sorumluSoyad { get; set; }
        public string vergiDairesi { get; set; }
        public string ticaretSicilNo { get; set; }
        public string sourceUrn { get; set; }

        /// <summary>
        /// Both prefix maps are get-only and start empty, so they are never null and get filled by
        /// adding entries.
        /// </summary>
        public Dictionary<string, string> EFaturaPrefixList { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> EArsivPrefixList { get; } = new Dictionary<string, string>();


    }
}
