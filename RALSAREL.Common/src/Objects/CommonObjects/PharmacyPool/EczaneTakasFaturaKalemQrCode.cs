/*
 * One QR code on an exchange invoice line: trade number, batch, serial and miad date, linked back
 * through takas_fatura_kalem_id and urun_id.
 */
using System;

namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    public class EczaneTakasFaturaKalemQrCode
    {
        public int qr_code_id { get; set; }
        public int takas_fatura_kalem_id { get; set; }
        public string global_ticaret_numarasi { get; set; }
        public DateTime miad { get; set; }
        public string parti_numarasi { get; set; }
        public string seri_numarasi { get; set; }
        public int urun_id { get; set; }

    }
}
