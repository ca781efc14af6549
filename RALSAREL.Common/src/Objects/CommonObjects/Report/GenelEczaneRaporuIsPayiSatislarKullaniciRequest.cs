/*
 * Request for the per-user sales-share report: a date range plus kullaniciAdi, all held as public
 * fields rather than properties.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class GenelEczaneRaporuIsPayiSatislarKullaniciRequest : BaseBusinessRequest
    {
        public DateTime baslangic_tarihi;
        public DateTime bitis_tarihi;
        public string kullaniciAdi;
    }
}
