using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>
    /// The CI database for the sales tests: rows of other areas (products, patients, QR codes) are
    /// seeded with plain SQL and carry this run's unique values; the jobs run through the transactions.
    /// </summary>
    public static class SalesSupport
    {
        /// <summary>A product with a stock, a retail price and QR code tracking.</summary>
        public static int NewProduct(int stok = 10, decimal fiyat = 25m, string adi = null)
        {
            return Int("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, stok_miktari, eczane_fiyat, karekod_bildirimi_zorunlu, ilac_tipi) " +
                       "values (@p0, @p1, @p2, @p3, true, 2) returning urun_id", "869" + Unique().Substring(0, 10), adi ?? "SATIS TEST " + Unique(), stok, fiyat);
        }

        public static int NewPatient(int grupId = 0)
        {
            return Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn, hasta_cari_grup_id) values ('Ayşe', @p0, @p1, @p2) returning id",
                       "Satış" + Unique(), "1" + Unique().Substring(0, 10), grupId);
        }

        /// <summary>A QR code of the product in stock; its trade number is the product's.</summary>
        public static ralsarel_tbl_qr_kod NewQr(int urunId, DateTime? miad = null) => InsertQr(urunId, miad ?? new DateTime(2030, 6, 30));

        /// <summary>A sale line of the product: quantity at the unit price, VAT 10%.</summary>
        public static SatisFaturaKalemler Kalem(int urunId, int adet, decimal birimFiyat, params int[] qrIdList)
        {
            decimal brut = adet * birimFiyat, net = Math.Round(brut / 1.1m, 2);
            return new SatisFaturaKalemler
            {
                QrCodeIdList = qrIdList.ToList(),
                SatisKalemBilgi = new ralsarel_tbl_satis_fatura_kalem
                {
                    urun_id = urunId, verilen_adet = adet, yazilan_adet = adet, urun_gecerli_psf_fiyat = birimFiyat, gecerli_kdv_orani = 10,
                    brut_birim_tutar = birimFiyat, net_birim_tutar = Math.Round(birimFiyat / 1.1m, 2), toplam_iskontosuz_tutar = brut,
                    genel_iskonto_sonrasi_toplam_brut_tutar = brut, genel_iskonto_sonrasi_toplam_net_tutar = net,
                    kalem_tum_iskontolar_sonrasi_brut_tutar = brut, kalem_tum_iskontolar_sonrasi_net_tutar = net, donemsel_birim_maliyet = birimFiyat / 2
                }
            };
        }

        /// <summary>A retail sale to the patient, its totals summed from the lines.</summary>
        public static SatisFaturaInsertRequest PerakendeSatis(int hastaId, params SatisFaturaKalemler[] kalemler)
        {
            decimal brut = kalemler.Sum(k => k.SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar);
            decimal net = kalemler.Sum(k => k.SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar);
            return new SatisFaturaInsertRequest
            {
                SatisFaturaBilgi = new ralsarel_tbl_satis_fatura
                {
                    islem_tipi = 1, satis_tarih = DateTime.Today, cari_id = hastaId, hasta_id = hastaId, iskontosuz_tutar = brut,
                    toplam_brut_fiyat = brut, toplam_net_fiyat = net, kdv_tutar = brut - net, hasta_payi = brut, aciklama = "satış testi"
                },
                SatisRecete = new ralsarel_tbl_satis_recete(),
                SatisKalemler = kalemler.ToList(),
                TeshisList = new List<MdlTeshis>(),
                CariHareket = new List<ralsarel_tbl_cari_hareket_v2>(),
                FisKesilecekTutarVarMi = true
            };
        }

        /// <summary>A prescription sale (no Medula, no institution) under the transaction number.</summary>
        public static SatisFaturaInsertRequest ReceteliSatis(int hastaId, string islemNo, params SatisFaturaKalemler[] kalemler)
        {
            var request = PerakendeSatis(hastaId, kalemler);
            request.SatisFaturaBilgi.islem_tipi = 4;
            request.SatisFaturaBilgi.receteli = true;
            request.SatisRecete = new ralsarel_tbl_satis_recete
            {
                hasta_id = hastaId, islem_no = islemNo, erecete_no = "E" + islemNo, recete_tarihi = DateTime.Today, islem_tarihi = DateTime.Today,
                ilac_alim_tarihi = DateTime.Today, recete_turu = "Normal", manuel_recete = true, hasta_katilim_payi = 5m
            };
            return request;
        }
    }
}
