/*
 * Models a patient report received either as NameValue pairs or as separate fields, plus a detail
 * block with diagnoses, doctors and active-substance entries, and converts that detail into
 * database row types. MdlHastaRapor holds the summary strings. MdlHastaRaporDetay carries the
 * lists of RaporTaniBilgisi, RaporDoktorBilgisi and RaporEtkinMaddeBilgisi and maps them to
 * ralsarel_tbl_hasta_rapor_tani and ralsarel_tbl_hasta_rapor_doktor rows and to
 * MdlHastaRaporEtkenMadde items. Date strings stay as text until a conversion method parses them.
 */
using RALSAREL.Common.Objects.CommonObjects.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlHastaRapor : BaseBusinessRequest
    {
        public MdlHastaRapor()
        {

        }
        /// <summary>
        /// Reads each pair's name up to its first '|', so "RaporNo|1" maps to RaporNo. Matching is
        /// exact and case-sensitive, unlisted names are ignored, and a later pair with the same key
        /// overwrites an earlier one. KatilimPayi and RaporDetay are not filled here, and a null
        /// list or a null Name throws.
        /// </summary>
        public MdlHastaRapor(List<NameValue> values)
        {
            for (int i = 0; i < values.Count; i++)
            {
                string key = values[i].Name.Split('|')[0];
                string value = values[i].Value;
                if (key == "RaporTakipNo")
                {
                    this.RaporTakipNo = value;
                }
                else if (key == "RaporNo")
                {
                    this.RaporNo = value;
                }
                else if (key == "RaporTarihi")
                {
                    this.RaporTarihi = value;
                }
                else if (key == "RaporBitisTarihi")
                {
                    this.RaporBitisTarihi = value;
                }
                else if (key == "KayitSekli")
                {
                    this.KayitSekli = value;
                }
                else if (key == "Tani")
                {
                    this.Tani = value;
                }
            }
        }
        public MdlHastaRapor(string RaporTakipNo, string RaporNo, string RaporTarihi, string RaporBitisTarihi,
            string KayitSekli, string Tani)
        {
            this.RaporTakipNo = RaporTakipNo;
            this.RaporNo = RaporNo;
            this.RaporTarihi = RaporTarihi;
            this.RaporBitisTarihi = RaporBitisTarihi;
            this.KayitSekli = KayitSekli;
            this.Tani = Tani;
        }

        #region Properties
        [DataMember]
        public string RaporTakipNo { get; set; }
        [DataMember]
        public string RaporNo { get; set; }
        [DataMember]
        public string RaporTarihi { get; set; }
        [DataMember]
        public string RaporBitisTarihi { get; set; }
        [DataMember]
        public string KayitSekli { get; set; }
        [DataMember]
        public string Tani { get; set; }
        [DataMember]
        public bool KatilimPayi { get; set; }
        /// <summary>
        /// No constructor fills RaporDetay; callers must assign it.
        /// </summary>
        [DataMember]
        public MdlHastaRaporDetay RaporDetay { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Both date accessors parse through DatetimeHelper on every call, so the stored strings
        /// stay the only stored form of the dates.
        /// </summary>
        public DateTime RaporTarihiDateTime()
        {
            return DatetimeHelper.GetDateTime(RaporTarihi);
        }
        public DateTime RaporBitisTarihiDateTime()
        {
            return DatetimeHelper.GetDateTime(RaporBitisTarihi);
        }
        #endregion
    }
    [DataContract]
    public class MdlHastaRaporDetay : BaseBusinessRequest
    {
        public MdlHastaRaporDetay()
        {

        }

        #region Properties
        [DataMember]
        public string RaporNo { get; set; }
        [DataMember]
        public string RaporTarihi { get; set; }
        [DataMember]
        public string RaporProtokolNo { get; set; }
        [DataMember]
        public string DuzenlemeTuru { get; set; }
        [DataMember]
        public string RaporAciklama { get; set; }
        [DataMember]
        public string TesisKodu { get; set; }
        [DataMember]
        public string RaporTakipNo { get; set; }
        [DataMember]
        public string TesisUnvani { get; set; }
        [DataMember]
        public List<string> Aciklamalar { get; set; }
        [DataMember]
        public List<RaporTaniBilgisi> TaniBilgileri { get; set; }
        [DataMember]
        public List<RaporDoktorBilgisi> DoktorBilgileri { get; set; }
        [DataMember]
        public List<RaporEtkinMaddeBilgisi> EtkinMaddeBilgileri { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Always returns a list with exactly one item for the given code. Aciklamalar are joined
        /// with '|', and the TedaviSema values of the EtkinMaddeBilgileri entries whose Kodu equals
        /// sgkEtkinKod are joined the same way; a null list counts as empty and gives "". For
        /// example, Aciklamalar ["A","B"] and two matching entries with schemes "1x1" and "2x1"
        /// give aciklama "A|B" and tedavi_sema "1x1|2x1".
        /// </summary>
        public List<MdlHastaRaporEtkenMadde> ConvertMdlHastaRaporEtkenMadde(string sgkEtkinKod)
        {
            List<MdlHastaRaporEtkenMadde> result = new List<MdlHastaRaporEtkenMadde>();
            MdlHastaRaporEtkenMadde raporEtkinMadde = new MdlHastaRaporEtkenMadde()
            {
                sgk_kodu = sgkEtkinKod,
                rapor_no = RaporNo,
                aciklama = string.Join("|", Aciklamalar ?? new List<string>()),
                tedavi_sema = string.Join("|",(EtkinMaddeBilgileri ?? new List<RaporEtkinMaddeBilgisi>()).Where(x=>x.Kodu==sgkEtkinKod).Select(x=>x.TedaviSema).ToList())
            };
            result.Add(raporEtkinMadde);
            return result;
        }

        /// <summary>
        /// The local list shares the property's name, so the property is reached through this. A
        /// null TaniBilgileri yields an empty list. Each date string goes through DateTime.Parse
        /// with the current culture, which throws on a null or unparsable value and stops the whole
        /// conversion.
        /// </summary>
        public List<RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_tbl_hasta_rapor_tani> ConvertMdlHastaRaporTaniBilgileri()
        {
            List<RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_tbl_hasta_rapor_tani> TaniBilgileri = new List<RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_tbl_hasta_rapor_tani>();
            if (this.TaniBilgileri != null)
            {
                foreach (var item in this.TaniBilgileri)
                {
                    TaniBilgileri.Add(new RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_tbl_hasta_rapor_tani
                    {
                        tani = item.Tani,
                        tani_detay_kod = item.TaniDetayKod,
                        tani_detay_aciklama = item.TaniDetayAciklama,
                        baslangic_tarihi = DateTime.Parse(item.BaslangicTarihi),
                        bitis_tarihi = DateTime.Parse(item.BitisTarihi),

                    });
                }
            }

            return TaniBilgileri;
        }
        /// <summary>
        /// Uses the same name shadowing as the diagnosis conversion, and a null DoktorBilgileri
        /// also yields an empty list. DipTescilNo is written to both diploma_no and tescil_no.
        /// </summary>
        public List<RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_tbl_hasta_rapor_doktor> ConvertMdlHastaRaporDoktorBilgileri()
        {
            List<RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_tbl_hasta_rapor_doktor> DoktorBilgileri = new List<RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_tbl_hasta_rapor_doktor>();
            if (this.DoktorBilgileri != null)
            {
                foreach (var item in this.DoktorBilgileri)
                {
                    DoktorBilgileri.Add(new RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.ralsarel_tbl_hasta_rapor_doktor
                    {
                        ad = item.Adi,
                        soyad = item.Soyadi,
                        brans = item.Brans,
                        diploma_no = item.DipTescilNo,
                        tescil_no = item.DipTescilNo,
                    });
                }
            }
            return DoktorBilgileri;
        }
        #endregion
    }

    /// <summary>
    /// BaslangicTarihi and BitisTarihi must be text that DateTime.Parse accepts, because
    /// ConvertMdlHastaRaporTaniBilgileri parses them without a fallback.
    /// </summary>
    [DataContract]
    public class RaporTaniBilgisi : BaseBusinessRequest
    {
        public RaporTaniBilgisi()
        {

        }
        #region Properties
        [DataMember]
        public string Tani { get; set; }
        [DataMember]
        public string TaniDetayKod { get; set; }
        [DataMember]
        public string TaniDetayAciklama { get; set; }
        [DataMember]
        public string BaslangicTarihi { get; set; }
        [DataMember]
        public string BitisTarihi { get; set; }
        #endregion
    }

    [DataContract]
    public class RaporDoktorBilgisi : BaseBusinessRequest
    {
        public RaporDoktorBilgisi()
        {

        }
        #region Properties
        [DataMember]
        public string DrDiplomaNo { get; set; }
        [DataMember]
        public string DipTescilNo { get; set; }
        [DataMember]
        public string Brans { get; set; }
        [DataMember]
        public string Adi { get; set; }
        [DataMember]
        public string Soyadi { get; set; }
        #endregion

    }

    /// <summary>
    /// ConvertMdlHastaRaporEtkenMadde compares Kodu for exact equality with the requested SGK code.
    /// </summary>
    [DataContract]
    public class RaporEtkinMaddeBilgisi : BaseBusinessRequest
    {
        public RaporEtkinMaddeBilgisi()
        {

        }
        #region Properties
        [DataMember]
        public string Kodu { get; set; }
        [DataMember]
        public string Adi { get; set; }
        [DataMember]
        public string Form { get; set; }
        [DataMember]
        public string TedaviSema { get; set; }
        [DataMember]
        public string AdetMiktar { get; set; }
        [DataMember]
        public string Icerik { get; set; }
        #endregion
        #region Methods
        /// <summary>
        /// Falls back to "-" when Adi is null or empty, while Kodu and TedaviSema are concatenated
        /// as they are, so nulls appear as nothing. For example, Kodu "SGKA01", Adi null and
        /// TedaviSema "1x1" give "Sgk Kodu: SGKA01 Etken Madde Adi: - Tedavi Sema: 1x1".
        /// </summary>
        public override string ToString()
        {
            return "Sgk Kodu: " + this.Kodu + " Etken Madde Adi: " + ((!string.IsNullOrEmpty(this.Adi)) ? this.Adi : "-") + " Tedavi Sema: " + this.TedaviSema;
        }
        #endregion
    }
}
