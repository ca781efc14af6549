/*
 * Plain record for a single takas unit. It holds its own id, its takas_kalem_id and urun_id,
 * barcode, name, count, a nullable takas_tutar that can stay null, the date, parti_no, seri_no,
 * miad, and the two int codes takas_tipi and mutabakat_tipi.
 */
using System;

namespace RALSAREL.Common.Objects.Commercial.Takas
{
    public class TakasTekilBilgi
    {
        public int id { get; set; }
        public int takas_kalem_id { get; set; }
        public int urun_id { get; set; }

        public string urun_barkod { get; set; }

        public string urun_adi { get; set; }

        public int urun_adet { get; set; }

        public decimal? takas_tutar { get; set; }

        public DateTime takas_tarihi { get; set; }

        public string parti_no { get; set; }

        public string seri_no { get; set; }

        public DateTime miad { get; set; }

        public int takas_tipi { get; set; }
        public int mutabakat_tipi { get; set; }
    }
}
