/*
 * Holds two report request/response pairs built on the same shape of row.
 * HastaSatisRaporSelectRequest carries a date range and returns HastaSatisPerformans rows.
 * HastaGrupSatisRaporRequest adds HastaGrupId and HastaId and returns
 * HastaEmanetGrupRaporTempObject rows.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    /// <summary>
    /// Plain row in which counts and ids are int and money values are decimal. It declares no
    /// attributes and no logic.
    /// </summary>
    public class HastaSatisPerformans
    {
        /// <summary>
        /// h_satis_adet is an int here, whereas the other report rows in this namespace hold counts
        /// as long.
        /// </summary>
        public int h_hasta_id { get; set; }
        public int h_satis_adet { get; set; }
        public decimal h_toplam_tutar { get; set; }
        public decimal h_ortalama_satis_tutar { get; set; }
        public int h_cari_id { get; set; }
        public string h_carikisaadi { get; set; }
        public string h_kurum { get; set; }
        public string h_tckn { get; set; }
        public string h_gsm { get; set; }
        public string h_tel { get; set; }
        public decimal h_emanet_tutar { get; set; }
        public decimal h_toplam_borc { get; set; }
        public decimal h_toplam_alacak { get; set; }
        public string h_kurum2 { get; set; }
        public string h_kurum3 { get; set; }
    }

    public class HastaSatisRaporSelectRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Both dates are non-nullable and default to DateTime.MinValue if not set.
        /// </summary>
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
    }

    public class HastaSatisRaporSelectResponse : BaseBusinessResponse
    {
        public List<HastaSatisPerformans> ResultList { get; set; }
    }

    public class HastaGrupSatisRaporRequest : BaseBusinessRequest
    {
        /// <summary>
        /// HastaGrupId and HastaId are plain ints that default to 0. Nothing in the type marks
        /// either one as optional.
        /// </summary>
        public int HastaGrupId { get; set; }
        public int HastaId { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
    }

    public class HastaGrupSatisRaporResponse : BaseBusinessResponse
    {
        public List<HastaEmanetGrupRaporTempObject> ResultList { get; set; }
    }

    /// <summary>
    /// Repeats every field of HastaSatisPerformans and adds h_teshis_grup_id and h_teshis_grup. The
    /// two types do not inherit from each other, so a field added to one must be added to the other
    /// by hand to keep them matching.
    /// </summary>
    public class HastaEmanetGrupRaporTempObject
    {
        public int h_hasta_id { get; set; }
        public int h_satis_adet { get; set; }
        public decimal h_toplam_tutar { get; set; }
        public decimal h_ortalama_satis_tutar { get; set; }

        public int h_teshis_grup_id { get; set; }
        public int h_cari_id { get; set; }

        public string h_carikisaadi { get; set; }
        public string h_kurum { get; set; }
        public string h_tckn { get; set; }
        public string h_gsm { get; set; }
        public string h_tel { get; set; }

        public decimal h_emanet_tutar { get; set; }
        public decimal h_toplam_borc { get; set; }
        public decimal h_toplam_alacak { get; set; }
        public string h_kurum2 { get; set; }
        public string h_kurum3 { get; set; }
        public string h_teshis_grup { get; set; }
    }
}
