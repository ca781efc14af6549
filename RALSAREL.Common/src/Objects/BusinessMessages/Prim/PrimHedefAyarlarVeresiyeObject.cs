/*
 * Row of credit-sales bonus target results for a date window. It holds total debt, overdue debt
 * and patient count overall, plus overdue debt and patient count at the target time.
 */
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefAyarlarVeresiyeObject
    {
        public DateTime baslangic { get; set; }
        public DateTime bitis { get; set; }
        public string date_text { get; set; }
        public string hedef_tarih { get; set; }
        public decimal toplam_borc { get; set; }
        public decimal toplam_vadesi_geciken_borc { get; set; }
        public decimal toplam_hasta_adet { get; set; }
        public decimal hedef_zaman_vadesi_geciken { get; set; }
        public int hedef_zaman_hasta_adet { get; set; }
    }


}
