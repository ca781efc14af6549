/*
 * Row of product-based bonus target results: one product's id, name and stock within a
 * start-to-end window and a target date label. It also holds the sold quantity and amount, the
 * unit cost total, profit, the undiscounted total, the average discount and the sales count.
 */
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefAyarlarUrunBazliObject
    {
        public DateTime baslangic { get; set; }
        public DateTime bitis { get; set; }
        public string hedef_tarih { get; set; }
        public int urun_id { get; set; }
        public string urun_adi { get; set; }
        public int stok_miktari { get; set; }
        public long toplam_satilan_adet { get; set; }
        public decimal toplam_satilan_tutar { get; set; }
        public decimal toplam_birim_maliyet { get; set; }
        public decimal toplam_kar { get; set; }
        public decimal toplam_iskontosuz_tutar { get; set; }
        public decimal ortalama_iskonto { get; set; }
        public long satis_adet { get; set; }
    }
}
