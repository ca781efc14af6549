using System;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    /// <summary>
    /// The totals row of rpt_fun_karlilik_satislar: sales against their cost for a date range.
    /// </summary>
    public class GenelEczaneRaporuKarlilikSatislar
    {
        public decimal satis_tutar { get; set; }
        public decimal maliyet_tutar { get; set; }
        public decimal kar_tutar { get; set; }
        public decimal kar_oran { get; set; }
        public Int64 satis_adet { get; set; }
    }

    /// <summary>
    /// The same totals as GenelEczaneRaporuKarlilikSatislar, limited to the products of the request
    /// (rpt_fun_karlilik_urun_filtresi).
    /// </summary>
    public class GenelEczaneRaporuKarlilikUrunFlitresi : GenelEczaneRaporuKarlilikSatislar
    {
    }

    /// <summary>
    /// One row of rpt_fun_karlilik_kullanici_dagilimi: the totals for each user named in
    /// kullanici_adi.
    /// </summary>
    public class GenelEczaneRaporuKarlilikKullaniciDagilimi : GenelEczaneRaporuKarlilikSatislar
    {
        public string kullanici_adi { get; set; }
    }
}
