/*
 * Runs the basket and the critical stock table through their transactions against a reset product
 * set. Each test creates products with fixed ids and barcodes unique to the run, changes them with
 * the insert, update and order transactions, and reads them back. The Line and Suggested helpers
 * read back through the select-all views. The basket test follows one line from the suggested list
 * through request, reading, cancelled reading, the missing list and clearing. The critical stock
 * test shows that a row is listed only once the current month's level is above the stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Business.Transactions.Commercial.Product.Siparis;
using RALSAREL.Common.BusinessMessages.Common.Product.Siparis;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using Xunit;

namespace RALSAREL.Tests.Products
{
    /// <summary>The basket (order requests) and critical stock, through the transactions.</summary>
    public class BasketTests
    {
        public BasketTests()
        {
            ProductsSupport.Reset();
        }

        /// <summary>
        /// Returns the basket line for the product, or null when there is none. A null
        /// SelectedAllItem counts as empty, and SingleOrDefault throws if the product has two
        /// lines.
        /// </summary>
        private static ralsarel_view_urun_siparis Line(int urunId)
        {
            var all = (ObjectSelectAllResponse)new UrunSiparisSelectAllTransaction().ExecuteTransaction(null);
            return (all.SelectedAllItem ?? new object[0]).Cast<ralsarel_view_urun_siparis>().SingleOrDefault(x => x.urun_id == urunId);
        }

        /// <summary>
        /// True when the product appears in the order suggestion list.
        /// </summary>
        private static bool Suggested(int urunId)
        {
            var suggested = (ObjectSelectAllResponse)new UrunUygunSiparisSelectTransaction().ExecuteTransaction(null);
            return (suggested.SelectedAllItem ?? new object[0]).Cast<ralsarel_view_urun_siparis>().Any(x => x.urun_id == urunId);
        }

        [Fact]
        public void ALineIsAskedForOrderedTakenBackMarkedMissingAndCleared()
        {
            ProductsSupport.Product(290501, "TST SEPET", "869" + ProductsSupport.Run + "0501", stock: 1);
            TestSupport.Execute("update ralsarel_tbl_mustahzar_temel set kritik_stok_miktari = 5, optimum_stok = 10 where urun_id = 290501");
            // A stock of 1 is below the critical level of 5, so the product is suggested.
            Assert.True(Suggested(290501));

            // Two requests, of 2 and of 3, for the same product merge into one line of 5.
            foreach (int miktar in new[] { 2, 3 })
            {
                var asked = new UrunSiparisInsertUpdateTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_urun_siparis { urun_id = 290501, miktar = miktar, istek_tarihi = DateTime.Now } });
                Assert.True(asked.IsTransactionSuccess);
            }
            var line = Line(290501);
            Assert.Equal(5, line.miktar);
            Assert.Equal("TST SEPET", line.urun_adi);
            // Once the product is in the basket it drops off the suggestion list.
            Assert.False(Suggested(290501));

            // Reading the order marks the line as read and records 4 units with no free goods.
            Assert.True(new UrunSiparisOkumaTransaction().ExecuteTransaction(new SiparisOkuRequest { SiparisId = line.id, UrunAdet = 4 }).IsTransactionSuccess);
            line = Line(290501);
            Assert.True(line.okundu);
            Assert.Equal(4, line.siparis_urun_adet);
            Assert.Equal(0, line.mal_fazlasi);

            // The reading is cancelled, then the line is put on the missing list.
            Assert.True(new UrunSiparisListOkumaIptalTransaction().ExecuteTransaction(new SiparisListOkuRequest { SiparisIdList = new List<int> { line.id } }).IsTransactionSuccess);
            Assert.True(new UrunSiparisYokEkleTransaction().ExecuteTransaction(new SiparisYokListesiEkleRequest { SiparisId = line.id, YokListesi = true }).IsTransactionSuccess);
            line = Line(290501);
            Assert.False(line.okundu);
            Assert.True(line.yok_listesi);

            // Clearing the basket removes the line completely.
            Assert.True(new UrunSiparisSepetClearTransaction().ExecuteTransaction(null).IsTransactionSuccess);
            Assert.Null(Line(290501));
        }

        [Fact]
        public void CriticalStockIsKeptAYearAndListedForThisMonth()
        {
            ProductsSupport.Product(290511, "TST KRITIK", "869" + ProductsSupport.Run + "0511", stock: 3);
            // The row covers the current year, and every monthly level starts at its default.
            var row = new ralsarel_tbl_kritik_stok { urun_id = 290511, yil = DateTime.Now.Year };
            var inserted = (ObjectInsertResponse)new KritikStokInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = row });
            Assert.True(inserted.IsTransactionSuccess);
            // The insert writes the new id back into the row object.
            Assert.True(row.id > 0);

            var listed = (ObjectSelectAllResponse)new KritikStokSelectAllTransaction().ExecuteTransaction(null);
            // With all monthly levels at their default, the product is not listed, although its
            // stock is 3.
            Assert.DoesNotContain(listed.SelectedAllItem ?? new object[0], x => ((KritikStokBilgisi)x).urun_id == 290511);

            // Sets every property whose name ends in _kritik_stok to 4, so the level for the
            // current month is 4 whichever month the test runs in.
            foreach (var month in typeof(ralsarel_tbl_kritik_stok).GetProperties().Where(p => p.Name.EndsWith("_kritik_stok")))
            {
                month.SetValue(row, 4);
            }
            Assert.True(new KritikStokUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = row }).IsTransactionSuccess);
            var read = (KritikStokInfo)((ObjectSelectByIdResponse)new KritikStokSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = 290511 })).SelectedByIdItem;
            // Reading back one month's column confirms that the update stored the new levels.
            Assert.Equal(4, read.aralik_kritik_stok);

            listed = (ObjectSelectAllResponse)new KritikStokSelectAllTransaction().ExecuteTransaction(null);
            // Now the current month's level of 4 is above the stock of 3, so the product is listed
            // once, with both numbers.
            var critical = (KritikStokBilgisi)Assert.Single(listed.SelectedAllItem, x => ((KritikStokBilgisi)x).urun_id == 290511);
            Assert.Equal(4, critical.kritik_stok_miktari);
            Assert.Equal(3, critical.stok_miktari);
        }
    }
}
