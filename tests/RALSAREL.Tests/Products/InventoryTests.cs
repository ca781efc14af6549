/*
 * Tests a product's inventory trail and its QR codes by running the business transactions against
 * the database and reading the results back through other transactions or direct SQL. Each test
 * seeds cards with ProductsSupport.Product and movements with ProductsSupport.Movement under fixed
 * ids in the 2902xx range. It then runs one transaction and checks what the others report. The
 * constructor resets the shared product data, and xUnit builds a new instance for each test, so
 * every test starts after that reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Business.Transactions.Common.Mustahzar;
using RALSAREL.Business.Transactions.Common.Product;
using RALSAREL.Business.Transactions.Urun;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;

namespace RALSAREL.Tests.Products
{
    /// <summary>A product's inventory trail and its QR codes, through the transactions.</summary>
    public class InventoryTests
    {
        public InventoryTests()
        {
            ProductsSupport.Reset();
        }

        [Fact]
        public void TheTrailIsRebuiltWithExitsAtTheAverageCost()
        {
            // The card starts with stock 99 and cost 1, so the asserts at the end show that the
            // rebuild replaced both with figures taken from the movements.
            ProductsSupport.Product(290201, "TST TABLET", "869" + ProductsSupport.Run + "0201", stock: 99, cost: 1);
            // The second argument of Movement is the operation type that the trail reports as
            // islem_tipi. Type 0 comes twice, with costs 10 and 20. Types 1, 5 and 10 follow with
            // zero cost, so those rows take the running average.
            ProductsSupport.Movement(290201, 0, 10, 10m, new DateTime(2020, 3, 1));
            ProductsSupport.Movement(290201, 0, 10, 20m, new DateTime(2020, 3, 2));
            ProductsSupport.Movement(290201, 1, 5, 0m, new DateTime(2020, 3, 3));
            ProductsSupport.Movement(290201, 5, 2, 0m, new DateTime(2020, 3, 4));
            ProductsSupport.Movement(290201, 10, 3, 0m, new DateTime(2020, 3, 5));

            Assert.True(new UrunEnvanterTekrarOlusturTransaction().ExecuteTransaction(new MustahzarEnvanterTekrarOlusturRequest { UrunId = 290201 }).IsTransactionSuccess);

            var actions = (GetProductActionsResponse)new GetProductActionsTransaction().ExecuteTransaction(new GetProductActionsRequest { urunId = 290201 });
            Assert.True(actions.IsTransactionSuccess);
            Assert.Equal(new[] { "Alış", "Alış", "Satış", "Satış İade", "Stok Düşme" }, actions.UrunHareketler.Select(h => h.islem_bilgi));
            // Worked trail: 10 units at 10 give 10 units worth 100. Ten more at 20 give 20 units
            // worth 300, an average of 15. The exit of 5 leaves 15 units worth 225, the 2 coming
            // back make 17 worth 255, and the drop of 3 leaves 14 worth 210. Every later row is
            // priced at 15.
            Assert.Equal(new[] { 10m, 20m, 15m, 15m, 15m }, actions.UrunHareketler.Select(h => h.urun_birim_maliyet));
            Assert.Equal(new[] { 10, 20, 15, 17, 14 }, actions.UrunHareketler.Select(h => h.islem_sonrasi_toplam_envanter_adet));
            Assert.Equal(new[] { 100m, 300m, 225m, 255m, 210m }, actions.UrunHareketler.Select(h => h.islem_sonrasi_toplam_envanter_tutar));

            var card = ProductsSupport.Card(290201);
            // The card ends with the trail's final count and average cost.
            Assert.Equal(14, card.stok_miktari);
            Assert.Equal(15m, card.karliliga_tabi_birim_maliyet);
            // The last inventory row of the product is the stock drop, type 10.
            var last = (ObjectSelectByIdResponse)new ProductEnvanterBirimMaliyetSelectTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = 290201 });
            Assert.Equal(10, ((ralsarel_rpt_envanter_takip)last.SelectedByIdItem).islem_tipi);
        }

        [Fact]
        public void MovementsInAPeriodCountTheEndDaysOwnMovements()
        {
            ProductsSupport.Product(290202, "TST SURUP", "869" + ProductsSupport.Run + "0202", stock: 3);
            foreach (var gun in new[] { 1, 10, 15 })
                ProductsSupport.Movement(290202, 0, 1, 10m, new DateTime(2020, 3, gun, 10, 0, 0));

            // The window runs from 14 February to 15 March at 09:00. The movement on the 15th at
            // 10:00 lies after that hour yet is counted, so the end date covers its whole day and
            // all three rows come back.
            var actions = (GetProductActionsListResponse)new GetProductActionsListWithDateTransaction().ExecuteTransaction(new GetProductActionsListRequest
                { urunIdList = new List<int> { 290202 }, BaslangicTarih = new DateTime(2020, 2, 14), BitisTarih = new DateTime(2020, 3, 15, 9, 0, 0) });
            Assert.Equal(3, actions.UrunHareketler.Count);
        }

        [Fact]
        public void MovementsUpToTheEndDateAreGivenWithoutAStartDate()
        {
            ProductsSupport.Product(290203, "TST KAPSUL", "869" + ProductsSupport.Run + "0203", stock: 2);
            ProductsSupport.Movement(290203, 0, 1, 10m, new DateTime(2020, 3, 1, 10, 0, 0));
            ProductsSupport.Movement(290203, 0, 1, 10m, new DateTime(2020, 3, 20));

            // With only an end date, the 1 March row is returned and the 20 March row after it is
            // left out.
            var actions = (GetProductActionsResponse)new GetProductActionsTransaction().ExecuteTransaction(new GetProductActionsRequest { urunId = 290203, BitisTarih = new DateTime(2020, 3, 10) });
            Assert.True(actions.IsTransactionSuccess);
            Assert.Equal(new DateTime(2020, 3, 1, 10, 0, 0), Assert.Single(actions.UrunHareketler).islem_tarihi);
        }

        [Fact]
        public void AnUnrecordedQrCodeIsCheckedWithSuccess()
        {
            // This GTIN, expiry, batch and serial were never inserted, so the check succeeds and
            // reports no match.
            var kod = new ralsarel_tbl_qr_kod { global_ticaret_numarasi = "0869" + ProductsSupport.Run + "0212", miad = new DateTime(2030, 5, 1), parti_numarasi = "P1", seri_numarasi = "S1" };

            var response = (QRKodMevcutKontrolResponse)new QRKodMevcutKontrolTransaction().ExecuteTransaction(new QRKodMevcutKontrolRequest { QRKod = kod });
            Assert.True(response.IsTransactionSuccess);
            Assert.False(response.Mevcut);
        }

        [Fact]
        public void QrCodesAreFoundUpdatedAndComparedWithTheStock()
        {
            string gtin = "0869" + ProductsSupport.Run + "0211";
            // The card's barcode is the GTIN without its leading 0, while the QR rows keep the
            // full GTIN.
            ProductsSupport.Product(290211, "TST AMPUL", gtin.Substring(1), stock: 2);
            // Three codes belong to the card: S1 and S2 are in stock, and S3 is out of stock with
            // the earliest expiry.
            TestSupport.Execute(@"insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi, urun_id, stokta_mi)
                values (@p0, '2030-05-01', 'P1', 'S1', 290211, true), (@p0, '2029-01-01', 'P1', 'S2', 290211, true), (@p0, '2028-01-01', 'P1', 'S3', 290211, false)", gtin);

            var s1 = new ralsarel_tbl_qr_kod { global_ticaret_numarasi = gtin, miad = new DateTime(2030, 5, 1), parti_numarasi = "P1", seri_numarasi = "S1" };
            // The existence check matches on all four fields, so changing only the serial to S9
            // makes it miss.
            Assert.True(((QRKodMevcutKontrolResponse)new QRKodMevcutKontrolTransaction().ExecuteTransaction(new QRKodMevcutKontrolRequest { QRKod = s1 })).Mevcut);
            s1.seri_numarasi = "S9";
            Assert.False(((QRKodMevcutKontrolResponse)new QRKodMevcutKontrolTransaction().ExecuteTransaction(new QRKodMevcutKontrolRequest { QRKod = s1 })).Mevcut);

            // The nearest expiry is 2029 from S2, not 2028, because S3 is out of stock.
            var nearest = (ObjectSelectByIdListResponse)new UrunYakinMiadSelectListTransaction().ExecuteTransaction(new ObjectSelectByIdListRequest { IdList = new List<int> { 290211 } });
            Assert.Equal(new DateTime(2029, 1, 1), Assert.Single((List<UrunYakinMiad>)nearest.SelectedByIdListItem).kk_miad);
            // Two codes in stock against a card stock of 2 agree, so the card is absent from the
            // differences report. The null-coalescing covers a response with no rows at all.
            var same = (ObjectSelectAllResponse)new StokKarekodFarklilikTransaction().ExecuteTransaction(null);
            Assert.DoesNotContain(same.SelectedAllItem ?? new object[0], x => ((ralsarel_view_stok_karekod_farklilik_rapor)x).urun_id == 290211);

            // The list update writes each QR code: S2 leaves the stock.
            var codes = TestSupport.Scalar<int>("select qr_code_id from ralsarel_tbl_qr_kod where urun_id = 290211 and seri_numarasi = 'S2'");
            // Before the update S2 is not sold, so the sold lookup by its qr_code_id returns
            // nothing.
            var s2 = (ralsarel_tbl_qr_kod)((ObjectSelectByIdResponse)new GetUrunMiadBarkodSoldTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = codes })).SelectedByIdItem;
            Assert.Null(s2);
            s2 = new ralsarel_tbl_qr_kod { qr_code_id = codes, global_ticaret_numarasi = gtin, miad = new DateTime(2029, 1, 1), parti_numarasi = "P1", seri_numarasi = "S2", urun_id = 290211, stokta_mi = false, its_sonuc = "satildi" };
            // The list update writes stokta_mi false and its_sonuc for S2, after which the sold
            // lookup finds it.
            Assert.True(new QrCodeListUpdateTransaction().ExecuteTransaction(new UpdateQrCodeListRequest { qrKodList = new List<ralsarel_tbl_qr_kod> { s2 } }).IsTransactionSuccess);
            var sold = (ObjectSelectByIdResponse)new GetUrunMiadBarkodSoldTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = codes });
            Assert.Equal("satildi", ((ralsarel_tbl_qr_kod)sold.SelectedByIdItem).its_sonuc);

            var differs = (ObjectSelectAllResponse)new StokKarekodFarklilikTransaction().ExecuteTransaction(null);
            // One code in stock now stands against a card stock of 2, so the report has exactly
            // one row for the card.
            var row = (ralsarel_view_stok_karekod_farklilik_rapor)Assert.Single(differs.SelectedAllItem, x => ((ralsarel_view_stok_karekod_farklilik_rapor)x).urun_id == 290211);
            Assert.Equal(1L, row.stoktaki_karekod);
            Assert.Equal(2, row.stok_miktari);
        }
    }
}
