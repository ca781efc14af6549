/*
 * Request for the overall sales-share report, limited to a start and end date held in public
 * fields.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class GenelEczaneRaporuIsPayiSatislarRequest : BaseBusinessRequest
    {
        public DateTime baslangic_tarihi;
        public DateTime bitis_tarihi;
    }
}
