/*
 * Builds one day of activity in the constructor and checks the day-end figures, the day-end lists,
 * the VAT detail and the home page counters against it. Every fixture row falls on the day gun
 * from Day(), timed from 8 to 13 o'clock: a retail sale, a prescription sale, four account
 * movements, one item in trust, one purchase and one basket order. The expected numbers are traced
 * from those rows, so a change to the fixture changes the assertions with it.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions.Reports;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The day-end screens, the home page's counters and the VAT detail: a day's sales, collections, items in
    /// trust, purchases and basket.
    /// </summary>
    public class DayEndReportTests
    {
        private readonly DateTime gun = Day();
        private readonly int hastaId, perakendeId, receteliId, urunId;

        public DayEndReportTests()
        {
            TestSupport.ConnectDatabase();
            hastaId = NewPatient();
            int userId = NewUser();
            urunId = NewProduct();
            // A retail sale of 50 paid 30 in cash, the rest owed; a prescription of 40 whose patient paid 10 by card.
            perakendeId = NewSale(gun.AddHours(9), hastaId, userId, false, null, (urunId, 2, 50m, 10m));
            receteliId = NewSale(gun.AddHours(10), hastaId, userId, true, 10m, (NewProduct(), 1, 40m, 15m));
            NewRecete(receteliId, hastaId, gun, kurumId: 0);
            // The retail sale's debt of 50 and its cash 30 leave 20 owed. The card 10 is tied to
            // the prescription, and the cash 5 is tied to no sale.
            Movement(hastaId, gun.AddHours(9), borc: 50, islemTipi: 2, islemId: perakendeId);
            Movement(hastaId, gun.AddHours(9), tutar: 30, odemeTipi: 1, islemTipi: 2, islemId: perakendeId);
            Movement(hastaId, gun.AddHours(10), tutar: 10, odemeTipi: 2, islemTipi: 2, islemId: receteliId);
            Movement(hastaId, gun.AddHours(11), tutar: 5, odemeTipi: 1);
            // One item in trust worth 12, one purchase of 3 units at 20 (60 in all) and one basket
            // order of 4.
            Int("insert into ralsarel_tbl_emanet (hasta_id, urun_id, emanet_tarihi, gecerli_psf_tutar) values (@p0, @p1, @p2, 12) returning id", hastaId, urunId, gun.AddHours(12));
            NewPurchase(gun.AddHours(8), NewDepo(), urunId, 3, 20m);
            Int("insert into ralsarel_tbl_urun_siparis (urun_id, miktar, istek_tarihi) values (@p0, 4, @p1) returning id", urunId, gun.AddHours(13));
        }

        [Fact]
        public void TheDayEndFiguresSumTheDaysSalesCollectionsAndPurchases()
        {
            // The day's cash of 35 is the sale cash 30 plus the 5 collected apart from any sale.
            // The owed 20 is what the retail sale leaves.
            var bilgi = ((ralsarel_tmp_gun_sonu_verisi[])Run<ObjectSelectAllResponse, GunSonuBilgileriSelectTransaction>(
                new ObjectSelectByDateRequest { tarihBaslangic = gun }).SelectedAllItem).Single();
            Assert.Equal((1, 1, 1, 50m, 40m), (bilgi.emanet_bugun_sayisi, bilgi.p_satis_adet, bilgi.r_satis_adet, bilgi.p_satis_tutar, bilgi.r_satis_tutar));
            Assert.Equal((35m, 10m, 20m), (bilgi.nakit_gun_tutari, bilgi.kredi_karti_gun_tutari, bilgi.veresiye_gun_tutari));
            Assert.Equal((1, 60m, 1), (bilgi.alim_fatura_adet, bilgi.alim_fatura_tutar, bilgi.sepet_eklenen_sayisi));

            // The till view keeps sale cash (30) apart from collections (5), unlike the day-end
            // figures above, which add them.
            var kasa = Run<GunSonuEkraniSatisKasaSelectResponse, GunSonuSatisKasaSelectAllTransaction>(
                new ObjectSelectByDateRequest { tarihBaslangic = gun, tarihBitis = gun });
            Assert.True(kasa.IsTransactionSuccess);
            Assert.Equal(new[] { (urunId, 2L, 50m) }, kasa.GunSonuOzetList.Where(x => x.urun_id == urunId).Select(x => (x.urun_id, x.verilen_adet, x.genel_iskonto_sonrasi_toplam_brut_tutar)));
            var sk = kasa.SatisKasa;
            Assert.Equal((20m, 30m, 10m, 5m), (sk.veresiye_satis_gun_tutari, sk.nakit_satis_gun_tutari, sk.kredi_karti_satis_gun_tutari, sk.toplam_tahsilat_odeme_gun_tutari));
            Assert.Equal((50m, 40m, 90m), (sk.perakende_ciro, sk.recetli_ciro, sk.toplam_ciro));
            // The prescription's 40 splits into the patient's 10 by card and 30 for the
            // institution. No Medula sale is counted.
            Assert.Equal((1, 30m, 10m, 0), (sk.r_satis_adet, sk.r_kurum_payi, sk.r_hasta_payi, sk.medula_r_satis_adet));
            // Retail profit: 50 / 1.1 rounds to 45.45, less 20, which gives 25.45.
            Assert.Equal(Math.Round(50m / 1.1m, 2) - 20m, sk.p_satis_karlilik);
            // Both sales are listed, the retail sale first and then the prescription, in the order
            // they were created.
            Assert.Equal(new[] { perakendeId, receteliId }, kasa.SatisFaturaList.Select(x => x.id));
        }

        [Fact]
        public void TheDayEndListsShowTheItemsInTrustCreditPurchasesAndBasket()
        {
            var islem = Run<GunSonuEkraniIslemSelectResponse, GunSonuIslemSelectAllTransactions>(new ObjectSelectByDateRequest { tarihBaslangic = gun });
            Assert.Equal(12m, Assert.Single(islem.GunSonuEmanetList).gecerli_psf_tutar);
            var veresiye = Assert.Single(islem.GunSonuVeresiyeList);
            // Only the retail sale leaves a debt: 20 remaining of its 50.
            Assert.Equal((perakendeId, hastaId, 20m, 50m), (veresiye.satis_fatura_id, veresiye.hasta_id, veresiye.kalan_borc, veresiye.toplam_borc));

            var sepet = Run<GunSonuEkraniSepetAlimSelectResponse, GunSonuSepetAlimSelectAllTransactions>(new ObjectSelectByDateRequest { tarihBaslangic = gun });
            Assert.Equal(60m, Assert.Single(sepet.GunSonuDepoList).toplam_brut_fiyat);
            Assert.Equal(3, Assert.Single(sepet.GunSonuOzetList).mal_adet);
            Assert.Equal(4, Assert.Single(sepet.GunSonuSiparisList).miktar);
        }

        [Fact]
        public void TheVatDetailSumsTheLinesByRateAndInvoiceAndLeavesOutRetailWithoutInvoiceUnlessAsked()
        {
            // Adds a retail sale of 22 that has an invoice row in ralsarel_tbl_kesilen_fatura,
            // beside the fixture's retail sale of 50 that has none.
            Int("insert into ralsarel_tbl_kesilen_fatura (fatura_no, fatura_tarihi, islem_tipi, islem_id) values (@p0, @p1, 1, @p2) returning id",
                "KF" + UniqueNumber(), gun, NewSale(gun.AddHours(14), hastaId, NewUser(), false, null, (urunId, 1, 22m, 5m)));
            // perakendeFaturaGetir decides whether retail sales without an invoice come back.
            Func<bool, ralsarel_tmp_kdv_detay[]> kdv = faturasiz => (ralsarel_tmp_kdv_detay[])Run<ObjectSelectAllResponse, KDVDetaySelectTransaction>(
                new KdvDetayRaporRequest { tarihBaslangic = gun, tarihBitis = gun.AddDays(1), perakendeFaturaGetir = faturasiz }).SelectedAllItem;

            // Type 1 is the invoiced 22, whose VAT is 22 - 22/1.1 = 2. Type 4 is the
            // prescription's 40, whose VAT is 40 - 36.36 = 3.64. The uninvoiced 50 is left out.
            Assert.Equal(new[] { (1, 10m, 22m, 2m), (4, 10m, 40m, 3.64m) }, kdv(false).Select(x => (x.fatura_turu, x.kdv_oran, x.burut_satir_tutari, x.kdv_tutar)));
            // Asking for it adds type 2 between them, and that row holds the 50.
            Assert.Equal(new[] { 1, 2, 4 }, kdv(true).Select(x => x.fatura_turu));
            Assert.Equal(50m, kdv(true)[1].burut_satir_tutari);
        }

        [Fact]
        public void TheHomePageCountsTodaysItemsInTrustAndBasket()
        {
            // The counters are read before and after, and only the differences are checked, so
            // rows from other tests don't change the result.
            Func<ralsarel_tmp_giris_verisi_v2> giris = () => ((ralsarel_tmp_giris_verisi_v2[])Run<ObjectSelectAllResponse, GirisSayfasiBilgileriSelectTransaction>(
                new ObjectSelectAllRequest()).SelectedAllItem).Single();
            var once = giris();
            // Dated now() with a due time inside today, the item counts both for today and for the
            // week. The order dated now() counts both as added and as in the basket.
            Int("insert into ralsarel_tbl_emanet (hasta_id, urun_id, emanet_tarihi, vade_tarihi, gecerli_psf_tutar) values (@p0, @p1, now(), current_date + interval '3 hours', 5) returning id", hastaId, urunId);
            Int("insert into ralsarel_tbl_urun_siparis (urun_id, miktar, istek_tarihi) values (@p0, 1, now()) returning id", urunId);
            var sonra = giris();
            Assert.Equal((once.emanet_bugun_sayisi + 1, once.emanet_haftalik_sayisi + 1), (sonra.emanet_bugun_sayisi, sonra.emanet_haftalik_sayisi));
            Assert.Equal((once.sepet_eklenen_sayisi + 1, once.sepetteki_urun_sayisi + 1), (sonra.sepet_eklenen_sayisi, sonra.sepetteki_urun_sayisi));
        }
    }
}
