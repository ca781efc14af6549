/*
 * Seeds a patient's sales, account movements, invoices and a purchase with plain SQL on the test's
 * own day. It then runs each account report's transaction over that day or account and checks the
 * returned rows and totals against figures traced from the seed. The constructor connects first
 * and then creates one user, one patient and one product that the tests build on. xUnit builds a
 * fresh instance for each test, so each test gets its own day and its own rows. Several tests wrap
 * a report call in a local function that fixes the account and dates, so each call adds only its
 * own filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.CariRapor;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The account reports: what patients owe on their sales, an account's statement, cheques and bonds,
    /// invoiced sales, the period's general figures, discounts and each user's sales.
    /// </summary>
    public class AccountReportTests
    {
        /// <summary>
        /// Day() adds a unique offset to a far-future date, so the report totals for this day come
        /// only from what this test seeds.
        /// </summary>
        private readonly DateTime gun = Day();
        private readonly int userId, hastaId, urunId;

        /// <summary>
        /// The connection has to open before the seeding helpers run, because each of them issues
        /// SQL through Int.
        /// </summary>
        public AccountReportTests()
        {
            TestSupport.ConnectDatabase();
            userId = NewUser();
            hastaId = NewPatient();
            urunId = NewProduct();
        }

        [Fact]
        public void TheCreditReportListsTheSalesStillOwedWithTheirProducts()
        {
            // The owed sale is 2 units for 50 gross, booked as a debt of 50 linked to the sale by
            // islemTipi 2 and its id. A cash payment of 20 at noon then leaves 30 to pay.
            int borclu = NewSale(gun.AddHours(9), hastaId, userId, false, null, (urunId, 2, 50m, 5m));
            Movement(hastaId, gun.AddHours(9), borc: 50, islemTipi: 2, islemId: borclu);
            Movement(hastaId, gun.AddHours(12), tutar: 20, odemeTipi: 1, islemTipi: 2, islemId: borclu);
            // A second sale of 25 is paid in full by card the same hour. It must not appear
            // anywhere as owed.
            int odenmis = NewSale(gun.AddHours(10), hastaId, userId, false, null, (urunId, 1, 25m, 5m));
            Movement(hastaId, gun.AddHours(10), borc: 25, islemTipi: 2, islemId: odenmis);
            Movement(hastaId, gun.AddHours(10), tutar: 25, odemeTipi: 2, islemTipi: 2, islemId: odenmis);

            Func<VeresiyeRaporSelectFilteredRequest, VeresiyeRaporSelectFilteredResponse> rapor = request =>
            {
                request.CariId = hastaId;
                request.StartDate = gun;
                request.EndDate = gun;
                return Run<VeresiyeRaporSelectFilteredResponse, VeresiyeSelectTransaction>(request);
            };
            var response = rapor(new VeresiyeRaporSelectFilteredRequest());
            var satir = Assert.Single(response.VeresiyeList);
            // Traced: tutar 50, minus odeme 20, leaves kalan 30. user_id comes from the user log
            // that NewSale writes for the sale.
            Assert.Equal((borclu, 50m, 20m, 30m, userId, 30m), (satir.satis_no, satir.tutar, satir.odeme, satir.kalan, satir.user_id, satir.borc_bakiye));
            // Only the owed sale's product lines are itemised, so the single line is the 2 units
            // of the product.
            Assert.Equal((urunId, 2), response.DokumList.Select(x => (x.urun_id, x.verilen_adet)).Single());
            Assert.Equal(30m, Assert.Single(response.OzetList).Kalan);
            // A user id that made no sale filters every row out.
            Assert.Empty(rapor(new VeresiyeRaporSelectFilteredRequest { UserId = userId + 1 }).VeresiyeList);
            // A minimum debt of 31 is above the 30 still owed, so nothing qualifies.
            Assert.Empty(rapor(new VeresiyeRaporSelectFilteredRequest { BorcMin = 31 }).VeresiyeList);

            // The list is given the patient's id. The single info row back is the owed sale, with
            // 30 left and its product.
            var popup = Run<VeresiyePopUpGetInfoResponse, VeresiyeRaporPopUpGetInfoTransaction>(new VeresiyePopUpGetInfoRequest { SatisFaturaNoList = new List<int> { hastaId } });
            Assert.Equal((borclu, 30m, urunId), popup.VeresiyeInfoList.Select(x => (x.satis_fatura_id, x.kalan_borc, x.urun_id)).Single());
            // An empty request lists the items of all patients. The fully paid sale has no row,
            // and the owed one shows 30.
            var hepsi = (ralsarel_view_hasta_veresiye_ozet_kalemler[])Run<ObjectSelectAllResponse, HastaVeresiyeOzetKalemlerSelectTransaction>(
                new VeresiyeRaporSelectFilteredRequest()).SelectedAllItem;
            Assert.DoesNotContain(hepsi, x => x.satis_fatura_id == odenmis);
            Assert.Equal(30m, hepsi.Single(x => x.satis_fatura_id == borclu).kalan_borc);
        }

        [Fact]
        public void TheCreditItemsOfAllPatientsKeepToTheAskedPeriod()
        {
            // One sale falls at 18:00 on the day and another three days earlier. Each is booked as
            // a debt.
            int icinde = NewSale(gun.AddHours(18), hastaId, userId, false, null, (urunId, 1, 40m, 5m));
            Movement(hastaId, gun.AddHours(18), borc: 40, islemTipi: 2, islemId: icinde);
            int once = NewSale(gun.AddDays(-3), hastaId, userId, false, null, (urunId, 1, 15m, 5m));
            Movement(hastaId, gun.AddDays(-3), borc: 15, islemTipi: 2, islemId: once);
            var kalemler = (ralsarel_view_hasta_veresiye_ozet_kalemler[])Run<ObjectSelectAllResponse, HastaVeresiyeOzetKalemlerSelectTransaction>(
                new VeresiyeRaporSelectFilteredRequest { StartDate = gun, EndDate = gun }).SelectedAllItem;
            // Only this patient's rows are compared. The sale outside the asked day must be left
            // out.
            Assert.Equal(new[] { icinde }, kalemler.Where(x => x.hasta_id == hastaId).Select(x => x.satis_fatura_id));
        }

        [Fact]
        public void TheStatementCarriesTheEarlierMovementsOverAndNamesTheAccountAndUser()
        {
            // A debt of 50 on the day before the statement period, then a manual payment of 20
            // inside it. Movement's default islemTipi 3 is what the statement names "Manuel
            // Giriş".
            Movement(hastaId, gun, borc: 50, userId: userId);
            Movement(hastaId, gun.AddDays(1), tutar: 20, odemeTipi: 1, userId: userId);
            var dokum = (ralsarel_tmp_cari_dokum_rapor[])Run<ObjectSelectByCurrentIdResponse, CariDokumRaporTransaction>(new CariHareketSelectRequest
            {
                CariId = hastaId, IslemTarihiBaslangic = gun.AddDays(1), IslemTarihiBitis = gun.AddDays(1)
            }).SelectedByCurrentIdItems;
            // The earlier debt is carried over as a single DEVİR row of 50. The payment in the
            // period then brings the running balance to 50 − 20 = 30.
            Assert.Equal(new[] { ("DEVİR", 50m, 0m, 50m), ("Manuel Giriş", 0m, 20m, 30m) }, dokum.Select(x => (x.aciklama, x.borc, x.alacak, x.borc_bakiye)));
            // The names come from the seed: the patient's first name is "Rapor" and surname
            // "Hasta…", and the user's login is "rapor…".
            Assert.StartsWith("Rapor Hasta", dokum[1].hareket_sahibi_isim);
            Assert.StartsWith("rapor", dokum[1].islem_sahibi_isim);
        }

        /// <summary>
        /// Each case sets the Cek, Senet and Odeme flags and gives the odeme_tipi of the single row
        /// expected: cheque only gives 3, bond plus payment gives 4, and no flag gives 3.
        /// </summary>
        [Theory]
        [InlineData(true, false, false, 3)]
        [InlineData(false, true, true, 4)]
        [InlineData(false, false, false, 3)]
        public void TheChequeReportKeepsTheKindAndDirectionAsked(bool cek, bool senet, bool odeme, int beklenen)
        {
            // Two movements on the account: +100 of kind 3 and −50 of kind 4, with opposite signs.
            Movement(hastaId, gun, tutar: 100, odemeTipi: 3);
            Movement(hastaId, gun, tutar: -50, odemeTipi: 4);
            // Both movements get a due date 30 days on, inside the 60-day due window asked below.
            Int("update ralsarel_tbl_cari_hareket_v2 set vade_tarihi = @p1 where cari_id = @p0 returning id", hastaId, gun.AddDays(30));
            var liste = Run<CariHareketCekSenetDokumRaporResponse, CekSenetRaporSelectTransaction>(new CariHareketCekSenetDokumRaporRequest
            {
                CariId = hastaId, VadeBaslangic = gun, VadeBitis = gun.AddDays(60), Cek = cek, Senet = senet, Odeme = odeme
            }).CekSenetList;
            Assert.Equal(beklenen, Assert.Single(liste).odeme_tipi);
        }

        [Fact]
        public void TheGeneralReportSumsTheDaysSalesPurchasesAndCollections()
        {
            // A retail sale of 22 paid in cash, and one of 11 paid by card that also gets an
            // issued-invoice row, so it counts as invoiced.
            int perakende = NewSale(gun.AddHours(9), hastaId, userId, false, null, (urunId, 2, 22m, 5m));
            Movement(hastaId, gun, tutar: 22, odemeTipi: 1, islemTipi: 2, islemId: perakende);
            int faturali = NewSale(gun.AddHours(10), hastaId, userId, false, null, (urunId, 1, 11m, 5m));
            Movement(hastaId, gun, tutar: 11, odemeTipi: 2, islemTipi: 2, islemId: faturali);
            Int("insert into ralsarel_tbl_kesilen_fatura (fatura_no, fatura_tarihi, islem_tipi, islem_id) values (@p0, @p1, 1, @p2) returning id", "KF" + UniqueNumber(), gun, faturali);
            // A prescription sale of 33 with a patient share of 3, so the institution's share is
            // 30. Its prescription is marked medulali, its in-hand examination share is set to 3,
            // and 3 is paid by card.
            int medula = NewSale(gun.AddHours(11), hastaId, userId, true, 3m, (urunId, 3, 33m, 5m));
            int recete = NewRecete(medula, hastaId, gun, medulali: true);
            Int("update ralsarel_tbl_satis_recete set mua_kat_payi_elden = 3 where id = @p0 returning id", recete);
            Movement(hastaId, gun, tutar: 3, odemeTipi: 2, islemTipi: 2, islemId: medula);
            // A purchase of 2 units at 30 from a new warehouse, paid in cash as −60, plus a manual
            // cash entry of 5 with no linked transaction.
            int depo = NewDepo();
            int alis = NewPurchase(gun, depo, urunId, 2, 30m);
            Movement(depo, gun, tutar: -60, odemeTipi: 1, islemTipi: 1, islemId: alis);
            Movement(hastaId, gun, tutar: 5, odemeTipi: 1);

            var r = (ralsarel_tmp_genel_rapor)Run<ObjectSelectByIdResponse, GenelRaporSelectTransaction>(new VeresiyeRequest { StartDate = gun, EndDate = gun }).SelectedByIdItem;
            Assert.Equal((1, 33m, 30m, 3m, 3m, 3), (r.mdl_islem_adet, r.mdl_net_top, r.mdl_kurum_payi, r.mdl_kk, r.mdl_muayene_elden, r.mdl_urun_adet));
            Assert.Equal((1, 22m, 22m, 1, 2), (r.per_islem_adet, r.per_net_tut, r.per_nakit, r.per_pesin_sat_adet, r.per_urun_adet));
            Assert.Equal((1, 11m, 1), (r.fat_islem_adet, r.fat_kk, r.fat_kk_sat_adet));
            // Net sales 66 = 22 + 11 + 33. Cash 22. Card 14 = 11 + 3. No credit.
            Assert.Equal((66m, 22m, 14m, 0m), (r.satis_net_top, r.satis_nakit, r.satis_kk, r.satis_veresiye));
            Assert.Equal((1, 60m, 60m, 0m, 2), (r.alim_islem_adet, r.alim_islem_brut_top, r.alim_islem_nakit, r.alim_islem_veresiye, r.alim_urun_adet));
            Assert.Equal(5m, r.manuel_nakit);
            // The one prescription is medulali and is counted under the mdl_ figures, so none fall
            // under rec_.
            Assert.Equal(0, r.rec_islem_adet);
        }

        [Fact]
        public void TheDiscountAndPerformanceReportsGoByUserAndKindOfSale()
        {
            // A retail sale of 20 gets a discount of 5 set directly on the row. A prescription
            // sale of 30 with a patient share of 0 carries none.
            int satisId = NewSale(gun.AddHours(9), hastaId, userId, false, null, (urunId, 1, 20m, 5m));
            Int("update ralsarel_tbl_satis_fatura set satis_tutar_iskonto = 5 where id = @p0 returning id", satisId);
            NewSale(gun.AddHours(10), hastaId, userId, true, 0m, (urunId, 1, 30m, 5m));
            // A null result becomes an empty list, so Assert.Empty can check a kind with no rows.
            Func<int, List<ralsarel_view_iskonto_dokum>> iskonto = tip => ((ralsarel_view_iskonto_dokum[])Run<ObjectSelectAllResponse, IskontoRaporSelectTransaction>(
                new IskontoRaporSelectRequest { UserId = userId, StartDate = gun, EndDate = gun, IskontoTipi = tip }).SelectedAllItem)?.ToList()
                ?? new List<ralsarel_view_iskonto_dokum>();
            var satir = Assert.Single(iskonto(0));
            Assert.Equal((satisId, 5m, 20m, 0), (satir.satis_fatura_id, satir.iskonto_tutar, satir.satis_toplam, satir.iskonto_tipi));
            Assert.Empty(iskonto(1));

            // The performance report covers all users on the day, so only this user's row is
            // picked.
            var performans = ((ralsarel_tmp_satis_performans[])Run<ObjectSelectAllResponse, SatisPerformansSelectTransaction>(
                new ObjectSelectByDateRequest { tarihBaslangic = gun, tarihBitis = gun }).SelectedAllItem).Single(x => x.kullanici_id == userId);
            // Two sales, one retail and one prescription. Gross 50 = 20 + 30. The only discount is
            // the 5.
            Assert.Equal((2, 1, 1, 50m, 5m), (performans.toplam_satis_adet, performans.perakende_satis_adet, performans.manuel_receteli_satis_adet,
                                              performans.toplam_satis_tutar_brut, performans.toplam_iskonto_tutar));
        }

        [Fact]
        public void TheInvoicedSalesReportListsAnAccountsInvoices()
        {
            int satisId = NewSale(gun.AddHours(9), hastaId, userId, false, null, (urunId, 1, 20m, 5m));
            // The issued invoice links to the sale with islem_tipi 1 and carries the heading that
            // the report returns.
            Int("insert into ralsarel_tbl_kesilen_fatura (fatura_no, fatura_tarihi, islem_tipi, islem_id, fatura_baslik) values (@p0, @p1, 1, @p2, 'Başlık') returning id", "KF" + UniqueNumber(), gun, satisId);
            var liste = (ralsarel_view_rpt_faturali_satislar[])Run<ObjectSelectAllResponse, FaturaliRaporSelectTransaction>(
                new VeresiyeRequest { StartDate = gun, EndDate = gun, CariId = hastaId }).SelectedAllItem;
            var satir = Assert.Single(liste);
            Assert.Equal((satisId, "Başlık", 5), (satir.islem_no, satir.fatura_baslik, satir.kurum_tipi));
            // cari_adi is built from the patient's seeded first name and surname.
            Assert.StartsWith("Rapor Hasta", satir.cari_adi);
        }
    }
}
