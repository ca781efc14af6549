/*
 * Builds an error-log record from a QR code row and the response data of a call, stamped with the
 * local current time.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Common.Helpers
{
    public static class ITSLogHelper
    {
        /// <summary>
        /// cevap_tipi is stored in hata_tipi and cagri_tipi in islem_tipi. A null qr_kod throws
        /// NullReferenceException when qr_code_id is read.
        /// </summary>
        public static ralsarel_tbl_qr_kod_its_hata GetITSLogRequest(ralsarel_tbl_qr_kod qr_kod, int cevap_tipi, int cagri_tipi, string cevap_kodu, string notification_id)
        {
            return new ralsarel_tbl_qr_kod_its_hata
            {
                qr_kod_id = qr_kod.qr_code_id,
                hata_kodu = cevap_kodu,
                hata_tipi = cevap_tipi,
                islem_tarihi = DateTime.Now,
                islem_tipi = cagri_tipi,
                notification_id = notification_id,
            };


        }
    }
}
