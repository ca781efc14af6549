/*
 * Buys three new products on one bill, sells part of each in one retail sale, then reads the
 * general inventory report once per product and checks the quantity and value left. The expected
 * pairs follow from the bill at purchase price. 10 units at 10 less 5 sold leaves 5 worth 50. 4 at
 * 8 less 2 leaves 2 worth 16. 4 at 6 less 1 leaves 3 worth 18.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.Envanter;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Tests.PurchaseBills;
using RALSAREL.Tests.Sales;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>The general inventory counts what the sales took out of the stock bought.</summary>
    public class StockReportTests
    {
        public StockReportTests() => ConnectDatabase();

        [Fact]
        public void TheGeneralInventoryShowsTheStockLeftAfterTheSales()
        {
            int[] urunler = { NewProduct(), NewProduct(), NewProduct() };
            var bill = PurchaseBillsSupport.NewBill(PurchaseBillsSupport.NewWarehouse(), 1, PurchaseBillsSupport.Kalem(1, urunler[0], 10, 10m),
                PurchaseBillsSupport.Kalem(2, urunler[1], 4, 8m), PurchaseBillsSupport.Kalem(3, urunler[2], 4, 6m));
            // The bill is dated today, the same day the sale is made.
            bill.FaturaBilgi.fatura_tarih = DateTime.Today;
            // The bill is saved before the sale so the stock it brings in exists when the sale
            // takes some out.
            PurchaseBillsSupport.Save(bill);
            var sale = SalesSupport.PerakendeSatis(NewPatient(), SalesSupport.Kalem(urunler[0], 5, 30m), SalesSupport.Kalem(urunler[1], 2, 30m), SalesSupport.Kalem(urunler[2], 1, 30m));
            Assert.True(Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(sale).IsTransactionSuccess);

            // Each report is filtered by the product's name, read back from the product table.
            // Single fails the test unless that search matches exactly one inventory row. Select
            // is lazy, so the reports run only when the assertion below reads them.
            var satirlar = urunler.Select(u => Run<GenelEnvanterRaporResponse, GenelEnvanterRaporuSelectTransaction>(new GenelEnvanterRaporRequest
            {
                FilterResult = new FilterResult { UrunAdiAramaMetin = (string)Scalar("select urun_adi from ralsarel_tbl_mustahzar_temel where urun_id = @p0", u) }
            }).EnvanterHareket.Single());
            Assert.Equal(new[] { (5, 50m), (2, 16m), (3, 18m) }, satirlar.Select(x => (x.islem_sonrasi_toplam_envanter_adet, x.islem_sonrasi_toplam_envanter_tutar)));
        }
    }
}
