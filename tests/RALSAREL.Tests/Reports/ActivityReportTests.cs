/*
 * Seeds two users, two patients, two products, a retail sale and a prescription sale on the test's
 * own day. Each test then runs one or more activity report transactions and compares the rows with
 * figures traced from that seed. Tests add the extra rows their report reads, such as groups,
 * trust items, swaps or an earlier sale, with plain SQL. The turnover test is the exception: its
 * reports take no date from the request, so it sells now and checks only how much the figures
 * change. Local functions fix the shared filters, so repeated calls differ only in the filter
 * under test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.IslemRapor;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Objects.CommonObjects.Report;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The pharmacy's activity reports: who sold what and the profit, the shares of retail and prescription
    /// sales, the categories, the day-end list, the patients' sales and loyalty, items in trust, swaps, the
    /// equivalence groups and the monthly and daily turnover.
    /// </summary>
    public class ActivityReportTests
    {
        private readonly DateTime gun = Day();
        /// <summary>
        /// birinci and ikinci are the two users, hasta1 and hasta2 the two patients, urun1 and
        /// urun2 the two products. perakendeId and receteliId are the ids of the two seeded sales.
        /// </summary>
        private readonly int birinci, ikinci, hasta1, hasta2, urun1, urun2, perakendeId, receteliId;

        public ActivityReportTests()
        {
            TestSupport.ConnectDatabase();
            birinci = NewUser();
            ikinci = NewUser();
            hasta1 = NewPatient();
            hasta2 = NewPatient();
            urun1 = NewProduct();
            urun2 = NewProduct();
            // A retail sale of 22 (net 20, cost 10) by the first user, a prescription of 33 (net 30, cost 10) by the second.
            perakendeId = NewSale(gun.AddHours(9), hasta1, birinci, false, null, (urun1, 2, 22m, 5m));
            // The retail line's cost of 10 comes from 2 units at a unit cost of 5. The
            // prescription's patient share is 3, so its institution share is 30. Its prescription
            // is not medulali, so it is marked manual.
            receteliId = NewSale(gun.AddHours(15), hasta2, ikinci, true, 3m, (urun2, 1, 33m, 10m));
            NewRecete(receteliId, hasta2, gun);
        }

        [Fact]
        public void TheDetailedSalesAndProfitReportsGoByUserProductAndHour()
        {
            // Every call is for the seeded day. The caller adds only the user or hour filter.
            Func<DetayliKullaniciRaporuRequest, List<urun_satis_kullanici_bilgi>> detay = request =>
            {
                request.BaslangicTarihi = gun;
                request.BitisTarihi = gun;
                return Run<DetayliKullaniciRaporuResponse, DetayliSatisRaporuSelectTransaction>(request).UrunSatisKullaniciBilgiList;
            };
            var satir = Assert.Single(detay(new DetayliKullaniciRaporuRequest { KullaniciId = birinci }));
            // Net 20 = round(22 / 1.1, 2). Cost 10, so profit 10. satis_tipi 1 is the retail
            // islem_tipi.
            Assert.Equal((urun1, 2, 20m, 10m, 10m, 1), (satir.urun_id, satir.urun_adet, satir.toplam_satis_tutar, satir.toplam_maliyet, satir.net_karlilik, satir.satis_tipi));
            // A start time of 12:00 drops the 09:00 retail sale and keeps only the 15:00
            // prescription.
            Assert.Equal(urun2, Assert.Single(detay(new DetayliKullaniciRaporuRequest { BaslangicSaati = new TimeSpan(12, 0, 0) })).urun_id);

            var karlilik = Run<GenelEczaneRaporuKarlilikSatislarResponse, GenelEczaneRaporuKarlilikSatislarTransaction>(
                new GenelEczaneRaporuKarlilikSatislarRequest { baslangic_tarihi = gun, bitis_tarihi = gun.AddDays(1) }).Bilgi;
            // Net sales 50 = 20 + 30. Cost 20 = 10 + 10. Profit 30. The ratio 150 is profit over
            // cost: 30 / 20 × 100.
            Assert.Equal((50m, 20m, 30m, 150m, 2L), (karlilik.satis_tutar, karlilik.maliyet_tutar, karlilik.kar_tutar, karlilik.kar_oran, karlilik.satis_adet));
            var urun = Run<GenelEczaneRaporuKarlilikUrunFlitresiResponse, GenelEczaneRaporuKarlilikUrunFiltresiTransaction>(
                new GenelEczaneRaporuKarlilikUrunFlitresiRequest { baslangic_tarihi = gun, bitis_tarihi = gun.AddDays(1), urun_liste = new List<int> { urun1 } }).Bilgi;
            // Filtered to the first product: 20 sold, 10 profit, ratio 10 / 10 × 100 = 100, one
            // sale.
            Assert.Equal((20m, 10m, 100m, 1L), (urun.satis_tutar, urun.kar_tutar, urun.kar_oran, urun.satis_adet));
            var kullanici = Run<GenelEczaneRaporuKarlilikKullaniciDagilimiResponse, GenelEczaneRaporuKarlilikKullaniciDagilimiTransaction>(
                new GenelEczaneRaporuKarlilikKullaniciDagilimiRequest { baslangic_tarihi = gun, bitis_tarihi = gun.AddDays(1) }).Bilgi;
            // The second user's prescription earns 30 − 10 = 20 and comes first. The first user's
            // 10 follows.
            Assert.Equal(new[] { 20m, 10m }, kullanici.Select(x => x.kar_tutar));
        }

        [Fact]
        public void TheSharesOfRetailAndPrescriptionSalesAreOfTheWholeAndOfEachUser()
        {
            var pay = Run<GenelEczaneRaporuIsPayiSatislarResponse, GenelEczaneRaporuIsPayiSatislarTransaction>(
                new GenelEczaneRaporuIsPayiSatislarRequest { baslangic_tarihi = gun, bitis_tarihi = gun.AddDays(1) }).Bilgi;
            // Shares are taken on the gross amounts, 22 and 33, with one sale each.
            Assert.Equal((22m, 33m, 1L, 1L), (pay.perakende_satis_tutar, pay.receteli_tutar, pay.perakende_satis_adet, pay.receteli_adet));
            // Counts split 1:1, so 50% each. Amounts 22 / 55 = 40% and 33 / 55 = 60%.
            Assert.Equal((50m, 50m, 40m, 60m), (pay.perakende_satis_adet_oran, pay.receteli_satis_adet_oran, pay.perakende_satis_tutar_oran, pay.receteli_satis_tutar_oran));

            var kullanicilar = Run<GenelEczaneRaporuIsPayiSatislarKullaniciResponse, GenelEczaneRaporuIsPayiSatislarKullaniciTransaction>(
                new GenelEczaneRaporuIsPayiSatislarKullaniciRequest { baslangic_tarihi = gun, bitis_tarihi = gun.AddDays(1) }).Bilgi;
            // The first row is the second user's (prescription only, so 100% prescription) and the
            // second row the first user's (retail only).
            Assert.Equal(new[] { (0m, 33m, 0m, 100m), (22m, 0m, 100m, 0m) },
                         kullanicilar.Select(x => (x.perakende_satis_tutar, x.receteli_tutar, x.perakende_satis_tutar_oran, x.receteli_satis_tutar_oran)));
        }

        [Fact]
        public void TheCategorySummaryAndTheDayEndListGoByGroupUserAndKind()
        {
            // A top-level group (parentid 0) holding the first product only, so the summary for
            // the first user has one row.
            int grup = Int("insert into ralsarel_tbl_urun_grup (parentid, grupadi) values (0, @p0) returning id", "Kategori" + UniqueNumber());
            Int("insert into ralsarel_tbl_urun_grup_mustahzar_temel (urun_grup_id, urun_id) values (@p0, @p1) returning id", grup, urun1);
            var kategori = Run<GenelRaporKategoriOzetResponse, GenelRaporKategoriOzetTransaction>(new GenelRaporKategoriOzetRequest
            {
                UserList = new List<int> { birinci }, ParentId = 0, BaslangicTarihi = gun, BitisTarihi = gun
            }).KategoriOzet;
            var satir = Assert.Single(kategori);
            // Two units of the retail sale for 22 gross, dated the seeded day.
            Assert.Equal((grup, birinci, 2L, 22m, gun), (satir.grup_id, satir.user_id, satir.satis_adet, satir.satis_tutar, satir.tarih));

            // A null list becomes empty, so the projections below can run on any result.
            Func<string, int, List<ralsarel_view_gun_sonu_rapor>> ozet = (kullanici, tip) => Run<GunSonuRaporOzetSelectResponse, GunSonuOzetRaporSelectTransaction>(
                new GunSonuRaporOzetSelectRequest { StartDate = gun, EndDate = gun.AddDays(1), UserName = kullanici, IslemTipi = tip }).GunSonuOzetList
                ?? new List<ralsarel_view_gun_sonu_rapor>();
            // Kind 0 lists each sale at its gross amount.
            Assert.Equal(new[] { (0, 22m), (0, 33m) }, ozet(null, 0).Select(x => (x.op_type, x.tutar)));
            // Kind 4 rows carry each sale's patient share: the whole 22 for retail, only 3 for the
            // prescription.
            Assert.Equal(new[] { (4, perakendeId, 22m), (4, receteliId, 3m) }, ozet(null, 4).Select(x => (x.op_type, x.op_id, x.tutar)));
            // NewUser returns only the id, so the login name the filter needs is read back from
            // the database.
            string adi = (string)Scalar("select kullanici_adi from ralsarel_tbl_kullanicilar where id = @p0", birinci);
            // Kind −1 with the first user's name gives both kinds of row, but only for that user's
            // retail sale.
            Assert.Equal(new[] { 0, 4 }, ozet(adi, -1).Select(x => x.op_type));
        }

        [Fact]
        public void ThePatientReportsCountTheSalesByPatientGroupAndVisits()
        {
            // A diagnosis group containing only the second patient, so the group report has that
            // patient's single 33 sale.
            int teshis = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi) values (@p0) returning id", "Teşhis" + UniqueNumber());
            Int("insert into ralsarel_tbl_hasta_teshis_grup_eslestirme (teshis_grup_id, hasta_id) values (@p0, @p1) returning id", teshis, hasta2);
            var grup = Run<HastaGrupSatisRaporResponse, HastaGrupSatisRaporSelectFilteredTransaction>(new HastaGrupSatisRaporRequest
            {
                HastaGrupId = teshis, BaslangicTarihi = gun, BitisTarihi = gun
            }).ResultList;
            var satir = Assert.Single(grup);
            Assert.Equal((hasta2, 1, 33m, teshis), (satir.h_hasta_id, satir.h_satis_adet, satir.h_toplam_tutar, satir.h_teshis_grup_id));
            var hepsi = Run<HastaSatisRaporSelectResponse, HastaSatisRaporSelectTransaction>(new HastaSatisRaporSelectRequest { BaslangicTarihi = gun, BitisTarihi = gun }).ResultList;
            // Both patients are listed, in the order asserted: the second patient (33) before the
            // first (22).
            Assert.Equal(new[] { hasta2, hasta1 }, hepsi.Select(x => x.h_hasta_id));

            // A sale ten days before the period gives the first patient a visit before the period.
            NewSale(gun.AddDays(-10), hasta1, birinci, false, null, (urun1, 1, 11m, 5m));
            Func<int, List<DonemselHastaAidiyetObject>> aidiyet = minimum => Run<DonemselHastaAidiyetSelectResponse, DonemselHastaAidiyetSelectFilteredTransaction>(
                new DonemselHastaAidiyetSelectRequest { StartDate = gun, EndDate = gun, MinimumGelis = minimum }).ResultList;
            var bir = aidiyet(1).Single(x => x.hasta_id == hasta1);
            // Two visits in all, one in the period and one before. The spend of 22 and profit 10
            // (20 − 10) are the period's sale only.
            Assert.Equal((2L, 1L, 1L, 22m, 10m), (bir.toplam_gelis, bir.donemsel_gelis, bir.donem_oncesi_gelis_adet, bir.toplam_alisveris_tutari, bir.toplam_karlilik));
            // With a minimum of 2 the first patient drops out. A null result counts as empty.
            Assert.DoesNotContain(aidiyet(2) ?? new List<DonemselHastaAidiyetObject>(), x => x.hasta_id == hasta1);
        }

        [Fact]
        public void TheItemsInTrustReportsShowWhoGaveThemAndTheSaleThatClosedThem()
        {
            // A closed trust item for the first patient at a valid price of 11, dated an hour
            // before the retail sale.
            int emanetId = Int("insert into ralsarel_tbl_emanet (hasta_id, urun_id, emanet_tarihi, gecerli_psf_tutar, kapandi) values (@p0, @p1, @p2, 11, true) returning id",
                               hasta1, urun1, gun.AddHours(8));
            // The user log names the second user and carries the item's id in its text. The
            // report's emanet_veren_id is expected to be that user.
            Int("insert into ralsarel_tbl_user_log (user_id, operation_type, aciklama) values (@p0, 14, @p1) returning id", ikinci, "Emanet eklendi. Emanet id : " + emanetId);
            // The retail sale has a single line, so the subquery links the trust item to exactly
            // that line.
            Int("insert into ralsarel_tbl_emanet_satis (emanet_id, satis_kalem_id) values (@p0, (select id from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id = @p1)) returning id",
                emanetId, perakendeId);

            Func<bool?, List<ralsarel_view_emanet_dokum_rapor>> dokum = kapandi => Run<EmanetDokumRaporSelectRespose, EmanetDokumRaporSelectTransaction>(new EmanetDokumRaporSelectRequest
            {
                EmanetTarihBaslangis = gun, EmanetTarihBitis = gun, HastaId = hasta1, EmanetKapandi = kapandi
            }).Emanetlist;
            var satir = Assert.Single(dokum(null));
            Assert.Equal((emanetId, gun.AddHours(9), ikinci, "Perakende Satış"), (satir.emanet_id, satir.satis_tarih, satir.emanet_veren_id, satir.satis_turu_metin));
            // The item is closed, so asking only for open items gives a null list, not an empty
            // one.
            Assert.Null(dokum(false));

            var rapor = (ralsarel_view_rpt_emanet[])Run<ObjectSelectAllResponse, EmanetReportTransaction>(new EmanetRequest { StartDate = gun, EndDate = gun }).SelectedAllItem;
            var emanet = Assert.Single(rapor);
            // The item is valued at 11, fully paid, with nothing left.
            Assert.Equal((perakendeId, 11m, 11m, 0m), (emanet.satis_no, emanet.tutar, emanet.odeme, emanet.kalan));
        }

        [Fact]
        public void TheSwapReportListsTheDaysSwappedUnits()
        {
            int eczane = Int("insert into ralsarel_tbl_cari_eczane (eczaneadi) values (@p0) returning id", "Takas Eczane " + UniqueNumber());
            // A swap invoice of type 1 at 10:00 with one line of 1 unit at 30, plus a QR-code row
            // for that line. The report is expected to show type 1 as "Alınan".
            int fatura = Int("insert into ralsarel_tbl_takas_fatura (eczane_id, takas_tipi, islem_tarihi) values (@p0, 1, @p1) returning id", eczane, gun.AddHours(10));
            int kalem = Int("insert into ralsarel_tbl_takas_fatura_kalem (takas_fatura_id, urun_id, adet, birim_tutar, toplam_tutar) values (@p0, @p1, 1, 30, 30) returning id", fatura, urun1);
            Int("insert into ralsarel_tbl_takas_qr_code (takas_fatura_kalem_id, urun_id) values (@p0, @p1) returning id", kalem, urun1);

            var takas = (ralsarel_view_takas[])Run<ObjectSelectAllResponse, TakasReportTransaction>(new TakasRequest { StartDate = gun, EndDate = gun }).SelectedAllItem;
            var satir = Assert.Single(takas);
            Assert.Equal((eczane, urun1, 30m, "Alınan"), (satir.eczane_id, satir.urun_id, satir.tutar, satir.takas_durum));
        }

        [Fact]
        public void TheEquivalenceGroupReportKeepsTheGroupsOfTheListedProducts()
        {
            // A third product of another group is sold the same day: the listed product keeps its own group only.
            string grup = "ES" + UniqueNumber();
            int baska = NewProduct();
            // Both seeded products share one equivalence group. The new product is put in a
            // different group.
            Int("insert into ralsarel_tbl_mustahzar_esgrup (urun_id, esgrup, tarih) values (@p0, @p1, now()), (@p2, @p1, now()), (@p3, @p4, now()) returning id",
                urun1, grup, urun2, baska, grup + "X");
            NewSale(gun.AddHours(16), hasta1, birinci, false, null, (baska, 1, 5m, 1m));

            var bilgi = Run<EsdegerDonemlikBilgiReportObjectResponse, EsdegerDonemlikBilgiSelectTransaction>(new EsdegerDonemlikBilgiReportRequest
            {
                StartDate = gun, EndDate = gun, UrunListesi = new List<ralsarel_view_mustahzar_static_data> { new ralsarel_view_mustahzar_static_data { urun_id = urun1 } }
            }).donemlikBilgi;
            var satir = Assert.Single(bilgi);
            // Listing the first product pulls in its whole group: 3 units (2 + 1) and 55 (22 + 33)
            // for the month, whose first day is cur_month. The other group's 5 sale stays out.
            Assert.Equal((grup, 3L, 55m, new DateTime(gun.Year, gun.Month, 1)), (satir.esgrup, satir.toplam_satis_adeti, satir.toplam_satis_tutari, satir.cur_month));
        }

        [Fact]
        public void TheEquivalenceGroupReportOfAGroupWithoutSalesIsEmptyNotFailed()
        {
            var bos = Run<EsdegerDonemlikBilgiReportObjectResponse, EsdegerDonemlikBilgiSelectTransaction>(new EsdegerDonemlikBilgiReportRequest
            {
                StartDate = gun, EndDate = gun, EsGrupList = new List<string> { "ES" + UniqueNumber() }
            });
            // A group with no sales still returns a successful response, with null instead of
            // rows.
            Assert.True(bos.IsTransactionSuccess);
            Assert.Null(bos.donemlikBilgi);
        }

        [Fact]
        public void TheMonthlyAndDailyTurnoverCountTodaysSales()
        {
            // A product of its own lets the period breakdown below be checked in absolute numbers.
            int urun = NewProduct();
            // The last monthly row is taken as the current month, and the daily summary's row for
            // today.
            Func<AylikBilgi> buAy = () => Run<GenelRaporYilOzetiResponse, GenelRaporYilOzetTransaction>(new ObjectSelectAllRequest()).AylikOzetBilgi.Last();
            Func<AylikBilgi> bugun = () => Run<GenelRaporYilOzetiResponse, GenelRaporGunlukOzetTransaction>(new GenelRaporGunlukOzetiRequest
            {
                yil = DateTime.Today.Year, ayListesi = new List<int> { DateTime.Today.Month }
            }).AylikOzetBilgi.Single(x => x.tarih == DateTime.Today);
            Func<rpr_donemlik_ciro_adet> donem = () => Run<DonemlikCiroDokumReportResponse, DonemlikCiroSelectTransaction>(new ObjectSelectAllRequest()).Result;
            // The totals are read before the sale, so only the change is checked. The shared
            // figures include whatever the database already holds for today.
            var (ay0, gun0, donem0) = (buAy(), bugun(), donem());

            // Sold at DateTime.Now because these reports read the current year, month and day, not
            // the test's day.
            NewSale(DateTime.Now, hasta1, birinci, false, null, (urun, 4, 40m, 5m));
            var (ay1, gun1, donem1) = (buAy(), bugun(), donem());
            // One sale of 40 adds exactly 1 to each count and 40 to each amount.
            Assert.Equal((ay0.perakende_islem_adet + 1, ay0.perakende_islem_tutar + 40m), (ay1.perakende_islem_adet, ay1.perakende_islem_tutar));
            Assert.Equal((gun0.toplam_islem_adet + 1, gun0.toplam_islem_tutar + 40m), (gun1.toplam_islem_adet, gun1.toplam_islem_tutar));
            Assert.Equal((donem0.son_ay_perakende_adet + 1, donem0.son_ay_perakende_ciro + 40m), (donem1.son_ay_perakende_adet, donem1.son_ay_perakende_ciro));

            var dokum = (rpr_donemlik_dokum[])Run<ObjectSelectAllResponse, DonemlikDokumSelectTransaction>(new DonemlikDokumReportRequest { UrunIdList = new List<int> { urun } }).SelectedAllItem;
            // The breakdown has 12 rows for the product. The last row carries this sale: 4 retail
            // units, none on prescription, 40 turnover.
            Assert.Equal(12, dokum.Length);
            Assert.Equal((4L, 0L, 40m), (dokum.Last().perakende_adet, dokum.Last().receteli_adet, dokum.Last().toplam_ciro));
        }
    }
}
