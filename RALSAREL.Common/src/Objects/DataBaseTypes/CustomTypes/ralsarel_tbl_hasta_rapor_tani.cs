/*
 * Row type for a diagnosis on a report, with detail code, description, and start and end dates,
 * linked by rapor_id.
 */
using System;

namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes
{
    public class ralsarel_tbl_hasta_rapor_tani : DataBaseTypes
    {
        public int id { get; set; }

        public int rapor_id { get; set; }

        public string tani { get; set; }
        public string tani_detay_kod { get; set; }
        public string tani_detay_aciklama { get; set; }
        public DateTime baslangic_tarihi { get; set; }
        public DateTime bitis_tarihi { get; set; }
    }
}
