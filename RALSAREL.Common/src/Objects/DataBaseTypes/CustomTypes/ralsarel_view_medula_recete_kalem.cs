/*
 * Flat row type for one prescription line: ids, quantities and dosage, product and stock data,
 * report fields, warning flags and code strings. Unlike the other row types here, it does not
 * derive from DataBaseTypes.
 */
using System;

namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes
{
    public class ralsarel_view_medula_recete_kalem
    {
        /// <summary>
        /// Two separate ids: the line's own id and the id of its sale line.
        /// </summary>
        public int kalem_id { get; set; }
        public int satis_kalem_id { get; set; }

        public int urun_id { get; set; }

        public int verilen_adet { get; set; }

        public int doz { get; set; }

        /// <summary>
        /// Dose quantity is decimal, while doz and the period fields are integers.
        /// </summary>
        public decimal doz_miktar { get; set; }

        public int periyot_birim { get; set; }

        public int periyot_tip { get; set; }

        public string urun_barkod { get; set; }

        public string urun_adi { get; set; }

        public int stok_miktari { get; set; }

        public string rapor_kodu { get; set; }

        public string rapor_no { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so a row without a value holds DateTime.MinValue unless the
        /// filler sets it.
        /// </summary>
        public DateTime verilebilecegi_tarih { get; set; }

        public bool sut_uyarisi { get; set; }

        public string urun_notlari { get; set; }
        public string rapor_not_bilgi { get; set; }
        public string dozaj_durum { get; set; }
        public bool karekod_bildirimi_zorunlu { get; set; }
        public bool uts_urun { get; set; }
        public int uts_bilgi { get; set; }
        public bool karekod_bilgi { get; set; }
        public string sgketkinkod { get; set; }
        public string rapor_tedavi_sema { get; set; }
        public string rapor_aciklama { get; set; }
        public string atc { get; set; }
        /// <summary>
        /// Carried as one string; nothing in this class splits or parses it.
        /// </summary>
        public string fmg_list { get; set; }
    }
}
