/*
 * Checks that a purchase bill averages its line into a product's unit cost together with the stock
 * already on the card, and that deleting the bill puts both stock and cost back as they were.
 */
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using System.Collections.Generic;
using Xunit;
using static RALSAREL.Tests.PurchaseBills.PurchaseBillsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>The unit cost of a card with stock: the stock on the card counts in the average of a purchase.</summary>
    public class StockCostTests
    {
        public StockCostTests() => ConnectDatabase();

        [Fact]
        public void APurchaseIsAveragedWithTheCardsStockAndItsDeletionLeavesTheCardAsItWas()
        {
            int urun = NewProduct(stok: 3);
            // The cost is set straight in the table, so the average starts from a known 25 on the
            // 3 units held.
            Execute("update ralsarel_tbl_mustahzar_temel set karliliga_tabi_birim_maliyet = 25 where urun_id = @p0", urun);
            int faturaId = Save(NewBill(NewWarehouse(), 1, Kalem(1, urun, 4, 30m)));
            // 3 held at 25 and 4 bought at 30 give (75 + 120) / 7 = 27.857142…, which the
            // assertion expects as 27.8571, with stock 3 + 4 = 7.
            Assert.Equal((7, 27.8571m), (Stock(urun), Cost(urun)));

            Assert.True(Run<FaturaDeleteSequentialResponse, FaturaDeleteSequentialTransaction>(new FaturaDeleteSequentialRequest { FaturaIdList = new List<int> { faturaId } }).IsTransactionSuccess);
            // Deleting the bill takes the 4 units back out and returns the cost to the 25 set
            // before the purchase.
            Assert.Equal((3, 25m), (Stock(urun), Cost(urun)));
        }
    }
}
