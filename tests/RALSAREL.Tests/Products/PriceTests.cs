/*
 * Tests pricing transactions and helpers against the database: dated future prices and the system
 * run that applies them, selling prices derived from cost and margin, last purchase prices from
 * invoices, public prices of equivalence groups, and exchange rates. Tests set up rows with
 * ProductsSupport and raw SQL through TestSupport. Results are read through other transactions or
 * by querying the card table directly. Besides resetting the shared product data, the constructor
 * deletes invoices, product groups and exchange rates whose names start with TST, so rows left by
 * an earlier run do not disturb the lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Business.Transactions.Common.Product;
using RALSAREL.Business.Transactions.Ticari.UrunFiyat;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.ProductPrice;
using RALSAREL.Common.Objects.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;

namespace RALSAREL.Tests.Products
{
    /// <summary>Prices: future prices and their application, selling prices from cost and margin, last
    /// purchase prices, public prices of equivalence groups (static data) and exchange rates.</summary>
    public class PriceTests
    {
        public PriceTests()
        {
            ProductsSupport.Reset();
            TestSupport.Execute("delete from ralsarel_tbl_fatura where fatura_no like 'TST-%'; delete from ralsarel_tbl_urun_grup where grupadi like 'TST %'; delete from ralsarel_tbl_kur where kur_sembol like 'TST%'");
        }

        /// <summary>
        /// Reads the stored pharmacy price straight from the card table rather than the price
        /// history, showing whether a price was actually applied to the card.
        /// </summary>
        private static decimal CardPrice(int id) => TestSupport.Scalar<decimal>("select eczane_fiyat from ralsarel_tbl_mustahzar_temel where urun_id = @p0", id);

        [Fact]
        public void AFuturePriceWaitsForItsDateAndIsThenApplied()
        {
            ProductsSupport.Product(290601, "TST FIYAT", "869" + ProductsSupport.Run + "0601", price: 10, kaynak: 1);
            // Price 12 and wholesale price 7 take effect in five days; until then the card keeps
            // 10.
            var future = new UrunFiyatIleriTarihliBelirleRequest { UrunId = 290601, UrunFiyat = 12, DepocuFiyat = 7, FiyatTarih = DateTime.Today.AddDays(5), kdv = 10 };
            Assert.True(new UrunGelecekFiyatBelirleTransaction().ExecuteTransaction(future).IsTransactionSuccess);

            // The nearest upcoming price is already visible before its date arrives.
            var next = (ObjectSelectByIdResponse)new UrunFiyatYakinSelectTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = 290601 });
            Assert.Equal(12m, ((ralsarel_tbl_urun_fiyat)next.SelectedByIdItem).eczane_fiyat);
            var today = (ProductPriceResponse)new ValidProductPriceSelectTransaction().ExecuteTransaction(new ProductPriceRequest { UrunId = 290601, FiyatTarih = DateTime.Now });
            Assert.Equal(10m, today.PriceInfo.eczane_fiyat);
            var later = (ProductPriceResponse)new ValidProductPriceSelectTransaction().ExecuteTransaction(new ProductPriceRequest { UrunId = 290601, FiyatTarih = DateTime.Today.AddDays(6) });
            Assert.Equal(12m, later.PriceInfo.eczane_fiyat);

            // Run before the date, the system run leaves this product out of the applied list and
            // the card price unchanged. The list may be null when nothing was applied.
            var early = (UrunFiyatGuncellemeResponse)new UrunFiyatlariGuncelleSystemTransaction().ExecuteTransaction(null);
            Assert.DoesNotContain(early.FiyatUygulamaBilgisi ?? new ralsarel_tbl_urun_fiyat_uygulama[0], u => u.urun_id == 290601);
            Assert.Equal(10m, CardPrice(290601));

            // The date comes.
            TestSupport.Execute(@"update ralsarel_tbl_urun_fiyat set fiyat_tarih = now() - interval '1 hour', kamu_tarih = now() - interval '1 hour' where urun_id = 290601;
                update ralsarel_tbl_urun_fiyat_uygulama set fiyat_islem_tarih = now() - interval '1 hour' where urun_id = 290601");
            // Both the price row and the pending application row were moved an hour into the past.
            // This run therefore applies the price, writes 12 to the card and deletes the pending
            // row.
            var applied = (UrunFiyatGuncellemeResponse)new UrunFiyatlariGuncelleSystemTransaction().ExecuteTransaction(null);
            Assert.Contains(applied.FiyatUygulamaBilgisi, u => u.urun_id == 290601);
            Assert.Equal(12m, CardPrice(290601));
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_urun_fiyat_uygulama where urun_id = 290601"));

            // The history lists newest first: the applied 12 with wholesale 7, then the starting
            // 10, whose wholesale is 0.
            var list = (ProductViewPriceResponse)new ProductPriceSelectAllTransaction().ExecuteTransaction(new ProductPriceRequest { UrunId = 290601 });
            Assert.Equal(new[] { (12m, 7m), (10m, 0m) }, list.FiyatList.Select(f => (f.eczane_fiyat, f.depocu_fiyat)));
            // At the current moment the valid price row carries the wholesale price 7 that came
            // with the future price.
            var listed = (ObjectSelectByIdResponse)new ProductPriceSelectTransaction().ExecuteTransaction(new ProductPriceRequest { UrunId = 290601, FiyatTarih = DateTime.Now });
            Assert.Equal(7m, ((ralsarel_tbl_urun_fiyat)listed.SelectedByIdItem).depocu_fiyat);
        }

        [Fact]
        public void FuturePricesAreFoundInTheTurkishCultureTheProgramRunsIn()
        {
            ProductsSupport.Product(290602, "TST GELECEK", "869" + ProductsSupport.Run + "0602", price: 10);
            // Seeds one price from yesterday (9) and one from tomorrow (12) in the tarih column,
            // so exactly one of them lies in the future.
            TestSupport.Execute("insert into ralsarel_tbl_urun_fiyat (urun_id, eczane_fiyat, tarih) values (@p0, 9, @p1), (@p0, 12, @p2)",
                                290602, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
            // The starter sets tr-TR on every thread, where a date is written day first.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is switched to tr-TR for the call. It is restored in finally so
            // later tests on this thread see the previous culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try
            {
                var future = (ProductPriceTableResponse)new ProductFuturePriceSelectByIdTransaction().ExecuteTransaction(new ProductPriceRequest { UrunId = 290602, FiyatTarih = DateTime.Now });
                Assert.True(future.IsTransactionSuccess);
                // Only tomorrow's 12 counts as future; yesterday's 9 must be excluded under the
                // day-first date format.
                Assert.Equal(12m, Assert.Single(future.FiyatList).eczane_fiyat);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ASellingPriceFollowsTheCostTheMarginAndTheVat()
        {
            ProductsSupport.Product(290611, "TST KARLI", "869" + ProductsSupport.Run + "0611", cost: 10, price: 11);
            ProductsSupport.Product(290612, "TST GRUPLU", "869" + ProductsSupport.Run + "0612", cost: 10, price: 11);
            // Card 290611 gets its own margin of 20, while 290612 joins a new group with parent -1
            // and margin 50.
            TestSupport.Execute(@"update ralsarel_tbl_mustahzar_temel set eczane_kar_orani = 20 where urun_id = 290611;
                with g as (insert into ralsarel_tbl_urun_grup (parentid, grupadi, kar_oran) values (-1, 'TST KAR', 50) returning id)
                insert into ralsarel_tbl_urun_grup_mustahzar_temel (urun_grup_id, urun_id) select id, 290612 from g");

            // For 290612 the margin comes from its group: 50, reported with source code 2.
            var margin = (UrunKarlilikBilgisiGetirResponse)new UrunKarlilikBilgiGetirTransaction().ExecuteTransaction(new UrunKarlilikBilgisiGetirRequest { UrunId = 290612 });
            Assert.Equal(50m, margin.UrunKarlilik);
            Assert.Equal(2, margin.UrunKarlilikKaynagi);

            // With cost 10, 10 × 1.5 × 1.1 = 16.50 and 10 × 1.2 × 1.1 = 13.20. The expected
            // sequence puts the 50-margin figure first, and both current prices stay at 11.
            var info = (GetSellingPriceInfoResponse)new SetSatisFiyatAndGetSatisFiyatBilgiTransaction().ExecuteTransaction(new GetSellingPriceInfoRequest { UrunIdList = new List<int> { 290611, 290612 } });
            Assert.True(info.IsTransactionSuccess);
            Assert.Equal(new[] { 16.50m, 13.20m }, info.FiyatBelirlemeBilgisi.Select(f => f.GecerliSatisFiyati));
            Assert.Equal(new[] { 11m, 11m }, info.FiyatBelirlemeBilgisi.Select(f => f.mevcut_satis_fiyati));

            // The request pairs its three lists by index, so one product gets price 13.20 and
            // shelf place B2, and both are written to the card.
            var set = new SetSellingPriceRequest { UrunIdList = new List<int> { 290611 }, UrunFiyatList = new List<decimal> { 13.20m }, UrunRafYeriList = new List<string> { "B2" } };
            Assert.True(new SetSatisFiyatlariTransaction().ExecuteTransaction(set).IsTransactionSuccess);
            Assert.Equal(13.20m, CardPrice(290611));
            Assert.Equal("B2", TestSupport.Scalar<string>("select raf_yeri from ralsarel_tbl_mustahzar_temel where urun_id = 290611"));
        }

        [Fact]
        public void TheLastPurchasePriceLeavesOutTheInvoiceBeingEdited()
        {
            ProductsSupport.Product(290621, "TST ALIM", "869" + ProductsSupport.Run + "0621");
            // Inserts an invoice of type 1 for account 29 and returns its id. The invoice has one
            // line: mal_adet 10, mal_fazlasi_adet 2, the given depocu_fiyati, kk_iskontosu_orani
            // 3, birim_net_fiyat 12 and kdv_oran 10.
            int Invoice(string no, string date, decimal depocu)
            {
                int id = TestSupport.Scalar<int>("insert into ralsarel_tbl_fatura (islem_tipi, fatura_tarih, fatura_no, cari_id) values (1, @p1::timestamp, @p0, 29) returning fatura_id", no, date);
                TestSupport.Execute(@"insert into ralsarel_tbl_fatura_kalem (fatura_id, urun_id, mal_adet, mal_fazlasi_adet, depocu_fiyati, kk_iskontosu_orani, birim_net_fiyat, kdv_oran)
                    values (@p0, 290621, 10, 2, @p1, 3, 12, 10)", id, depocu);
                return id;
            }
            Invoice("TST-1-" + ProductsSupport.Run, "2021-01-01", 11);
            int second = Invoice("TST-2-" + ProductsSupport.Run, "2021-02-01", 12);

            // With HariciFatura 0 no invoice is excluded, so the February invoice's 12 is the last
            // purchase price.
            var last = (AlimGecmisFiyatResponse)new GetUrunSonAlimFiyatTransaction().ExecuteTransaction(new AlimGecmisFiyatRequest { UrunIdList = new List<int> { 290621 }, FaturaTarihi = DateTime.Now, HariciFatura = 0 });
            Assert.Equal(12m, Assert.Single(last.UrunGecmisFiyatBilgi).son_alis_fiyat);
            // Passing the second invoice's id excludes it, leaving January's 11 as the last price.
            var editing = (AlimGecmisFiyatResponse)new GetUrunSonAlimFiyatTransaction().ExecuteTransaction(new AlimGecmisFiyatRequest { UrunIdList = new List<int> { 290621 }, FaturaTarihi = DateTime.Now, HariciFatura = second });
            Assert.Equal(11m, Assert.Single(editing.UrunGecmisFiyatBilgi).son_alis_fiyat);
            // The list form excludes by invoice number and filters by type and account. Excluding
            // the February invoice returns January's discount 3 and price 11.
            var byNumber = (AlimGecmisFiyatResponse)new GetUrunSonAlimFiyatListTransaction().ExecuteTransaction(new AlimGecmisFiyatTopluSorgulamaRequest
            {
                UrunIdList = new List<int> { 290621 }, IslemTipiList = new List<int> { 1 }, FaturaTarihiList = new List<DateTime> { DateTime.Now },
                HariciFaturaNoList = new List<string> { "TST-2-" + ProductsSupport.Run }, CariId = 29
            });
            Assert.Equal(3m, Assert.Single(byNumber.UrunGecmisFiyatBilgi).son_alis_kki);
            Assert.Equal(11m, byNumber.UrunGecmisFiyatBilgi[0].son_alis_fiyat);

            // Purchases come newest first. The cost 10 matches the net 12 spread over 10 + 2 = 12
            // units, and the gross 11 matches that cost with the rate 10 added.
            var purchases = (UrunAlimBilgiGetirResponse)new UrunAlimBilgiGetirTransaction().ExecuteTransaction(new UrunAlimBilgiGetirRequest { UrunId = 290621 });
            Assert.Equal(new[] { "TST-2-" + ProductsSupport.Run, "TST-1-" + ProductsSupport.Run }, purchases.UrunAlimList.Select(a => a.fatura_no));
            Assert.Equal(10m, purchases.UrunAlimList[0].urun_birim_maliyet);
            Assert.Equal(11m, purchases.UrunAlimList[0].urun_birim_brut_maliyet);
        }

        [Fact]
        public void ThePublicPriceOfAnEquivalenceGroupIsItsCheapestMemberWithinTheLimitRatio()
        {
            string esgrup = "TSTK" + ProductsSupport.Run;
            ProductsSupport.Product(290631, "TST KAMU 1", "869" + ProductsSupport.Run + "0631", price: 20, kaynak: 1);
            ProductsSupport.Product(290632, "TST KAMU 2", "869" + ProductsSupport.Run + "0632", price: 18, kaynak: 1);
            // Limit ratios left by earlier runs are deleted first, because the first lookup must
            // run with no ratio for the group.
            TestSupport.Execute(@"delete from ralsarel_tbl_sinir_oranlar where grup like 'TSTK%';
                insert into ralsarel_tbl_mustahzar_esgrup (urun_id, tarih, esgrup) values (290631, '2020-01-01', @p0), (290632, '2020-01-01', @p0);
                insert into ralsarel_tbl_urun_fiyat (urun_id, fiyat_tarih, kamu_tarih, eczane_fiyat, kamu_fiyat, varmi)
                values (290631, '2020-01-01', '2020-01-01', 20, 15, true), (290632, '2020-01-01', '2020-01-01', 18, 12, true)", esgrup);
            var urun = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunById(290631);

            // Both cards share the group and the cheapest public price is 12. The amount paid is
            // therefore 12, and the difference for the card whose public price is 15 is 15 − 12 =
            // 3.
            var cheapest = KamuHelper.KamuOdenenGetir(urun, 0, DateTime.Now);
            Assert.Equal(esgrup, cheapest.EsGrup);
            Assert.Equal(12m, cheapest.KamuOdenen);
            Assert.Equal(3m, cheapest.KamuFark);

            // A limit ratio of 10 raises the paid amount to 12 × 1.10 = 13.2, leaving a difference
            // of 15 − 13.2 = 1.8.
            TestSupport.Execute("insert into ralsarel_tbl_sinir_oranlar (tur, grup, tarih, eo) values (3, @p0, '2020-01-01', 10)", esgrup);
            var withinRatio = KamuHelper.KamuOdenenGetir(urun, 0, DateTime.Now);
            Assert.Equal(13.2m, withinRatio.KamuOdenen);
            Assert.Equal(1.8m, withinRatio.KamuFark);
        }

        [Fact]
        public void TheCeilingSharedByTheMemberGroupsOfAReferenceGroupHoldsWhenAnotherMemberHasNone()
        {
            string refgrup = "TSTR" + ProductsSupport.Run;
            ProductsSupport.Product(290641, "TST TAVAN 1", "869" + ProductsSupport.Run + "0641", price: 20, kaynak: 1);
            ProductsSupport.Product(290642, "TST TAVAN 2", "869" + ProductsSupport.Run + "0642", price: 20, kaynak: 1);
            ProductsSupport.Product(290643, "TST TAVAN 3", "869" + ProductsSupport.Run + "0643", price: 20, kaynak: 1);
            // Each card gets its own equivalence group (refgrup plus 1, 2 or 3) under one
            // reference group, all with public price 15.
            TestSupport.Execute(@"insert into ralsarel_tbl_mustahzar_esgrup (urun_id, tarih, esgrup, refgrup)
                values (290641, '2020-01-01', @p0 || '1', @p0), (290642, '2020-01-01', @p0 || '2', @p0), (290643, '2020-01-01', @p0 || '3', @p0);
                insert into ralsarel_tbl_urun_fiyat (urun_id, fiyat_tarih, kamu_tarih, eczane_fiyat, kamu_fiyat, varmi)
                values (290641, '2020-01-01', '2020-01-01', 20, 15, true), (290642, '2020-01-01', '2020-01-01', 20, 15, true), (290643, '2020-01-01', '2020-01-01', 20, 15, true)", refgrup);
            // Ceilings of 10 are added only for groups 1 and 2, into a static list that outlives
            // this test.
            var tavanlar = new[] { refgrup + "1", refgrup + "2" }.Select(g => new RALSAREL.Common.Helpers.KamuFiyat.kamu_esdeger.RxEsdegerTabanFiyat { grup = g, baslangic_tarihi = new DateTime(2020, 1, 1), tavan_fiyat = 10 }).ToList();
            RALSAREL.Common.Helpers.KamuFiyat.kamu_esdeger.ESDEGER_TABAN_FIYAT_LIST.AddRange(tavanlar);
            try
            {
                // Group 3 has no ceiling, yet the card of group 1 pays the shared 10.
                var kamu = KamuHelper.KamuOdenenGetir(RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunById(290641), 0, DateTime.Now);
                Assert.Equal(10m, kamu.KamuOdenen);
            }
            finally
            {
                // The added entries are removed in finally so the static list does not carry them
                // into other tests.
                RALSAREL.Common.Helpers.KamuFiyat.kamu_esdeger.ESDEGER_TABAN_FIYAT_LIST.RemoveAll(tavanlar.Contains);
            }
        }

        [Fact]
        public void ExchangeRatesAreReplacedBySymbolAndClearedByAnEmptyList()
        {
            // Builds a request with the single symbol TSTA and the given value; KurList and
            // KurDeger are paired by position.
            KurBilgiInsertUpdateListRequet Rates(decimal value) => new KurBilgiInsertUpdateListRequet
            {
                KurList = new List<Tarih_DateCurrency> { new Tarih_DateCurrency { Kod = "TSTA", Isim = "Deneme" } },
                KurDeger = new List<decimal> { value }
            };
            Assert.True(new KurBilgiInsertUpdateListTransaction().ExecuteTransaction(Rates(1.5m)).IsTransactionSuccess);
            // A second write for the same symbol replaces the value instead of adding a row, so
            // one row with 2.5 remains.
            Assert.True(new KurBilgiInsertUpdateListTransaction().ExecuteTransaction(Rates(2.5m)).IsTransactionSuccess);
            var rates = (ObjectSelectAllResponse)new KurBilgiSelectAllTransaction().ExecuteTransaction(null);
            var rate = (ralsarel_tbl_kur)Assert.Single(rates.SelectedAllItem, r => ((ralsarel_tbl_kur)r).kur_sembol == "TSTA");
            Assert.Equal(2.5m, rate.kur_deger);

            // An empty list clears the whole table, not only the test symbols, as the count over
            // all rows shows.
            Assert.True(new KurBilgiInsertUpdateListTransaction().ExecuteTransaction(new KurBilgiInsertUpdateListRequet { KurList = new List<Tarih_DateCurrency>() }).IsTransactionSuccess);
            Assert.Equal(0, TestSupport.Scalar<int>("select count(*) from ralsarel_tbl_kur"));
        }
    }
}
