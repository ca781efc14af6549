/*
 * Row of turnover-based bonus target results for one date window: start and end dates, a target
 * date label, sales counts, total amount, cost, profit and average discount.
 */
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefAyarlarCiroBazliObject
    {
        public long satis_adet { get; set; }
        public DateTime baslangic { get; set; }
        public DateTime bitis { get; set; }
        public string hedef_tarih { get; set; }
        public decimal toplam_tutar { get; set; }
        public long toplam_adet { get; set; }
        public decimal ortalama_iskonto { get; set; }
        public decimal toplam_kar { get; set; }
        public long satilan_urun_adet { get; set; }
        public decimal toplam_maliyet { get; set; }
    }
}
