/*
 * Data-contract messages for saving, deleting and returning sales invoices, plus miad list lookups
 * and payment details for old credit sales. SatisFaturaInsertRequest is the only class with
 * behaviour: it carries the invoice header, the prescription and its lines, and its methods
 * compute totals over SatisKalemler. They also push a sale discount onto the lines that carry an
 * eczane_farki amount. EczaneFarkinaSatisIndirimUygula drives that path: EczaneFarkiToplami, then
 * EczaneFarkiReceteyeDagit (which calls KalemeIskontoUygula per line), then ToplamKdvTutar to
 * refresh the header's kdv_tutar. The line objects are changed in place, so applying the discount
 * twice discounts the lines twice.
 */
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class SatisFaturaInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_satis_fatura SatisFaturaBilgi { get; set; }

        [DataMember]
        public ralsarel_tbl_kesilen_fatura SatisKesilenFaturaBilgi { get; set; }

        [DataMember]
        public List<SatisFaturaKalemler> SatisKalemler { get; set; }

        [DataMember]
        public ralsarel_tbl_satis_recete SatisRecete { get; set; }

        [DataMember]
        public List<ralsarel_tbl_recete_icd> ReceteIcdList { get; set; }

        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> CariHareket { get; set; }

        [DataMember]
        public List<ralsarel_tbl_hasta_raporlar> HastaRaporlar { get; set; }

        [DataMember]
        public List<ralsarel_tbl_hasta_rapor> HastaRaporList { get; set; }

        [DataMember]
        public List<UrunMiadQrList> UrunMiadQrList { get; set; }

        [DataMember]
        public List<MajistralObject> MajistralList { get; set; }

        [DataMember]
        public List<ralsarel_tbl_eski_ilaclar> EskiIlacList { get; set; }

        [DataMember]
        public List<ralsarel_tbl_muayene> MuayeneList { get; set; }

        [DataMember]
        public bool isMedulaUpdate { get; set; }

        [DataMember]
        public bool isKarekodSecildiMi { get; set; }

        [DataMember]
        public bool IsSubRequest { get; set; }

        [DataMember]
        public bool IsBrowserOperation { get; set; }

        [DataMember]
        public bool HastaCariHareketKaydet { get; set; }

        [DataMember]
        public bool MedulaOtomatikAktarim { get; set; }

        [DataMember]
        public bool CezaeviRecetesi { get; set; }

        [DataMember]
        public short DegistirilenKullaniciId { get; set; }

        /// <summary>
        /// Properties from here on have no DataMember, so they are not part of the data contract
        /// and DataContractSerializer does not transmit them.
        /// </summary>
        public decimal toplamIskontoTutar { get; set; }

        public decimal toplamNakitAlinan { get; set; }

        public decimal toplamKKAlinan { get; set; }

        public decimal hastaIndirimTutar { get; set; }

        /// <summary>
        /// Starts as an empty list so diagnoses can be added without a null check.
        /// </summary>
        public List<MdlTeshis> TeshisList { get; set; } = new List<MdlTeshis>();

        public bool medikalMedulaMi { get; set; }

        public List<EskiVeresiyeTahsilatBilgi> OdemeYapilanBorcSatislar { get; set; }

        public List<ralsarel_tbl_cari_hareket_v2> OdemeYapilanBorcSatisHareketleri { get; set; }

        public EskiBorcOdemeBilgisi OdemeYapilanBorcOdemeBilgileri { get; set; }

        public bool TerminalVeresiyeKaydi { get; set; }

        public int? DefaultVade { get; set; }

        public bool KasaAktifMi { get; set; }

        public bool KasaOdeme { get; set; }

        /// <summary>
        /// Defaults to true unless a caller clears it.
        /// </summary>
        public bool FisKesilecekTutarVarMi { get; set; } = true;

        public SatisFaturaInsertRequest()
        {
        }

        /// <summary>
        /// Builds one diagnostic string by appending labelled values with no separators between
        /// them. The header and prescription parts use null-conditional access, so a missing
        /// SatisFaturaBilgi or SatisRecete gives empty values instead of throwing. Lines are listed
        /// only when SatisKalemler is non-null and non-empty.
        /// </summary>
        public override string ToString()
        {
            string str = string.Empty;
            
            str += $"Recete Sahibi hasta id:{SatisFaturaBilgi?.hasta_id}";
            str += $"Teslim Alan cari id:{SatisFaturaBilgi?.cari_id}";
            str += $"Protokol No:{SatisRecete?.protokol_no}";
            str += $"Tesis Kodu için Hastane id:{SatisRecete?.hastane_id}";
            str += $"Recete Tarihi:{SatisRecete?.recete_tarihi}";
            str += $"İlaç Alım Tarihi:{SatisRecete?.ilac_alim_tarihi}";
            str += $"Dr. Tescil No:{SatisRecete?.doktor_diploma_tescil_no}";
            str += $"Dr id:{SatisRecete?.doktor_id}";

            if (SatisKalemler != null && SatisKalemler.Count > 0)
            {
                foreach (var item in SatisKalemler)
                {
                    str += $"Ürün Barkod:{item?.UrunBarkod}";
                    str += $"Yazılan Adet:{item?.SatisKalemBilgi?.yazilan_adet}";
                }
            }
            
            return str;
        }

        public List<ralsarel_tbl_qr_kod> GetQrCodeList()
        {
            // Flattens the QR codes of every line, skipping lines whose list is null or empty;
            // SatisKalemler itself must not be null, since LINQ throws on a null source.
            return SatisKalemler.Where(x => x.QrCodeList != null && x.QrCodeList.Any()).SelectMany(x => x.QrCodeList).ToList();
        }

        public decimal EczaneFarkiToplami()
        {
            // Sums eczane_farki over all lines, zero and negative values included, so it can
            // differ from the positive-only sum used in EczaneFarkiReceteyeDagit.
            return SatisKalemler.Sum(x => x.SatisKalemBilgi.eczane_farki);
        }

        /// <summary>
        /// Spreads at most the total eczane_farki of the sale over the lines that carry it. With a
        /// discount of 50 and lines whose eczane_farki are 30 and 10, the total is 40, so 40 is
        /// spread and those lines lose their full eczane_farki. With a discount of 20, only 20 is
        /// spread. The whole discount is still recorded in hastaIndirimTutar.
        /// </summary>
        public void EczaneFarkinaSatisIndirimUygula(decimal iskontoTutari)
        {
            var toplamEczaneFarki = EczaneFarkiToplami();
            var iskontolanacakTutar = iskontoTutari;
            decimal eczFarkiIskontoTutar = 0;

            hastaIndirimTutar = iskontolanacakTutar;
            if (iskontolanacakTutar > 0 && toplamEczaneFarki>0)
            {
                if (toplamEczaneFarki > iskontolanacakTutar)
                {
                    eczFarkiIskontoTutar = iskontolanacakTutar;
                    iskontolanacakTutar = 0;
                }
                else
                {
                    eczFarkiIskontoTutar = toplamEczaneFarki;
                    iskontolanacakTutar -= toplamEczaneFarki;
                }
            }

            // Distribution runs only when the total difference is positive, which also guarantees
            // that the positive-only divisor in EczaneFarkiReceteyeDagit is non-zero.
            if (toplamEczaneFarki > 0 && eczFarkiIskontoTutar>=0)
            {
                EczaneFarkiReceteyeDagit(eczFarkiIskontoTutar);
            }
            
            // Recomputed last because the distributed discount has changed the lines' gross and
            // net totals.
            SatisFaturaBilgi.kdv_tutar = ToplamKdvTutar();
        }

        /// <summary>
        /// Adds up, for each line, the gap between its gross and net totals after general discount;
        /// a line with 110 gross and 100 net contributes 10.
        /// </summary>
        public decimal ToplamKdvTutar()
        {
            return SatisKalemler.Select(x => x.SatisKalemBilgi).Select(ex => ex.genel_iskonto_sonrasi_toplam_brut_tutar - ex.genel_iskonto_sonrasi_toplam_net_tutar).Sum();
        }

        /// <summary>
        /// Turns the amount into one ratio over the positive eczane_farki total, then turns each
        /// line's share into a rate of that line's discounted gross amount. Example: an amount of
        /// 20 with differences of 30 and 10 gives a ratio of 0.5. A line with a difference of 30
        /// and a gross of 150 then gets a share of 15 and a rate of 0.1.
        /// </summary>
        public void EczaneFarkiReceteyeDagit(decimal eczFarkiIskontoTutar)
        {
            var eczaneFarkliToplamTutar = SatisKalemler.Select(x => x.SatisKalemBilgi).Where(ex => ex.eczane_farki > 0).Select(ex => ex.eczane_farki).Sum();
            var satisIskontoOran = eczFarkiIskontoTutar / eczaneFarkliToplamTutar;

            foreach (var item in SatisKalemler)
            {
                if (item.SatisKalemBilgi.eczane_farki > 0)
                {
                    // eczane farkı tutarı kaleme dağıtılacak ise. Eczane Farkı olan tüm kalemlere eczane farkını hedefleyen iskonto uygulanır . Diğer kalemlere uygulanmaz.
                    var iskontoOran = (item.SatisKalemBilgi.eczane_farki * satisIskontoOran) / item.SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_brut_tutar;
                    KalemeIskontoUygula(item.SatisKalemBilgi, iskontoOran);
                }
            }
        }

        /// <summary>
        /// Scales the line's gross and net totals by (1 - rate) and derives unit prices by dividing
        /// by verilen_adet, which must be non-zero because decimal division by zero throws. With a
        /// rate of 0.1, a gross of 150 becomes 135, and for 3 units the unit price becomes 45. All
        /// four stored values are rounded through the Round extension.
        /// </summary>
        private void KalemeIskontoUygula(ralsarel_tbl_satis_fatura_kalem kalem ,decimal satisIskontoOran)
        {
            var iskontoTutar = kalem.kalem_tum_iskontolar_sonrasi_brut_tutar * (1 - satisIskontoOran);
            var iskontoNetTutar = kalem.kalem_tum_iskontolar_sonrasi_net_tutar * (1 - satisIskontoOran);
            kalem.brut_birim_tutar = (iskontoTutar / kalem.verilen_adet).Round();
            kalem.net_birim_tutar = (iskontoNetTutar / kalem.verilen_adet).Round();
            kalem.genel_iskonto_sonrasi_toplam_brut_tutar = iskontoTutar.Round();
            kalem.genel_iskonto_sonrasi_toplam_net_tutar = iskontoNetTutar.Round();
        }

        /// <summary>
        /// For prescription sales the amount is the prescription's fiyat_farki plus
        /// hasta_katilim_payi, so SatisRecete must be set; otherwise it is the header's hasta_payi.
        /// No discount is subtracted here.
        /// </summary>
        public decimal IndirimsizFisKesilecekTutar()
        {
            decimal fisKesilecekTutar = 0;

            if (SatisFaturaBilgi != null && SatisFaturaBilgi.receteli)
            {
                fisKesilecekTutar = SatisRecete.fiyat_farki + SatisRecete.hasta_katilim_payi;
            }
            else
            {
                fisKesilecekTutar = SatisFaturaBilgi.hasta_payi;
            }

            return fisKesilecekTutar;
        }
    }

    [DataContract]
    public class SatisFaturaDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public string islemNo { get; set; }

        [DataMember]
        public int faturaId { get; set; }

        [DataMember]
        public bool IsSubRequest { get; set; }

        public SatisFaturaDeleteRequest()
        {
        }
    }

    [DataContract]
    public class SatisIadeDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public int satisIadeId { get; set; }

        public SatisIadeDeleteRequest()
        {
        }
    }

    [DataContract]
    public class SatisIadeDeleteResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> satisKarekodListe { get; set; }

        public SatisIadeDeleteResponse()
        {
        }
    }

    [DataContract]
    public class SatisIadeDeleteControlRequest : BaseBusinessRequest
    {
        [DataMember]
        public int satisIadeId { get; set; }

        public SatisIadeDeleteControlRequest()
        {
        }
    }

    [DataContract]
    public class SatisIadeDeleteControlResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> satisIadeUygunOlmayanKarekodListe { get; set; }

        public SatisIadeDeleteControlResponse()
        {
        }
    }

    [DataContract]
    public class SatisFaturaDeleteResponse : BaseBusinessResponse 
    {
        /// <summary>
        /// Returned miad differences; ErrorMessage below has no DataMember, so it stays outside the
        /// data contract.
        /// </summary>
        [DataMember]
        public List<Objects.Selling.MiadFarklilik> ManuelMiadEksikListesi { get; set; }

        public string ErrorMessage { get; set; }

        public SatisFaturaDeleteResponse()
        {
        }
    }

    [DataContract]
    public class UrunMiadListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunIdList { get; set; }

        [DataMember]
        public List<int> MiadList { get; set; }

        [DataMember]
        public List<int> BarkodUrunIdList { get; set; }

        [DataMember]
        public List<int> BarkodMiadList { get; set; }

        public UrunMiadListRequest()
        {
        }
    }

    [DataContract]
    public class UrunMiadListResponse : BaseBusinessResponse
    { 
        /// <summary>
        /// Results are split across two lists of different row types; UrunIdList below is not a
        /// data member.
        /// </summary>
        [DataMember]
        public List<ralsarel_tmp_urun_miad_with_esdeger> UrunMiadList { get; set; }

        [DataMember]
        public List<ralsarel_tmp_urun_miad> BarkodUrunMiadList { get; set; }

        public List<int> UrunIdList { get; set; }

        public UrunMiadListResponse()
        {
        }
    }

    [DataContract]
    public class EskiVeresiyeTahsilatBilgi
    {
        /// <summary>
        /// A public field without DataMember, so it is not serialized with the other payment
        /// details.
        /// </summary>
        public int Id;

        [DataMember]
        public decimal OdenenTutar { get; set; }

        [DataMember]
        public int Hasta_Id { get; set; }

        [DataMember]
        public int SatisNo { get; set; }

        [DataMember]
        public DateTime IslemTarihi { get; set; }

        [DataMember]
        public string HastaAdi { get; set; }

        [DataMember]
        public string ReceteNo { get; set; }

        [DataMember]
        public decimal KalanBorc { get; set; }

        [DataMember]
        public DateTime Vade { get; set; }
    }

    [DataContract]
    public class EskiBorcOdemeBilgisi
    {
        [DataMember]
        public decimal NakitOdenen { get; set; }

        [DataMember]
        public decimal KrediKartiOdenen { get; set; }

        [DataMember]
        public decimal CekOdenen { get; set; }

        [DataMember]
        public decimal SenetOdenen { get; set; }
    }
}
