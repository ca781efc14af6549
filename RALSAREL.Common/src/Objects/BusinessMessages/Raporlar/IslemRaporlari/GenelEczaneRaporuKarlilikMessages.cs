/*
 * Request and response shapes for the profitability reports: a sales summary, a summary limited to
 * products, and a breakdown by user. The two narrower requests inherit the date fields from the
 * sales request. None of these classes carries [DataContract], unlike the other message files
 * here.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.CommonObjects.Report;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Raporlar.IslemRaporlari
{
    /// <summary>
    /// Date range of the profitability reports, as public fields like GenelEczaneRaporuIsPayiSatislarRequest.
    /// </summary>
    public class GenelEczaneRaporuKarlilikSatislarRequest : BaseBusinessRequest
    {
        /// <summary>
        /// These are public fields, not properties; a DateTime left unset is DateTime.MinValue.
        /// </summary>
        public DateTime baslangic_tarihi;
        public DateTime bitis_tarihi;
    }

    public class GenelEczaneRaporuKarlilikSatislarResponse : BaseBusinessResponse
    {
        public GenelEczaneRaporuKarlilikSatislar Bilgi { get; set; }
    }

    /// <summary>
    /// urun_liste holds the product ids the totals are limited to.
    /// </summary>
    public class GenelEczaneRaporuKarlilikUrunFlitresiRequest : GenelEczaneRaporuKarlilikSatislarRequest
    {
        /// <summary>
        /// Null until assigned; it adds a product list to the inherited date range.
        /// </summary>
        public List<int> urun_liste;
    }

    public class GenelEczaneRaporuKarlilikUrunFlitresiResponse : BaseBusinessResponse
    {
        public GenelEczaneRaporuKarlilikUrunFlitresi Bilgi { get; set; }
    }

    /// <summary>
    /// Adds no members; it reuses the date range under its own type so the user breakdown has a
    /// distinct request.
    /// </summary>
    public class GenelEczaneRaporuKarlilikKullaniciDagilimiRequest : GenelEczaneRaporuKarlilikSatislarRequest
    {
    }

    public class GenelEczaneRaporuKarlilikKullaniciDagilimiResponse : BaseBusinessResponse
    {
        /// <summary>
        /// A list, while the other two responses carry a single object.
        /// </summary>
        public List<GenelEczaneRaporuKarlilikKullaniciDagilimi> Bilgi { get; set; }
    }
}
