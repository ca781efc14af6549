/*
 * Returns a list of entries in Bilgi, each tagged with kullanici_adi and holding retail and
 * prescription amounts, counts and four ratio fields. The fields match
 * GenelEczaneRaporuIsPayiSatislar, plus the user name.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class GenelEczaneRaporuIsPayiSatislarKullaniciResponse : BaseBusinessResponse
    {
        public List<GenelEczaneRaporuIsPayiSatisKullanici> Bilgi { get; set; }
    }

    public class GenelEczaneRaporuIsPayiSatisKullanici
    {
        public decimal perakende_satis_tutar { get; set; }
        public decimal receteli_tutar { get; set; }
        public string kullanici_adi { get; set; }
        /// <summary>
        /// Counts are Int64 but ratios are decimal, so a ratio must be computed in decimal: 3 of 4
        /// gives 0 in long division but 0.75 after a decimal cast.
        /// </summary>
        public Int64 perakende_satis_adet { get; set; }
        public Int64 receteli_adet { get; set; }
        public decimal perakende_satis_adet_oran { get; set; }
        public decimal receteli_satis_adet_oran { get; set; }
        public decimal perakende_satis_tutar_oran { get; set; }
        public decimal receteli_satis_tutar_oran { get; set; }
    }
}
