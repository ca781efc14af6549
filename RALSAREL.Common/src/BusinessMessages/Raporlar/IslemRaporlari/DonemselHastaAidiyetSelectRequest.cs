/*
 * Defines one request, one response and the row type the response lists. The request carries a
 * date range and three integer thresholds, and the response returns DonemselHastaAidiyetObject
 * rows. Each row pairs tckn, hasta_adi and hasta_id with visit counts held as long, an average
 * held as double, and amounts held as decimal.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    /// <summary>
    /// Plain row with no attributes or logic. Counts are long and money values are decimal, so sums
    /// over many sales avoid binary floating-point rounding. ortalama_gelis_sikligi is the only
    /// double.
    /// </summary>
    public class DonemselHastaAidiyetObject
    {
        public string tckn { get; set; }
        public string hasta_adi { get; set; }
        public int hasta_id { get; set; }
        public long toplam_gelis { get; set; }
        public long donemsel_gelis { get; set; }
        public long donem_oncesi_gelis_adet { get; set; }
        public double ortalama_gelis_sikligi { get; set; }
        public long perakende_satis_sayisi { get; set; }
        public long recetelis_satis_sayisi { get; set; }
        public decimal ortalama_ciro { get; set; }
        public decimal ortalama_perakende_alisveris_tutari { get; set; }
        public decimal ortalama_receteli_alisveris_tutari { get; set; }
        public decimal toplam_karlilik { get; set; }
        public decimal satis_basina_ortalama_karlilik { get; set; }
        public decimal perakende_satis_ortalama_karlilik { get; set; }
        public decimal receteli_satis_ortalama_karlilik { get; set; }
        public decimal toplam_alisveris_tutari { get; set; }
        public decimal toplam_perakende_alisveris_tutari { get; set; }
        public decimal toplam_receteli_alisveris_tutari { get; set; }
    }

    /// <summary>
    /// StartDate and EndDate cannot be null. MinimumGelis, ToplamGelis and ToplamCiroAraligi are
    /// ints that default to 0 when a caller does not set them.
    /// </summary>
    public class DonemselHastaAidiyetSelectRequest : BaseBusinessRequest
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int MinimumGelis { get; set; }
        public int ToplamGelis { get; set; }
        public int ToplamCiroAraligi { get; set; }
    }

    /// <summary>
    /// ResultList has no initializer and is null until a handler assigns it.
    /// </summary>
    public class DonemselHastaAidiyetSelectResponse : BaseBusinessResponse
    {
        public List<DonemselHastaAidiyetObject> ResultList { get; set; }
    }

}
