/*
 * Tests product card transactions against the database: inserting, reading, updating and deleting
 * a card, refusing a barcode already in use, managing extra barcodes, the update permission check,
 * the change log, merging two cards, and several read transactions. Most tests seed cards through
 * ProductsSupport under fixed ids in the 2901xx range and check the results through other
 * transactions or direct SQL via TestSupport. Some tests call TransactionHelper.Execute instead of
 * ExecuteTransaction, which gives the permission test its AuthenticationSuccess result. The
 * constructor resets the shared product data before each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Business.Transactions.Commercial.Product.Barcode;
using RALSAREL.Business.Transactions.Common.Mustahzar;
using RALSAREL.Business.Transactions.Common.Product;
using RALSAREL.Business.Transactions.Urun;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.BusinessMessages.Commercial.Product;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using Xunit;

namespace RALSAREL.Tests.Products
{
    /// <summary>Product cards, their extra barcodes and merging two cards, through the transactions.</summary>
    public class ProductCardTests
    {
        public ProductCardTests()
        {
            ProductsSupport.Reset();
        }

        [Fact]
        public void ACardIsAddedReadEditedAndDeleted()
        {
            // The name is given in lower case with surrounding spaces, and the barcode without
            // leading zeros, so the reads below show how the insert normalizes both.
            var card = new ralsarel_tbl_mustahzar_temel { urun_adi = " tst krem " + ProductsSupport.Run, urun_barkod = "869" + ProductsSupport.Run + "001", ilac_tipi = 2, eczane_fiyat = 12.5m, stok_miktari = 4 };
            var inserted = (ObjectInsertResponse)new ProductInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = card });
            Assert.True(inserted.IsTransactionSuccess);
            int id = ((ralsarel_tbl_mustahzar_temel)inserted.InsertedItem).urun_id;
            Assert.True(id > 1000000 && id != 10000000, "a pharmacy card takes an id above the Rx and retail lists: " + id);

            var read = ProductsSupport.Card(id);
            // Read back, the name is trimmed and upper-cased, and the barcode carries two leading
            // zeros.
            Assert.Equal("TST KREM " + ProductsSupport.Run, read.urun_adi);
            Assert.Equal("00869" + ProductsSupport.Run + "001", read.urun_barkod);
            Assert.Equal(12.5m, read.eczane_fiyat);

            read.urun_adi = "tst krem 2 " + ProductsSupport.Run;
            read.eczane_fiyat = 14m;
            read.stok_miktari = 99;
            // The update writes the name and the price, upper-casing the name again, but leaves
            // the stock at 4 despite the 99 sent.
            var updated = (ProductUpdateResponse)new ProductUpdateTransaction().ExecuteTransaction(new ProductUpdateRequest { UpdateItem = read });
            Assert.True(updated.IsTransactionSuccess);
            var edited = ProductsSupport.Card(id);
            Assert.Equal("TST KREM 2 " + ProductsSupport.Run, edited.urun_adi);
            Assert.Equal(14m, edited.eczane_fiyat);
            Assert.Equal(4, edited.stok_miktari);

            var available = (ProductIsAvailableForDeleteResponse)new ProductIsAvailableForDeleteTransaction().ExecuteTransaction(new ProductIsAvailableForDeleteRequest { productId = id });
            Assert.True(available.isAvailable);
            // The deleted card is gone from the card table, but its last name survives in the
            // deleted-cards table.
            var deleted = new ProductDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = edited });
            Assert.True(deleted.IsTransactionSuccess);
            Assert.Null(ProductsSupport.Card(id));
            Assert.Equal("TST KREM 2 " + ProductsSupport.Run, TestSupport.Scalar<string>("select urun_adi from ralsarel_tbl_mustahzar_temel_deleted where urun_id = @p0", id));
        }

        [Fact]
        public void AUsedBarcodeIsRefusedAndACardWithMovementsStays()
        {
            string barkod = "0869" + ProductsSupport.Run + "0002";
            ProductsSupport.Product(290101, "TST SERUM", barkod, stock: 3);
            ProductsSupport.Movement(290101, 0, 3, 5m, new DateTime(2020, 1, 1));

            // The twin's barcode is the same barcode without its leading zeros, and the insert
            // still refuses it, so the comparison ignores leading zeros.
            var twin = new ralsarel_tbl_mustahzar_temel { urun_adi = "TST SERUM TWIN", urun_barkod = barkod.TrimStart('0'), ilac_tipi = 2 };
            Assert.False(new ProductInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = twin }).IsTransactionSuccess);
            // Id 0 excludes no card, so the barcode finds 290101. Passing 290101 itself excludes
            // that card and leaves a null list.
            var others = (ObjectSelectAllResponse)new MustahzarSelectByBarkodTransaction().ExecuteTransaction(new ObjectSelectByBarkodRequest { barkod = barkod, id = 0 });
            Assert.Equal(290101, ((ralsarel_view_mustahzar_static_data)Assert.Single(others.SelectedAllItem)).urun_id);
            var self = (ObjectSelectAllResponse)new MustahzarSelectByBarkodTransaction().ExecuteTransaction(new ObjectSelectByBarkodRequest { barkod = barkod, id = 290101 });
            Assert.Null(self.SelectedAllItem);

            // A card with a movement cannot be deleted: the check says no with an explanation, and
            // the delete itself fails as well.
            var rx = (ProductIsAvailableForDeleteResponse)new ProductIsAvailableForDeleteTransaction().ExecuteTransaction(new ProductIsAvailableForDeleteRequest { productId = 290101 });
            Assert.False(rx.isAvailable);
            Assert.Contains("RxMediaPharma", rx.errorText);
            Assert.False(new ProductDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { DeleteItem = ProductsSupport.Card(290101) }).IsTransactionSuccess);
            Assert.NotNull(ProductsSupport.Card(290101));
        }

        [Fact]
        public void ExtraBarcodesAreAddedListedEditedAndDeleted()
        {
            ProductsSupport.Product(290111, "TST SURUP", "869" + ProductsSupport.Run + "0111");
            ProductsSupport.Product(290112, "TST DAMLA", "869" + ProductsSupport.Run + "0112");
            string ek = "869" + ProductsSupport.Run + "0911";

            var inserted = (ObjectInsertResponse)new EkBarkodInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_ek_barkod { urun_id = 290111, urun_barkod = ek, aktif = true } });
            Assert.True(inserted.IsTransactionSuccess);
            int id = ((ralsarel_tbl_ek_barkod)inserted.InsertedItem).id;
            Assert.True(id > 0);

            var list = (ObjectSelectByIdResponse)new EkBarkodSelectByUrunIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = 290111 });
            Assert.Equal(ek, Assert.Single((ralsarel_tbl_ek_barkod[])list.SelectedByIdItem).urun_barkod);
            // The card's own barcode comes first, then its extra barcode.
            var barcodes = (BarkodGetByUrunIdResponse)new BarkodGetByUrunTransaction().ExecuteTransaction(new BarkodGetByUrunIdRequest { urun_id = 290111 });
            Assert.True(barcodes.IsTransactionSuccess);
            Assert.Equal(new[] { "869" + ProductsSupport.Run + "0111", ek }, barcodes.Barkodlar);
            // The lookup finds the card by its extra barcode even with a leading 0 added.
            var byExtra = (UrunIdFromBarcodResponse)new UrunIdFromBarcodTransaction().ExecuteTransaction(new UrunIdFromBarcodRequest { Barcod = "0" + ek });
            Assert.Equal(290111, byExtra.UrunId);

            // The other card's own barcode is not taken as an extra barcode.
            var taken = new EkBarkodInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_ek_barkod { urun_id = 290111, urun_barkod = "869" + ProductsSupport.Run + "0112" } });
            Assert.False(taken.IsTransactionSuccess);

            // The update changes the barcode and sets aktif to false; the row is then deleted by
            // its id.
            Assert.True(new EkBarkodUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = new ralsarel_tbl_ek_barkod { id = id, urun_id = 290111, urun_barkod = ek + "9", aktif = false } }).IsTransactionSuccess);
            Assert.Equal(ek + "9", TestSupport.Scalar<string>("select urun_barkod from ralsarel_tbl_ek_barkod where id = @p0", id));
            Assert.True(new EkBarkodDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            // With no extra barcode left, the listing reports failure rather than an empty
            // success.
            var none = (ObjectSelectByIdResponse)new EkBarkodSelectByUrunIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = 290111 });
            Assert.False(none.IsTransactionSuccess);
        }

        [Fact]
        public void AnEditWithoutTheUpdatePermissionLeavesTheCard()
        {
            ProductsSupport.Product(290121, "TST LOSYON", "869" + ProductsSupport.Run + "0121");
            var card = ProductsSupport.Card(290121);
            card.urun_adi = "TST LOSYON YENI";
            // Inside this scope the only permission for the update function has OpUpdate off, and
            // disposing the scope at the end of the block ends it.
            using (TestSupport.OnlyPermission(new AuthenticationFunction { FunctionType = new ProductUpdateTransaction().FunctionType, OpUpdate = false }))
            {
                // The refusal names the product card's permission from the static lists the program builds at start.
                Tipler.BuildData();
                // The refusal shows as AuthenticationSuccess false, and the card name stays
                // unchanged.
                Assert.False(TransactionHelper.Execute<ProductUpdateTransaction>(new ProductUpdateRequest { UpdateItem = card }).AuthenticationSuccess);
                Assert.Equal("TST LOSYON", ProductsSupport.Card(290121).urun_adi);

                // Turning on OpUpdate in the first entry of the page permission list, expected
                // here to be the entry set above, lets the same update go through.
                UserAuthentication.PageFunctionList[0].OpUpdate = true;
                Assert.True(TransactionHelper.Execute<ProductUpdateTransaction>(new ProductUpdateRequest { UpdateItem = card }).IsTransactionSuccess);
                Assert.Equal("TST LOSYON YENI", ProductsSupport.Card(290121).urun_adi);
            }
        }

        [Fact]
        public void AnEditIsLoggedWhenTheStoredParametersAreShorterThanTwoCharacters()
        {
            ProductsSupport.Product(290122, "TST YERLI", "869" + ProductsSupport.Run + "0122");
            // The stored uparams is set to a single character, and old log rows for the card are
            // removed, so the query below can only find this update's entry.
            TestSupport.Execute("update ralsarel_tbl_mustahzar_temel set uparams = '0' where urun_id = 290122; delete from ralsarel_tbl_user_log where target_id = 290122");
            var card = ProductsSupport.Card(290122);
            card.uparams = "01";
            // Going from '0' to '01' is expected to log the text below, with its double space
            // exactly as written.
            Assert.True(TransactionHelper.Execute<ProductUpdateTransaction>(new ProductUpdateRequest { UpdateItem = card }).IsTransactionSuccess);
            Assert.Equal("Yeni Yerli Ürün Bilgisi  :Yerli", TestSupport.Scalar<string>(
                "select aciklama from ralsarel_tbl_user_log where target_id = 290122 and transaction_name = 'ProductUpdateTransaction' and aciklama like 'Yeni Yerli%'"));
        }

        [Fact]
        public void TwoCardsAreMergedWithTheirMovementsStockAndBarcode()
        {
            string eskiBarkod = "869" + ProductsSupport.Run + "0132";
            // Kept card: 2 units at cost 10; old card: 3 units at cost 20.
            ProductsSupport.Product(290131, "TST KALAN", "869" + ProductsSupport.Run + "0131", stock: 2, cost: 10);
            ProductsSupport.Product(290132, "TST ESKI", eskiBarkod, stock: 3, cost: 20);
            ProductsSupport.Movement(290131, 0, 2, 10m, new DateTime(2020, 1, 1));
            ProductsSupport.Movement(290132, 0, 3, 20m, new DateTime(2020, 1, 2));

            var kalan = ProductsSupport.Card(290131);
            kalan.raf_yeri = "A1";
            // The kept card's data comes from UrunBilgi, so the shelf place A1 set here is written
            // by the merge.
            var response = (ProductUpdateResponse)new ProductMergeTransaction().ExecuteTransaction(new ProductMergeRequest { UrunBilgi = kalan, EskiUrun = ProductsSupport.Card(290132) });

            Assert.True(response.IsTransactionSuccess);
            Assert.Null(ProductsSupport.Card(290132));
            var merged = ProductsSupport.Card(290131);
            Assert.Equal("A1", merged.raf_yeri);
            // Stock adds up to 2 + 3 = 5, and cost averages to (2 × 10 + 3 × 20) / 5 = 80 / 5 =
            // 16.
            Assert.Equal(5, merged.stok_miktari);
            Assert.Equal(16m, merged.karliliga_tabi_birim_maliyet);
            // Both purchase movements, type 0, now belong to the kept card.
            Assert.Equal(2, TestSupport.Scalar<int>("select count(*) from ralsarel_rpt_envanter_takip where urun_id = 290131 and islem_tipi = 0"));
            // The old card's barcode now resolves to the kept card.
            var byOldBarcode = (UrunIdFromBarcodResponse)new UrunIdFromBarcodTransaction().ExecuteTransaction(new UrunIdFromBarcodRequest { Barcod = eskiBarkod });
            Assert.Equal(290131, byOldBarcode.UrunId);

            // Two cards of the Rx list are not merged.
            ProductsSupport.Product(290133, "TST RX 1", "869" + ProductsSupport.Run + "0133", kaynak: 1);
            ProductsSupport.Product(290134, "TST RX 2", "869" + ProductsSupport.Run + "0134", kaynak: 1);
            // Both cards come from kaynak 1, and the merge is refused with an error message while
            // the old card remains.
            var refused = (ProductUpdateResponse)new ProductMergeTransaction().ExecuteTransaction(new ProductMergeRequest { UrunBilgi = ProductsSupport.Card(290133), EskiUrun = ProductsSupport.Card(290134) });
            Assert.True(refused.HasErrorMessage);
            Assert.NotNull(ProductsSupport.Card(290134));
        }

        [Fact]
        public void APrescriptionRequirementIsReadWithSuccess()
        {
            ProductsSupport.Product(290141, "TST RECETELI", "869" + ProductsSupport.Run + "0141");
            // Sets the flag read by the prescription check directly in the card table.
            TestSupport.Execute("update ralsarel_tbl_mustahzar_temel set recetesiz_satilamaz_aktif = true where urun_id = 290141");

            var response = (MustahzarReceteZorunluKontrolResponse)new MustahzarReceteZorunluKontrolTransaction().ExecuteTransaction(new MustahzarReceteZorunluKontrolRequest { urun_id = 290141 });
            Assert.True(response.IsTransactionSuccess);
            Assert.True(response.ReceteZorunlu);
        }

        [Fact]
        public void TheStockOfTheCardsIsReadWithSuccess()
        {
            ProductsSupport.Product(290142, "TST STOKLU", "869" + ProductsSupport.Run + "0142", stock: 7);

            var response = (GetUrunStokInfoResponse)new GetUrunStokInfoTransaction().ExecuteTransaction(new GetUrunStokInfoRequest { UrunIdList = new List<int> { 290142 } });
            Assert.True(response.IsTransactionSuccess);
            var stok = Assert.Single(response.StokBilgi);
            // The single row pairs the card id with the stock of 7 it was created with.
            Assert.Equal((290142, 7), (stok.UrunId, stok.StokAdet));
        }

        [Fact]
        public void ABarcodeListWithAnEmptyBarcodeFindsOnlyTheCardsOfTheOthers()
        {
            ProductsSupport.Product(290151, "TST ARANAN", "869" + ProductsSupport.Run + "0151");
            ProductsSupport.Product(290152, "TST BASKA", "869" + ProductsSupport.Run + "0152");

            // The empty string in the list finds no card, so only 290151 comes back and 290152 is
            // not matched.
            var response = (GetUrunListesiByBarkodListesiObjectsResponse)new GetUrunListesiByBarkodListesiTransaction().ExecuteTransaction(
                new GetUrunListesiByBarkodListesiObjectsRequest { BarkodListesi = new List<string> { "869" + ProductsSupport.Run + "0151", "" } });
            Assert.True(response.IsTransactionSuccess);
            Assert.Equal(290151, Assert.Single(response.UrunListesi).urun_id);
        }
    }
}
