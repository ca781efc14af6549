/*
 * Checks the inventory reports against two ralsarel_rpt_envanter_takip rows the constructor writes
 * for a new product with stock 7. The first row is 10 units bought at 20 two days before the day;
 * the second is 3 sold on it, which leaves 7 worth 140. The tests read that trail directly and at
 * dates, and run the general inventory under its filters. They add sales to drive the
 * moving-product and shortage reports, and add QR and price rows for the stock lists and the price
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.Envanter;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.BusinessMessages.Reports.Envanter;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter;
using RALSAREL.Common.Objects.BusinessMessages.Reports.Envanter;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The inventory reports: a product's inventory trail and its stock at a date, the general inventory and
    /// its filters, the products that move, the shortage analysis, the product and stock lists and the price
    /// changes.
    /// </summary>
    public class InventoryReportTests
    {
        private readonly DateTime gun = Day();
        private readonly int urunId;
        private readonly string urunAdi;

        public InventoryReportTests()
        {
            TestSupport.ConnectDatabase();
            urunId = NewProduct(stok: 7);
            // The name is kept so the general inventory search below can narrow its result to this
            // product.
            urunAdi = (string)Scalar("select urun_adi from ralsarel_tbl_mustahzar_temel where urun_id = @p0", urunId);
            // Ten bought at 20 two days before, three sold on the day.
            Int("insert into ralsarel_rpt_envanter_takip (urun_id, islem_tipi, urun_miktar, urun_birim_maliyet, urun_toplam_maliyet, islem_sonrasi_toplam_envanter_adet, islem_sonrasi_toplam_envanter_tutar, islem_tarihi) " +
                "values (@p0, 0, 10, 20, 200, 10, 200, @p1), (@p0, 1, 3, 20, 60, 7, 140, @p2) returning id", urunId, gun.AddDays(-2), gun.AddHours(10));
        }

        [Fact]
        public void TheTrailAndTheStockAtADateComeFromTheInventoryRows()
        {
            // The trail shows islem_tipi as text and the count after each step: 10 after the
            // purchase, 7 after the sale, both at unit cost 20.
            var iz = (ralsarel_view_rpt_envanter_takip[])Run<ObjectSelectByIdResponse, EnvanterTakipSelectByUrunId>(new ObjectSelectByIdRequest { id = urunId }).SelectedByIdItem;
            Assert.Equal(new[] { ("Alış", 10, 20m), ("Satış", 7, 20m) }, iz.Select(x => (x.islem_tipi, x.islem_sonrasi_toplam_envanter_adet, x.envanter_birim_maliyet)));

            // A day before the day only the purchase has happened, so the stock is 10. A range on
            // the day itself reaches the sale and gives 7.
            var once = Run<TarihselEnvanterResponse, EnvanterTakipSelectByUrunIdListAndTarihTransaction>(new TarihselEnvanterRequest { EnvanterTarih = gun.AddDays(-1) });
            Assert.Equal(10, once.EnvanterHareket.Single(x => x.urun_id == urunId).islem_sonrasi_toplam_envanter_adet);
            var aralik = Run<TarihselEnvanterResponse, EnvanterTakipSelectByTarihTransaction>(new TarihselAralikliEnvanterRequest { BaslangicTarih = gun, BitisTarih = gun });
            Assert.Equal(7, aralik.EnvanterHareket.Single(x => x.urun_id == urunId).islem_sonrasi_toplam_envanter_adet);
        }

        [Fact]
        public void TheGeneralInventoryIsTakenAtItsDateAndFiltered()
        {
            // Every call searches by the product's name. A null list from the report is read as
            // empty so that Assert.Empty can check it.
            Func<FilterResult, List<ralsarel_view_rpt_genel_envanter>> envanter = filtre =>
            {
                filtre.UrunAdiAramaMetin = urunAdi;
                return Run<GenelEnvanterRaporResponse, GenelEnvanterRaporuSelectTransaction>(new GenelEnvanterRaporRequest { FilterResult = filtre }).EnvanterHareket
                    ?? new List<ralsarel_view_rpt_genel_envanter>();
            };
            // The day before: 10 units, a last purchase cost of 20 and a price of 30.
            var satir = Assert.Single(envanter(new FilterResult { GecerliTarih = gun.AddDays(-1) }));
            Assert.Equal((10, 20m, 30m), (satir.islem_sonrasi_toplam_envanter_adet, satir.son_alim_maliyet, satir.eczane_fiyat));
            Assert.Equal(7, Assert.Single(envanter(new FilterResult { GecerliTarih = gun.AddDays(1) })).islem_sonrasi_toplam_envanter_adet);
            // Each of these filters drops the row. A minimum of 8 excludes the 7 units, three days
            // back there is no stock yet, and KontroleTabi leaves the product out.
            Assert.Empty(envanter(new FilterResult { GecerliTarih = gun.AddDays(1), MiktarBaslangic = 8 }));
            Assert.Empty(envanter(new FilterResult { GecerliTarih = gun.AddDays(-3), SadeceStoktakiler = true }));
            Assert.Empty(envanter(new FilterResult { GecerliTarih = gun, KontroleTabi = true }));
            // A price range of 25 to 35 around the price of 30, with UrunTuru 1, keeps the row.
            Assert.Single(envanter(new FilterResult { GecerliTarih = gun, FiyatBaslangic = 25, FiyatBitis = 35, UrunTuru = 1 }));
        }

        [Fact]
        public void TheMovingProductsAndTheShortageAnalysisCountTheSales()
        {
            // The unique firma id limits the shortage analysis to this product, and its stock is
            // set to 1.
            int hastaId = NewPatient(), userId = NewUser(), firma = 900000 + UniqueNumber();
            Int("update ralsarel_tbl_mustahzar_temel set firma_id = @p1, stok_miktari = 1 where urun_id = @p0 returning urun_id", urunId, firma);
            // Two sales of 5 units at 50 each, one on the day and one the day before.
            for (int i = 0; i < 2; i++)
                NewSale(gun.AddDays(-i), hastaId, userId, false, null, (urunId, 5, 50m, 6m));

            Func<int, List<hareketli_urun_rapor_type>> hareketli = minimum => Run<HareketliurunReportResponse, HareketliUrunReportTransaction>(new HareketliurunReportRequest
            {
                BaslangicTarih = gun.AddDays(-1), BitisTarih = gun, UrunIdList = new List<int> { urunId }, MinimumIslemAdeti = minimum
            }).HareketliUrunler;
            var satir = Assert.Single(hareketli(2));
            // 10 units over 2 sales. The profit per sale is 50 / 1.1 = 45.45 less 30, so (45.45 -
            // 30) × 2 = 30.90.
            Assert.Equal((10, 2, Math.Round((Math.Round(50m / 1.1m, 2) - 30m) * 2, 2)), (satir.urun_miktar, satir.satis_adet, satir.toplam_karlilik));
            // Asking for at least 3 transactions drops the product, which has 2.
            Assert.Empty(hareketli(3));

            // Ten sold in ten days: a day's sale is 1, five days need 5, the stock of 1 is 4 short.
            var analiz = Run<StokAlimKontrolTransactionResponse, StokAlimKontrolTransaction>(new StokAlimKontrolTransactionRequest
            {
                AnalizBaslangicTarih = gun.AddDays(-9), AnalizBitisTarih = gun, StokGunSayisi = 5, FirmaId = firma
            });
            var eksik = Assert.Single(analiz.StokAnalizList);
            Assert.Equal((10, 1m, 5, 1, 4), (eksik.toplam_islem, eksik.gunluk_islem, eksik.donemlik_islem, eksik.stok_miktari, eksik.eksik));
            // Over one day the need is 1, which the stock of 1 covers, and the transaction does
            // not report success.
            Assert.False(Run<StokAlimKontrolTransactionResponse, StokAlimKontrolTransaction>(new StokAlimKontrolTransactionRequest
            {
                AnalizBaslangicTarih = gun.AddDays(-9), AnalizBitisTarih = gun, StokGunSayisi = 1, FirmaId = firma
            }).IsTransactionSuccess);
        }

        [Fact]
        public void TheProductListsAndPriceChangesShowTheListedProducts()
        {
            // Only the QR row marked in stock (SN1) shows, paired with the product's stock of 7.
            Int("insert into ralsarel_tbl_qr_kod (urun_id, stokta_mi, seri_numarasi, miad) values (@p0, true, 'SN1', '2031-01-31'), (@p0, false, 'SN2', '2031-01-31') returning qr_code_id", urunId);
            var stok = Run<UrunStokDokumRaporResponse, UrunStokDokumRaporSelectByIdListTransaction>(new UrunStokDokumRaporRequest { UrunIdList = new List<int> { urunId } }).UrunStokDokumList;
            Assert.Equal(("SN1", 7), stok.Select(x => (x.seri_numarasi, x.stok_miktari)).Single());
            var dokum = Run<UrunDokumRaporResponse, UrunDokumRaporSelectByIdListTransaction>(new UrunDokumRaporRequest { UrunIdList = new List<int> { urunId } }).UrunDokumList;
            // 7 units at 30 give 210.
            Assert.Equal(210m, Assert.Single(dokum).toplam_psf);

            // Prices set 100 days earlier and on the day itself: eczane_fiyat goes from 30 to 33
            // and kamu_fiyat from 25 to 27.
            Int("insert into ralsarel_tbl_urun_fiyat (urun_id, fiyat_tarih, eczane_fiyat, kamu_fiyat, depocu_fiyat) values (@p0, @p1, 30, 25, 20), (@p0, @p2, 33, 27, 22) returning id",
                urunId, gun.AddDays(-100), gun);
            Func<int, ralsarel_view_fiyat_degisim[]> degisim = tur => Run<UrunEnvanterFiyatDegisimResponse, UrunEnvanterFiyatDegisimSelectTransaction>(new UrunEnvanterFiyatDegisimRequest
            {
                TarihBaslangic = gun, TarihBitis = gun, FiyatTuru = tur, UrunId = urunId
            }).FiyatDegisimList;
            var artis = Assert.Single(degisim(1));
            // The rise of 3 on each of the 7 units in stock gives 21.
            Assert.Equal((30m, 33m, 3m, 21m, 27m), (artis.guncel_psf, artis.yeni_psf, artis.birim_fark, artis.toplam_fark, artis.yeni_kamu_fiyati));
            // For this product FiyatTuru 2 returns no list at all rather than an empty one.
            Assert.Null(degisim(2));
        }
    }
}
