/*
 * Returns one GenelEczaneRaporuIsPayiSatislar in Bilgi rather than a list. It has the same fields
 * as the per-user entry but no user name.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class GenelEczaneRaporuIsPayiSatislarResponse : BaseBusinessResponse
    {
        public GenelEczaneRaporuIsPayiSatislar Bilgi { get; set; }
    }

    public class GenelEczaneRaporuIsPayiSatislar
    {
        public decimal perakende_satis_tutar { get; set; }
        public decimal receteli_tutar { get; set; }
        /// <summary>
        /// Counts are Int64, so the matching _oran ratios need decimal division: 1 of 3 is 0 as
        /// long but 0.333… as decimal.
        /// </summary>
        public Int64 perakende_satis_adet { get; set; }
        public Int64 receteli_adet { get; set; }
        public decimal perakende_satis_adet_oran { get; set; }
        public decimal receteli_satis_adet_oran { get; set; }
        public decimal perakende_satis_tutar_oran { get; set; }
        public decimal receteli_satis_tutar_oran { get; set; }
    }
}
