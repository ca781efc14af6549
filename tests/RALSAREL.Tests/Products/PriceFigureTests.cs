/*
 * Checks that the price-on-date lookup gives the new price now and the old one for yesterday. The
 * change is made in two ways: a direct selling price update on one card, and a dated future price
 * on the other that the system run applies.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice;
using RALSAREL.Business.Transactions.Common.Product;
using RALSAREL.Business.Transactions.Ticari.UrunFiyat;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using Xunit;

namespace RALSAREL.Tests.Products
{
    /// <summary>The price valid on a date after the price has changed.</summary>
    public class PriceFigureTests
    {
        public PriceFigureTests() => ProductsSupport.Reset();

        /// <summary>
        /// Reads the pharmacy price valid at the given moment from the price-on-date transaction.
        /// </summary>
        private static decimal Price(int id, DateTime tarih) =>
            ((ProductPriceResponse)new ValidProductPriceSelectTransaction().ExecuteTransaction(new ProductPriceRequest { UrunId = id, FiyatTarih = tarih })).PriceInfo.eczane_fiyat;

        [Fact]
        public void AnEarlierDateKeepsThePriceBeforeTheChange()
        {
            ProductsSupport.Product(290681, "TST ESKI FIYAT 1", "869" + ProductsSupport.Run + "0681", price: 20);
            ProductsSupport.Product(290682, "TST ESKI FIYAT 2", "869" + ProductsSupport.Run + "0682", price: 20);

            // A selling price set today, and a price change dated today applied by the system.
            Assert.True(new SetSatisFiyatlariTransaction().ExecuteTransaction(new SetSellingPriceRequest
            {
                UrunIdList = new List<int> { 290681 }, UrunFiyatList = new List<decimal> { 23.50m }, UrunRafYeriList = new List<string> { "A1" }
            }).IsTransactionSuccess);
            // The future price is dated a minute back, so the system run on the next line finds it
            // due and applies it.
            Assert.True(new UrunGelecekFiyatBelirleTransaction().ExecuteTransaction(new UrunFiyatIleriTarihliBelirleRequest
            {
                UrunId = 290682, UrunFiyat = 23.50m, DepocuFiyat = 15, FiyatTarih = DateTime.Now.AddMinutes(-1), kdv = 10
            }).IsTransactionSuccess);
            Assert.True(new UrunFiyatlariGuncelleSystemTransaction().ExecuteTransaction(null).IsTransactionSuccess);

            foreach (int id in new[] { 290681, 290682 })
            {
                Assert.Equal(23.50m, Price(id, DateTime.Now));
                // Yesterday predates both changes, so both cards still show the 20 they were
                // created with.
                Assert.Equal(20m, Price(id, DateTime.Today.AddDays(-1)));
            }
        }
    }
}
