/*
 * Tests product sets (kofre): creation with their product lists, lookups by barcode, product id
 * and date, editing, and the sold count that a sale insert keeps, plus the basket analysis that
 * proposes product pairs and one MappingHelper case for an empty array. Sale lines are tied to a
 * set by setting kofre and kofre_id, and the tests then read satilan_adet straight from
 * ralsarel_tbl_kofre_bilgi. Each test builds its own products, barcodes and sale day from Unique
 * or UniqueNumber, so tests do not collide.
 */
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Business.Transactions.Ticari.Satis.Kofre;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.Sales.SalesSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>Product sets (kofre): creating, finding, editing and selling them.</summary>
    public class KofreTests
    {
        public KofreTests() => ConnectDatabase();

        [Fact]
        public void AProductSetIsCreatedFoundEditedAndSold()
        {
            // The two products are priced 20m and 30m, and the barcode lookup returns those values
            // as psf_fiyat.
            int urunA = NewProduct(10, 20m), urunB = NewProduct(10, 30m);
            // "2" plus twelve characters gives a 13-character barcode; Substring throws if Unique
            // returns fewer than twelve.
            string barkod = "2" + Unique().Substring(0, 12);
            var created = Run<KofreInsertResponse, KofreInsertTransaction>(new KofreInsertRequest
            {
                KofreBilgi = new ralsarel_tbl_kofre_bilgi { kofre_adi = "Set " + barkod, toplam_adet = 5, tutar = 70m, barkod = barkod, kofre_tarih = DateTime.Now },
                KofreUrunList = new List<ralsarel_view_kofre_urun> { new ralsarel_view_kofre_urun { urun_id = urunA, urun_adet = 1 }, new ralsarel_view_kofre_urun { urun_id = urunB, urun_adet = 2 } }
            });
            Assert.True(created.IsTransactionSuccess);
            int kofreId = created.KofreId;

            // A scanned barcode keeps its last 13 characters.
            var byBarkod = Run<KofreUrunlerFromBarkodResponse, KofreUrunlerFromBarkodTransaction>(new KofreUrunlerFromBarkodRequest { Barkod = "00" + barkod });
            Assert.Equal(kofreId, byBarkod.KofreBilgi.id);
            Assert.Equal(new[] { 20m, 30m }, byBarkod.KofreUrunBilgi.OrderBy(u => u.urun_id).Select(u => u.psf_fiyat));
            var withProducts = Run<KofreUrunSelectResponse, KofreWithUrunSelectTransaction>(new KofreUrunSelectRequest { KofreId = kofreId });
            Assert.Equal(2, withProducts.KofreUrunList.Single(u => u.urun_id == urunB).urun_adet);
            Assert.Contains(Run<KofreSelectResponse, KofreBilgiSelectTransaction>(new KofreSelectRequest { BaslangicTarih = DateTime.Today, BitisTarih = DateTime.Today }).KofreListe, k => k.id == kofreId);
            Assert.Equal(kofreId, Run<KofreUrunlerFromBarkodResponse, KofreUrunlerFromUrunIdTransaction>(new ObjectSelectByIdRequest { id = urunB }).KofreBilgi.id);
            Assert.Equal(kofreId, Run<KofreListUrunlerFromBarkodResponse, KofreListUrunlerFromUrunIdTransaction>(new ObjectSelectByIdRequest { id = urunA }).KofreBilgi.Single().id);
            var info = Run<KofreUrunBilgiGetirResponse, KofreUrunBilgiGetirTransaction>(new KofreUrunBilgiGetirRequest { KofreId = kofreId });
            // The set holds one of A and two of B, so the unit counts sum to 3.
            Assert.Equal(3, info.UrunBilgiList.Sum(u => u.urun_adet));

            // The set is edited: one product of each.
            withProducts.KofreBilgi.kofre_adi = "Set düzenlendi " + barkod;
            // The update reuses the insert request and response types; the header taken from the
            // earlier read keeps the set's id.
            var updated = Run<KofreInsertResponse, KofreUpdateTransaction>(new KofreInsertRequest
            {
                KofreBilgi = withProducts.KofreBilgi,
                KofreUrunList = new List<ralsarel_view_kofre_urun> { new ralsarel_view_kofre_urun { urun_id = urunA, urun_adet = 1 }, new ralsarel_view_kofre_urun { urun_id = urunB, urun_adet = 1 } }
            });
            Assert.True(updated.IsTransactionSuccess);
            var edited = Run<KofreUrunSelectResponse, KofreWithUrunSelectTransaction>(new KofreUrunSelectRequest { KofreId = kofreId });
            Assert.Equal("Set düzenlendi " + barkod, edited.KofreBilgi.kofre_adi);
            Assert.All(edited.KofreUrunList, u => Assert.Equal(1, u.urun_adet));

            // Two full sets sold on one sale.
            var kalemA = Kalem(urunA, 2, 20m);
            var kalemB = Kalem(urunB, 2, 30m);
            foreach (var k in new[] { kalemA, kalemB })
            {
                k.SatisKalemBilgi.kofre = true;
                k.SatisKalemBilgi.kofre_id = kofreId;
            }
            var sold = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(NewPatient(), kalemA, kalemB));
            Assert.True(sold.IsTransactionSuccess, sold.ErrorMessageText);
            Assert.Equal(2, Int("select satilan_adet from ralsarel_tbl_kofre_bilgi where id = @p0", kofreId));
            var period = Run<KofreDonemlikOzetBilgiResponse, KofreDonemlikOzetBilgiSelectTransaction>(new KofreDonemlikOzetBilgiRequest { KofreId = kofreId });
            // The sale happened today, so it falls in both the last-week and the six-month count.
            Assert.Equal(2, period.SonHaftaSatis);
            Assert.Equal(2, period.SonAltiAySatis);
            // RaporTipi 0 over a single day returns one row for today with the 2 sets sold.
            var daily = Run<KofreOzetBilgiResponse, KofreOzetBilgiSelectTransaction>(new KofreOzetBilgiRequest { KofreId = kofreId, BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today, RaporTipi = 0 });
            Assert.Equal(DateTime.Today, daily.KofreSatisBilgi.Single().tarih);
            Assert.Equal(2, daily.KofreSatisBilgi.Single().satis_miktar);
        }

        [Fact]
        public void TheBasketAnalysisKeepsOnlyTheRulesThatReachTheConfidence()
        {
            // Four sales on a day of their own: A with B twice, A with C twice.
            DateTime gun = new DateTime(1950, 1, 1).AddDays(UniqueNumber() % 20000);
            int urunA = NewProduct(), urunB = NewProduct(), urunC = NewProduct();
            foreach (int diger in new[] { urunB, urunB, urunC, urunC })
            {
                // Each sale is inserted directly with only its type and date, and gets two lines
                // of one unit each: A and the other product.
                int satis = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih) values (1, @p0) returning id", gun);
                Execute("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet) values (@p0, @p1, 1), (@p0, @p2, 1)", satis, urunA, diger);
            }

            // A is in all 4 sales, and B and C are each in 2, so each pair appears in 2 of 4
            // sales, a share of 0.5, equal to MinimumFrekans.
            var analiz = Run<KofreAnalizResponse, KofreAnalizTransaction>(new KofreAnalizRequest { BaslangicTarihi = gun, BitisTarihi = gun, MinimumFrekans = 0.5, GuvenAraligi = 0.9 });
            Assert.True(analiz.IsTransactionSuccess);
            // B and C always come with A (confidence 1); A comes with B or C only half the time, below 0.9.
            Assert.Equal(new[] { urunB, urunC }, analiz.AnalizSonuc.Select(r => r.AnalizUrunId).OrderBy(x => x));
            // Every kept rule has A as its companion product, since the rules from A to B or C
            // were dropped.
            Assert.All(analiz.AnalizSonuc, r => Assert.Equal(urunA, r.EsUrunId));
            Assert.All(analiz.AnalizSonuc, r => Assert.Equal(1.0, r.GuvenAraligi));
        }

        [Fact]
        public void ARowWithAnEmptyProductArrayMapsToAnEmptyArray()
        {
            // The single text cell holds "{}", which the mapping must read as an empty array
            // rather than null.
            var rows = new System.Data.DataTable();
            rows.Columns.Add("m_urun_id");
            rows.Rows.Add("{}");
            Assert.Empty(Assert.Single(RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<int[]>(rows)));
            // The same value in an int[] field, as a prescription whose sale has no lines gives it.
            Assert.Empty(Assert.Single(RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<RALSAREL.Common.BusinessMessages.MedulaObjects.MdlReceteUrunUyari>(rows)).m_urun_id);
        }

        [Fact]
        public void TwoLinesOfTheSameSetEachCountTheirWholeQuantity()
        {
            int urunA = NewProduct(10, 20m), urunB = NewProduct(10, 30m);
            string barkod = "2" + Unique().Substring(0, 12);
            var created = Run<KofreInsertResponse, KofreInsertTransaction>(new KofreInsertRequest
            {
                KofreBilgi = new ralsarel_tbl_kofre_bilgi { kofre_adi = "Set " + barkod, toplam_adet = 10, tutar = 50m, barkod = barkod, kofre_tarih = DateTime.Now },
                KofreUrunList = new List<ralsarel_view_kofre_urun> { new ralsarel_view_kofre_urun { urun_id = urunA, urun_adet = 1 }, new ralsarel_view_kofre_urun { urun_id = urunB, urun_adet = 1 } }
            });
            Assert.True(created.IsTransactionSuccess);

            // Two full sets on each pair of lines: four sets in all.
            var kalemler = new[] { Kalem(urunA, 2, 20m), Kalem(urunB, 2, 30m), Kalem(urunA, 2, 20m), Kalem(urunB, 2, 30m) };
            foreach (var k in kalemler)
            {
                k.SatisKalemBilgi.kofre = true;
                k.SatisKalemBilgi.kofre_id = created.KofreId;
            }
            var sold = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(NewPatient(), kalemler));
            Assert.True(sold.IsTransactionSuccess, sold.ErrorMessageText);
            Assert.Equal(4, Int("select satilan_adet from ralsarel_tbl_kofre_bilgi where id = @p0", created.KofreId));
        }
    }
}
