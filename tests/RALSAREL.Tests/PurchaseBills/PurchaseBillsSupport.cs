using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>
    /// The CI database for the purchase bill tests: rows of other areas (products, warehouses, sales) are
    /// seeded with plain SQL and carry this run's unique values; the jobs run through the transactions.
    /// </summary>
    public static class PurchaseBillsSupport
    {
        /// <summary>
        /// The bills are dated tomorrow: a stock count closed today (by another area's tests) then lies
        /// before them and leaves their stock and QR codes alone.
        /// </summary>
        public static DateTime BillDate => DateTime.Today.AddDays(1);

        /// <summary>A product with a stock, a barcode and a pharmacy price (VAT 10%).</summary>
        public static int NewProduct(int stok = 0, decimal eczaneFiyat = 22m)
        {
            return Int("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, stok_miktari, eczane_fiyat, ilac_kdv_oran, ilac_tipi) " +
                       "values (@p0, @p1, @p2, @p3, 10, 1) returning urun_id", "868" + Unique().Substring(0, 10), "ALIS TEST " + Unique(), stok, eczaneFiyat);
        }

        public static decimal Cost(int urunId) => Dec("select karliliga_tabi_birim_maliyet from ralsarel_tbl_mustahzar_temel where urun_id = @p0", urunId);

        /// <summary>A retail sale of today, seeded with plain SQL.</summary>
        public static int NewSale(int hastaId = 0) =>
            Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, hasta_id, cari_id, toplam_brut_fiyat) values (1, localtimestamp, @p0, @p0, 25) returning id", hastaId);

        /// <summary>A line of one unit of the product on the sale (a new sale when none is given).</summary>
        public static int NewSaleLine(int urunId, int satisId = 0) =>
            Int("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, kalem_tum_iskontolar_sonrasi_brut_tutar) values (@p0, @p1, 1, 25) returning id",
                satisId == 0 ? NewSale() : satisId, urunId);

        public static int NewWarehouse() => Int("insert into ralsarel_tbl_cari_depo (depoadi) values (@p0) returning id", "DEPO " + Unique());

        /// <summary>A QR code of the product, not yet stored: its trade number is the product's barcode.</summary>
        public static ralsarel_tbl_qr_kod Qr(int urunId) => new ralsarel_tbl_qr_kod
        {
            global_ticaret_numarasi = "0" + Barcode(urunId),
            seri_numarasi = "SN" + Unique(),
            parti_numarasi = "P1",
            miad = new DateTime(2031, 5, 31),
            urun_id = urunId
        };

        /// <summary>A purchase line: quantity and free goods at a net unit price, VAT 10%; its temporary id orders it.</summary>
        public static FaturaKalemler Kalem(int order, int urunId, int adet, decimal birimNet, int mf = 0, params ralsarel_tbl_qr_kod[] qr)
        {
            return new FaturaKalemler
            {
                QRCodes = qr.ToList(),
                KalemBilgi = new ralsarel_tbl_fatura_kalem
                {
                    fatura_kalem_id = order, urun_id = urunId, mal_adet = adet, mal_fazlasi_adet = mf, depocu_fiyati = birimNet,
                    birim_net_fiyat = birimNet, birim_brut_fiyat = birimNet * 1.1m, kdv_oran = 10, kdv_tutar = adet * birimNet / 10,
                    toplam_net_tutar = adet * birimNet, satir_tutari = adet * birimNet * 1.1m, vade_tarihi = BillDate.AddDays(30)
                }
            };
        }

        /// <summary>A purchase (islem_tipi 1) or purchase return (4) from the warehouse, its totals from the lines.</summary>
        public static FaturaInsertRequest NewBill(int depoId, short islemTipi, params FaturaKalemler[] kalemler)
        {
            decimal net = kalemler.Sum(k => k.KalemBilgi.toplam_net_tutar);
            return new FaturaInsertRequest
            {
                FaturaBilgi = new ralsarel_tbl_fatura
                {
                    islem_tipi = islemTipi, fatura_tipi = 0, cari_tipi = 2, cari_id = depoId, fatura_no = "A" + Unique(), fatura_tarih = BillDate,
                    toplam_net_fiyat = net, toplam_brut_fiyat = net * 1.1m, aciklama = "alış testi"
                },
                Kalemler = kalemler.ToList(),
                CariHareket = new List<ralsarel_tbl_cari_hareket_v2>(),
                VadeList = new List<ralsarel_tbl_cari_hareket_v2>()
            };
        }

        /// <summary>Enters the bill through FaturaInsertTransaction and gives its id.</summary>
        public static int Save(FaturaInsertRequest request)
        {
            var response = Run<FaturaInsertResponse, RALSAREL.Business.Transactions.Ticari.Fatura.FaturaInsertTransaction>(request);
            Assert.True(response.IsTransactionSuccess, response.ErrorMessageText);
            Assert.True(request.FaturaBilgi.fatura_id > 0);
            return request.FaturaBilgi.fatura_id;
        }
    }
}
