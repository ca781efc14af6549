/*
 * Checks that a card's stock and its profit-bearing unit cost come out right after purchases, a
 * retail sale, an inventory rebuild and a merge of two cards. Purchases go through the purchase
 * bill helpers, sales through the sales helpers, and the card is read back through
 * MustahzarSelectByIdTransaction each time.
 */
using System;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Business.Transactions.Common.Mustahzar;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.BusinessMessages.Commercial.Product;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Tests.PurchaseBills;
using RALSAREL.Tests.Sales;
using Xunit;

namespace RALSAREL.Tests.Products
{
    /// <summary>Every stock change of a card is in its inventory trail: its cost, its rebuild and a merge follow the trail.</summary>
    public class StockTrailTests
    {
        public StockTrailTests()
        {
            ProductsSupport.Reset();
        }

        [Fact]
        public void ASaleGoesOutAtTheAverageCostAndTheRebuildKeepsTheStock()
        {
            ProductsSupport.Product(290811, "TST STOK SATIS", "869" + ProductsSupport.Run + "0811");
            int depo = PurchaseBillsSupport.NewWarehouse();
            // Each purchase is a one-line bill into the same new warehouse, dated today.
            Action<int, decimal> buy = (adet, fiyat) =>
            {
                var bill = PurchaseBillsSupport.NewBill(depo, 1, PurchaseBillsSupport.Kalem(1, 290811, adet, fiyat));
                bill.FaturaBilgi.fatura_tarih = DateTime.Today;
                PurchaseBillsSupport.Save(bill);
            };
            buy(10, 10m);
            Assert.True(TestSupport.Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(SalesSupport.PerakendeSatis(SalesSupport.NewPatient(), SalesSupport.Kalem(290811, 3, 25m))).IsTransactionSuccess);
            buy(5, 16m);
            // The 3 units leave at the average cost of 10. The 5 units bought at 16 then average
            // with the remaining 7: (7 × 10 + 5 × 16) / 12 = 150 / 12 = 12.5.
            Assert.Equal((12, 12.5m), (ProductsSupport.Card(290811).stok_miktari, ProductsSupport.Card(290811).karliliga_tabi_birim_maliyet));

            // The rebuild recomputes the card from its inventory trail, so the same figures
            // afterwards show the purchases and the sale were all recorded there.
            Assert.True(new UrunEnvanterTekrarOlusturTransaction().ExecuteTransaction(new MustahzarEnvanterTekrarOlusturRequest { UrunId = 290811 }).IsTransactionSuccess);
            Assert.Equal((12, 12.5m), (ProductsSupport.Card(290811).stok_miktari, ProductsSupport.Card(290811).karliliga_tabi_birim_maliyet));
        }

        [Fact]
        public void AMergedCardBringsItsStockAtItsCost()
        {
            ProductsSupport.Product(290801, "TST STOK KALAN", "869" + ProductsSupport.Run + "0801", stock: 2, cost: 9);
            ProductsSupport.Product(290802, "TST STOK ESKI", "869" + ProductsSupport.Run + "0802", stock: 5, cost: 8);
            var response = (ProductUpdateResponse)new ProductMergeTransaction().ExecuteTransaction(new ProductMergeRequest { UrunBilgi = ProductsSupport.Card(290801), EskiUrun = ProductsSupport.Card(290802) });
            Assert.True(response.IsTransactionSuccess);
            // The kept card takes the other card's stock at that card's cost: (2 × 9 + 5 × 8) / 7
            // = 58 / 7 ≈ 8.2857, held to four decimals.
            Assert.Equal((7, 8.2857m), (ProductsSupport.Card(290801).stok_miktari, ProductsSupport.Card(290801).karliliga_tabi_birim_maliyet));
        }
    }
}
