/*
 * Seeds one warehouse and one product, then books a purchase and a return of that product on the
 * test's own day. It then runs the purchase reports through their transactions and checks the rows
 * they return for those ids. xUnit builds a new instance for each fact, so every test reads
 * freshly seeded invoices. Updates made inside a test, such as marking the return's line, touch
 * only that test's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.Buying;
using RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari;
using RALSAREL.Common.BusinessMessages.Reports.Buying;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The purchase reports: the purchase and return lines of a period by warehouse, due date and product,
    /// the lines bought at another price than the product's, and the invoices with their lines.
    /// </summary>
    public class PurchaseReportTests
    {
        /// <summary>
        /// Every seeded invoice and every report period uses this day, so the reports only see rows
        /// that this instance wrote.
        /// </summary>
        private readonly DateTime gun = Day();
        private readonly int depoId, urunId, alisId, iadeId;

        public PurchaseReportTests()
        {
            TestSupport.ConnectDatabase();
            depoId = NewDepo();
            urunId = NewProduct();
            // Bought 3 at 25 (the card says 20), due in 30 days; 1 given back at 20.
            alisId = NewPurchase(gun, depoId, urunId, 3, 25m, vade: gun.AddDays(30));
            // The return is a purchase invoice with islem_tipi 4 at the card's price of 20. It
            // differs from the purchase in both kind and price.
            iadeId = NewPurchase(gun, depoId, urunId, 1, 20m, islemTipi: 4);
        }

        [Fact]
        public void ThePurchaseSummaryListsThePeriodsLinesByWarehouseAndDueDate()
        {
            // Rows are narrowed to this product because its id is what ties them to this test.
            var hepsi = Run<RptUrunselAlimResponse, RptAlisOzetBilgiSelectTransaction>(new RptUrunselAlimRequest { baslangic_tarihi = gun, bitis_tarihi = gun })
                .AlisOzetBilgi.Where(x => x.urun_id == urunId).ToList();
            // Each tuple is (kind, quantity, total at warehouse price, unit cost). The purchase
            // gives 3 × 25 = 75 with cost 25, and the return gives 1 × 20 = 20 with cost 20, in
            // that order.
            Assert.Equal(new[] { (1, 3, 75m, 25m), (4, 1, 20m, 20m) }, hepsi.Select(x => (x.islem_tipi, x.mal_adet, x.toplam_depocu, x.donemsel_birim_maliyet)));
            Assert.Equal(depoId, hepsi[0].depo_id);
            Assert.StartsWith("Depo", hepsi[0].depoadi);

            // Only the period's start is given here. The due-date window, day 20 to day 40, holds
            // the purchase's due date of day 30. The return has no due date and is expected to
            // drop out.
            var vadeli = Run<RptUrunselAlimResponse, RptAlisOzetUrunAralikliSelectTransaction>(new RptUrunselAlimRequest
            {
                baslangic_tarihi = gun, vade_baslangic_tarihi = gun.AddDays(20), vade_bitis_tarihi = gun.AddDays(40), depo_id = depoId
            });
            Assert.Equal(gun.AddDays(30), Assert.Single(vadeli.AlisOzetBilgi).vade_tarihi);

            // The purchase invoice has a single line, so this reads that line's id.
            int kalem = Int("select fatura_kalem_id from ralsarel_tbl_fatura_kalem where fatura_id = @p0", alisId);
            foreach (var miad in new[] { new DateTime(2031, 5, 31), new DateTime(2030, 1, 31) })
                Int("insert into ralsarel_tbl_qr_kod (urun_id, alis_fatura_kalem_id, miad, seri_numarasi) values (@p0, @p1, @p2, @p3) returning qr_code_id", urunId, kalem, miad, "S" + UniqueNumber());
            var miadli = Run<RptUrunselAlimResponse, RptAlisOzetUrunAralikliMiadSelectTransaction>(new RptUrunselAlimRequest { baslangic_tarihi = gun, depo_id = depoId });
            // The purchase line is picked by its quantity of 3. Its min is the earlier of the two
            // expiry dates tied to it.
            Assert.Equal(new DateTime(2030, 1, 31), miadli.AlisOzetBilgiMiad.Single(x => x.mal_adet == 3).min);
            // The product was created with the Normal prescription type, so a Kırmızı filter
            // leaves nothing. A null list is read as empty.
            Assert.Empty(Run<RptUrunselAlimResponse, RptAlisOzetUrunAralikliSelectTransaction>(new RptUrunselAlimRequest { baslangic_tarihi = gun, depo_id = depoId, recete_tipi = "Kırmızı" }).AlisOzetBilgi ?? new List<Common.Objects.DataBaseTypes.ralsarel_view_alis_ozet>());
        }

        [Fact]
        public void TheProductsPurchaseLinesAndPriceDifferencesLeaveOutTheReturns()
        {
            // Only the purchase is expected in this product's lines for the period. The return of
            // 1 is left out.
            var kalemler = Run<RptAlisKalemObjectsResponse, RptAlisKalemSelectByIdTransaction>(new RptAlisKalemObjectsRequest
            {
                urun_id = urunId, baslangic_tarihi = gun, bitis_tarihi = gun
            }).FaturaBilgi;
            Assert.Equal((alisId, 3, 25m), kalemler.Select(x => (x.fatura_id, x.mal_adet, x.depocu_fiyati)).Single());

            // NewProduct writes a warehouse price of 20 on the card. The purchase at 25 is
            // therefore a difference, while the return at 20 matches the card.
            var fark = Run<UrunAlisFarklilikRaporResponse, RptAlisFarklilikTransaction>(new UrunAlisFarklilikRaporRequest { BaslangicTarih = gun, BitisTarih = gun })
                .FarklilikOzetListesi.Single(x => x.urun_id == urunId);
            // toplam_adet is 3, the purchase alone, not 3 − 1 or 3 + 1.
            Assert.Equal((25m, 20m, 3), (fark.depocu_fiyati, fark.depocumevcut, fark.toplam_adet));
        }

        [Fact]
        public void TheInvoiceReportMarksReturnsAndNegatesTheirLines()
        {
            var faturalar = Run<UrunAlimRaporResponse, UrunHareketAlisRaporlamaFaturaSelectTransaction>(new UrunAlimRaporRequest
            {
                FaturaTarihBaslangic = gun, FaturaTarihBitis = gun, DepoId = depoId, UrunIdList = new List<int> { urunId }
            }).FaturaListesi;
            // Both invoices are listed, the purchase first.
            Assert.Equal(new[] { alisId, iadeId }, faturalar.Select(x => x.fatura_id));
            // The return's account name is expected to carry the "(Aİ) - " prefix ahead of the
            // warehouse name.
            Assert.StartsWith("(Aİ) - Depo", faturalar[1].cari_adi);
            // Marks the return's line as a return line. The line report below runs only after this
            // update.
            Int("update ralsarel_tbl_fatura_kalem set iade_kalem = true where fatura_id = @p0 returning fatura_kalem_id", iadeId);
            var kalemler = Run<UrunAlimKalemRaporResponse, UrunHareketAlisRaporlamaFaturaKalemSelectTransaction>(new UrunAlimKalemRaporRequest
            {
                FaturaIdList = new List<int> { alisId, iadeId }
            }).FaturaKalemListesi;
            // The purchase line keeps 3 × 25 = 75, and the marked return line shows its 20
            // negated.
            Assert.Equal(new[] { 75m, -20m }, kalemler.Select(x => x.satir_tutari));
        }
    }
}
