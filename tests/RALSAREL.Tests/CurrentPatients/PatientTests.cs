/*
 * Drives the patient card transactions end to end against a live database. Each test seeds its own
 * rows, either with direct SQL through Int and Scalar or with the NewPatient, NewProduct and
 * NewSale helpers. It then calls a transaction's ExecuteTransaction with a request and casts the
 * response to the type it expects. Rows are told apart from other data by surnames and numbers
 * built from UniqueNumber and Tckn. Cards written by insert or update transactions are read back
 * through the Select helper, which turns a failed lookup into null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.OldDrugs;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using Xunit;
using static RALSAREL.Tests.CurrentPatients.CurrentPatientsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentPatients
{
    /// <summary>
    /// Patient cards through the patient transactions on the CI database: create, find, list, edit and
    /// delete a card, the duplicate national id number, the filters, the balance, past sales, drugs and
    /// reports.
    /// </summary>
    public class PatientTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for every fact, so the database connection is
        /// made before each test rather than once for the class.
        /// </summary>
        public PatientTests()
        {
            TestSupport.ConnectDatabase();
        }

        /// <summary>
        /// Looks a card up through the select-by-id transaction and returns null when the
        /// transaction reports failure; the check after deletion relies on that null to tell that a
        /// card is gone.
        /// </summary>
        private static ralsarel_tbl_cari_hasta Select(int id)
        {
            var response = (ObjectSelectByIdResponse)new PatientCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            return response.IsTransactionSuccess ? (ralsarel_tbl_cari_hasta)response.SelectedByIdItem : null;
        }

        [Fact]
        public void PatientCardIsCreatedFoundListedEditedAndDeleted()
        {
            string tckn = Tckn();
            // The national id is given with a trailing space, and the select below must return it
            // without the space. No dogum_tarihi is set here.
            var card = new ralsarel_tbl_cari_hasta { adi = "Zehra", soyadi = "Kart" + UniqueNumber(), tckn = tckn + " ", cinsiyeti = 1, ozel_indirim_orani = 5 };
            var inserted = (ObjectInsertResponse)new PatientCurrentInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = card });
            Assert.True(inserted.IsTransactionSuccess);
            int id = ((ralsarel_tbl_cari_hasta)inserted.InsertedItem).id;
            Assert.True(id > 0);

            var selected = Select(id);
            Assert.Equal(tckn, selected.tckn);
            Assert.Equal(5m, selected.ozel_indirim_orani);
            // No birth date was given at insert, yet the card must come back with 1 January 1980.
            Assert.Equal(new DateTime(1980, 1, 1), selected.dogum_tarihi);
            // The same card must be reachable by its national id and must appear in the full card
            // list.
            var byTckn = (PatientBtTCKNResponse)new PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(new PatientBtTCKNRequest { tckn = tckn });
            Assert.Equal(id, byTckn.hasta_bilgi.id);
            var all = (ObjectSelectAllResponse)new PatientCurrentSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_cari_hasta>(), h => h.id == id);
            // In the view list, carikisaadi must be adi and soyadi joined by one space, here
            // "Zehra Kart…".
            var view = (ObjectSelectAllResponse)new PatientViewSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Equal("Zehra " + card.soyadi, view.SelectedAllItem.Cast<CariItemHastaView>().Single(h => h.cari_id == id).carikisaadi);

            selected.adi = "Zehra Nur";
            selected.sehir = "İzmir";
            // There are three separate updates: the whole card, then the phone alone (expected
            // back in gsm1), then the birth date, sent on a new card that holds only id and
            // dogum_tarihi.
            Assert.True(new PatientCurrentUpdateTransaction().ExecuteTransaction(new ObjectUpdateRequest { UpdateItem = selected }).IsTransactionSuccess);
            Assert.True(new PatientGsmUpdateTransaction().ExecuteTransaction(new PatientGsmUpdateRequest { hastaId = id, tel = "05550001122" }).IsTransactionSuccess);
            Assert.True(new PatientCurrentBirthDateUpdateTransaction().ExecuteTransaction(
                new ObjectUpdateRequest { UpdateItem = new ralsarel_tbl_cari_hasta { id = id, dogum_tarihi = new DateTime(1961, 12, 30) } }).IsTransactionSuccess);
            // The two partial updates must leave in place the adi and sehir written by the full
            // update before them.
            var edited = Select(id);
            Assert.Equal("Zehra Nur", edited.adi);
            Assert.Equal("İzmir", edited.sehir);
            Assert.Equal("05550001122", edited.gsm1);
            Assert.Equal(new DateTime(1961, 12, 30), edited.dogum_tarihi);

            // After deletion the select-by-id transaction must fail, which Select turns into null.
            Assert.True(new PatientCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            Assert.Null(Select(id));
        }

        [Fact]
        public void ANationalIdNumberMakesOneCardOnly()
        {
            string tckn = Tckn();
            string soyadi = "Mükerrer" + UniqueNumber();
            // Two inserts with the same national id and surname are made. The first must get a
            // positive id, the second must be refused with id 0, and the count check confirms only
            // one row was written.
            var first = (ObjectInsertResponse)new PatientCurrentInsertTransaction().ExecuteTransaction(
                new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_hasta { adi = "Ali", soyadi = soyadi, tckn = tckn } });
            var second = (ObjectInsertResponse)new PatientCurrentInsertTransaction().ExecuteTransaction(
                new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_hasta { adi = "Ali", soyadi = soyadi, tckn = tckn } });
            Assert.True(((ralsarel_tbl_cari_hasta)first.InsertedItem).id > 0);
            Assert.Equal(0, ((ralsarel_tbl_cari_hasta)second.InsertedItem).id);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_cari_hasta where tckn = @p0", tckn));

            // Without a number the name is enough, and the same name may be added again; without either, nothing is added.
            for (int i = 0; i < 2; i++)
                Assert.True(((ralsarel_tbl_cari_hasta)((ObjectInsertResponse)new PatientCurrentInsertTransaction().ExecuteTransaction(
                    new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_hasta { adi = "Veli", soyadi = soyadi } })).InsertedItem).id > 0);
            // Both cards with no tckn and the same name must exist.
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_cari_hasta where adi = 'Veli' and soyadi = @p0", soyadi));
            // A card with neither name nor number must come back with id -1, a value distinct from
            // the 0 of a refused duplicate.
            var empty = (ObjectInsertResponse)new PatientCurrentInsertTransaction().ExecuteTransaction(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_hasta() });
            Assert.Equal(-1, ((ralsarel_tbl_cari_hasta)empty.InsertedItem).id);
        }

        [Fact]
        public void PatientsAreFoundByTheirFilters()
        {
            // Every surname, group and institution here carries this unique suffix, so the soyadi
            // filter can only see the two cards made in this test.
            string soyadi = "Filtre" + UniqueNumber();
            // The institution, patient group and diagnosis group are made first because the cards
            // and the match table refer to their ids.
            int kurum = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values (@p0) returning id", "Kurum " + soyadi);
            int grup = Int("insert into ralsarel_tbl_hasta_cari_grup (grup_ismi) values (@p0) returning id", "Grup " + soyadi);
            int teshis = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi, grup_kodu) values (@p0, 'E11') returning id", "Diyabet " + soyadi);
            string tckn1 = Tckn(), tckn2 = Tckn();
            // The kadin card has cinsiyeti 1, the institution with sicil number S-77, the group,
            // city Bursa and a 31 December birth date.
            int kadin = Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn, cinsiyeti, kurum2, kurum_2_sicil_no, hasta_cari_grup_id, dogum_tarihi, sehir) " +
                            "values ('Ayla', @p0, @p1, 1, @p2, 'S-77', @p3, '1950-12-31', 'Bursa') returning id", soyadi, tckn1, kurum, grup);
            // The erkek card has cinsiyeti 2, a 2 January birth date and pasif true. It has no
            // institution, group or diagnosis.
            int erkek = Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn, cinsiyeti, dogum_tarihi, pasif) values ('Ayhan', @p0, @p1, 2, '1990-01-02', true) returning id",
                            soyadi, tckn2);
            // Only kadin is linked to the diagnosis group and has a report with tani E11, so only
            // kadin can pass the diagnosis and report filters below.
            Scalar("insert into ralsarel_tbl_hasta_teshis_grup_eslestirme (teshis_grup_id, hasta_id) values (@p0, @p1)", teshis, kadin);
            Scalar("insert into ralsarel_tbl_hasta_raporlar (hasta_id, tani, rapor_no) values (@p0, 'E11', 'R1')", kadin);

            // With soyadi alone both cards come back. The ids are sorted on both sides because the
            // order of hastaList is not asserted.
            var filtered = (HastaSelectFilteredResponse)new PatientCurrentSelectFilteredTransaction().ExecuteTransaction(new HastaSelectFilteredRequest { soyadi = soyadi });
            Assert.Equal(new[] { kadin, erkek }.OrderBy(x => x), filtered.hastaList.Select(h => h.id).OrderBy(x => x));
            // sehir "burs" and teshis_grup_tani "e11" differ from the stored "Bursa" and "E11" in
            // case, and "burs" in length too, so these filters must match part of the value
            // without regard to case. Together with cinsiyet 1 and the group, they leave only
            // kadin.
            filtered = (HastaSelectFilteredResponse)new PatientCurrentSelectFilteredTransaction().ExecuteTransaction(
                new HastaSelectFilteredRequest { soyadi = soyadi, cinsiyet = 1, sehir = "burs", hasta_cari_grup_id = grup, teshis_grup_tani = "e11" });
            Assert.Equal(kadin, Assert.Single(filtered.hastaList).id);

            // Every criterion fits kadin. YanlizRaporluHastalar is met by the report row made
            // above, and the result row carries the institution and group names, not only their
            // ids.
            var listed = (HastaListeFilteredResponse)new PatientViewSelectFilteredTransaction().ExecuteTransaction(new HastaListeFilteredRequest
            {
                HastaListesiFiltre = new HastaListesiFiltre { Cinsiyet = Cinsiyet.Kadin, TeshisGrupId = teshis, KurumId = kurum, MusteriGrupId = grup, YasMin = 40, YanlizRaporluHastalar = true }
            });
            var row = Assert.Single(listed.CariItemHastaView);
            Assert.Equal(kadin, row.cari_id);
            Assert.Equal("Kurum " + soyadi, row.kurum2);
            Assert.Equal("Grup " + soyadi, row.grup_ismi);
            // The passive view with Pasif true must list erkek, whose pasif is true, and must
            // leave out kadin.
            var pasif = (ObjectSelectAllResponse)new PatientViewSelectPasifTransaction().ExecuteTransaction(new PatientViewSelectPasifRequest { Pasif = true });
            Assert.Contains(pasif.SelectedAllItem.Cast<CariItemHastaView>(), h => h.cari_id == erkek);
            Assert.DoesNotContain(pasif.SelectedAllItem.Cast<CariItemHastaView>(), h => h.cari_id == kadin);

            // The lookup by institution id and sicil number finds kadin. The answer comes back in
            // the same response type used for the lookup by national id.
            var bySicil = (PatientBtTCKNResponse)new PatientCurrentSelectByKurumAndSicilTransaction().ExecuteTransaction(new PatientByKurumAndSicilRequest { kurumId = kurum, sicilNo = "S-77" });
            Assert.Equal(kadin, bySicil.hasta_bilgi.id);
            string unknown = Tckn();
            // The list of national ids is split in two: known numbers come back as cards in
            // matched_list, and the unknown one is returned as given in unmatched_list.
            var byList = (PatientSelectListTcknResponse)new PatientCurrentSelectListByTCKNTransaction().ExecuteTransaction(
                new PatientSelectListTcknRequest { tckn = new List<string> { tckn1, unknown, tckn2 } });
            Assert.Equal(new[] { kadin, erkek }.OrderBy(x => x), byList.matched_list.Select(h => h.id).OrderBy(x => x));
            Assert.Equal(new[] { unknown }, byList.unmatched_list);
            var byIds = (PatientCurrentSelectByIDListResponse)new PatientCurrentSelectByIdListTransaction().ExecuteTransaction(
                new PatientCurrentSelectByIDListRequest { IDs = new List<int> { erkek, kadin } });
            // Only the count is checked here, not the order of the returned cards.
            Assert.Equal(2, byIds.patient_list.Count);

            // Birthdays on 31 December are in a period that runs over the new year.
            var birthdays = (HastaDogumGunuSelectFilteredResponse)new HastaDogumGunuSelectFilteredTransaction().ExecuteTransaction(
                new HastaDogumGunuSelectFilteredRequest { StartDate = new DateTime(2024, 12, 30), EndDate = new DateTime(2025, 1, 1) });
            Assert.Contains(birthdays.ResultList, h => h.id == kadin);
            // erkek, born on 2 January, falls one day after EndDate and must be left out.
            Assert.DoesNotContain(birthdays.ResultList, h => h.id == erkek);

            // Rows 2 to 4 in key order.
            var range = (ObjectSelectRangeResponse)new PatientCurrentSelectRangeTransaction().ExecuteTransaction(new ObjectSelectRangeRequest { StartRow = 2, EndRow = 4 });
            // StartRow 2 and EndRow 4 count from 1 and include both ends, which in SQL is offset 1
            // limit 3. That gives three rows, or fewer when the table holds under four cards.
            // Comparing with a live count keeps the check valid whatever other tests have
            // inserted.
            Assert.Equal(Int("select count(*) from (select id from ralsarel_tbl_cari_hasta order by id offset 1 limit 3) x"), range.SelectedByRangeItem.Length);
            // The first row returned must be the second card in id order.
            Assert.Equal(Int("select id from ralsarel_tbl_cari_hasta order by id offset 1 limit 1"), ((ralsarel_tbl_cari_hasta)range.SelectedByRangeItem[0]).id);
        }

        [Fact]
        public void BalanceFollowsMovementsItemsHeldInTrustAndTheGroup()
        {
            // Both cards share this group, and grup_bakiye and grup_emanet sum over its members.
            int grup = Int("insert into ralsarel_tbl_hasta_cari_grup (grup_ismi) values (@p0) returning id", "Aile " + UniqueNumber());
            int hasta = NewPatient("Bakiye", "Hasta" + UniqueNumber(), grup: grup);
            int aile = NewPatient("Bakiye", "Aile" + UniqueNumber(), grup: grup);
            // These card columns must come back unchanged as veresiye, veresiye_verme and emanet
            // in the balance.
            Scalar("update ralsarel_tbl_cari_hasta set veresiye = 500, veresiye_verme = true, emanet = 50 where id = @p0", hasta);
            // A sale on credit of 100, 30 paid in cash; 12.5 held in trust (and a closed item); the relative owes 50.
            // (Movements of another kind of account that has the same id are cleared first.)
            Scalar("delete from ralsarel_tbl_cari_hareket_v2 where cari_id in (@p0, @p1)", hasta, aile);
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, borc) values (@p0, 100)", hasta);
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, odeme_tipi, tutar) values (@p0, 1, 30)", hasta);
            // Only the open item (kapandi false, 12.5) counts toward emanet_bakiye. The closed
            // item of 99 is left out.
            Scalar("insert into ralsarel_tbl_emanet (hasta_id, urun_id, gecerli_psf_tutar, kapandi) values (@p0, 0, 12.5, false), (@p0, 0, 99, true)", hasta);
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, borc) values (@p0, 50)", aile);

            var response = (ObjectSelectByIdResponse)new HastaBakiyeSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = hasta });
            Assert.True(response.IsTransactionSuccess);
            var bakiye = (HastaBakiyeType)response.SelectedByIdItem;
            // borc_bakiye = 100 debt − 30 paid in cash = 70, with nothing owed to the patient.
            Assert.Equal(70m, bakiye.borc_bakiye);
            Assert.Equal(0m, bakiye.alacak_bakiye);
            Assert.Equal(12.5m, bakiye.emanet_bakiye);
            Assert.Equal(500m, bakiye.veresiye);
            Assert.Equal(50m, bakiye.emanet);
            Assert.True(bakiye.veresiye_verme);
            // grup_bakiye adds the members' debts: 70 for this patient plus 50 for the relative
            // gives 120. grup_emanet stays at 12.5 because the relative holds no items.
            Assert.Equal(120m, bakiye.grup_bakiye);
            Assert.Equal(12.5m, bakiye.grup_emanet);

            // Paid more than owed: the rest is owed to the patient.
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, alacak) values (@p0, 90)", hasta);
            // With the new alacak, 100 − 30 − 90 = −20. Debt falls to 0 and the 20 appears in
            // alacak_bakiye rather than as a negative debt.
            bakiye = (HastaBakiyeType)((ObjectSelectByIdResponse)new HastaBakiyeSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = hasta })).SelectedByIdItem;
            Assert.Equal(0m, bakiye.borc_bakiye);
            Assert.Equal(20m, bakiye.alacak_bakiye);

            // An id with no card must make the balance transaction report failure.
            var missing = (ObjectSelectByIdResponse)new HastaBakiyeSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = -5 });
            Assert.False(missing.IsTransactionSuccess);
        }

        [Fact]
        public void PastSalesAndTheirLinesAreListed()
        {
            int hasta = NewPatient("Geçmiş", "Satış" + UniqueNumber());
            int urun = NewProduct("Parol " + UniqueNumber());
            // Two sales of the same product, dated a year apart, so their order in the result
            // depends on the date.
            int eski = NewSale(hasta, urun, new DateTime(2023, 3, 1), new DateTime(2023, 4, 1));
            int yeni = NewSale(hasta, urun, new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));

            var sales = (HastaGecmisSatislarSelectByIdResponse)new HastaGecmisSatislarSelectByIDTransaction().ExecuteTransaction(new HastaGecmisSatislarSelectByIdRequest { HastaID = hasta });
            // Sales come newest first: yeni before eski.
            Assert.Equal(new[] { yeni, eski }, sales.SatisList.Select(s => s.id));
            // The lines are fetched by the id NewSale returned. The request is a select-by-id, but
            // the answer comes as a select-all response, and the newer sale must have exactly one
            // line.
            var lines = (ObjectSelectAllResponse)new HastaGecmisIslemKalemlerSelectByFaturaIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = yeni });
            var line = (ralsarel_view_hasta_gecmis_islem_kalemler)Assert.Single(lines.SelectedAllItem);
            Assert.StartsWith("Parol", line.urun_adi);
            Assert.Equal(2, line.adet);
            Assert.Equal(25m, line.hasta_payi);
            Assert.Equal(40m, line.brut_tutar);
        }

        [Fact]
        public void DrugsInUseAndDrugsThatMayBeGivenAgainAreTold()
        {
            string tckn = Tckn();
            int hasta = NewPatient("İlaç", "Takip" + UniqueNumber(), tckn);
            int kullaniyor = NewProduct("Glifor " + UniqueNumber());
            int bitti = NewProduct("Aferin " + UniqueNumber());
            // The kullaniyor sale runs from 10 days ago to 20 days ahead, so it is still current.
            // The bitti sale ended 30 days ago.
            NewSale(hasta, kullaniyor, DateTime.Today.AddDays(-10), DateTime.Today.AddDays(20));
            NewSale(hasta, bitti, DateTime.Today.AddDays(-60), DateTime.Today.AddDays(-30));
            // The eski_ilaclar row for bitti has prescription ESKI1, dated 5 days ago, with a
            // verilebilecegi_tarih 25 days ahead.
            Scalar("insert into ralsarel_tbl_eski_ilaclar (hasta_id, recete_no, ilac_adi, ilac_id, recete_tarihi, verilebilecegi_tarih, adet) values (@p0, 'ESKI1', 'Medula ilacı', @p1, @p2, @p3, 1)",
                   hasta, bitti, DateTime.Today.AddDays(-5), DateTime.Today.AddDays(25));

            var inUse = (ObjectSelectAllResponse)new HastaKullandigiIlacSelectTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = hasta });
            var drugs = inUse.SelectedAllItem.Cast<ralsarel_view_dozaj_takip>().ToList();
            // The in-use list holds the current sale first and the eski_ilaclar row second, each
            // tagged by islem_tipi. The ended sale of bitti is not listed as a sale.
            Assert.Equal(new[] { kullaniyor, bitti }, drugs.Select(d => d.ilac_id));
            Assert.Equal(new[] { "Satış", "Medula" }, drugs.Select(d => d.islem_tipi));

            // Asked with today's date, only bitti must be returned, through its eski_ilaclar row.
            var again = (HastaEskiIlacSelectIdListResponse)new HastaEskiIlacSelectIdListTransaction().ExecuteTransaction(
                new HastaEskiIlacSelectIdListRequest { HastaId = hasta, VerilebilecegiTarih = DateTime.Today });
            Assert.Equal(new[] { bitti }, again.IlacIdList);

            // Checking a new prescription YENI1 for bitti must find the stored ESKI1 row. The
            // single match pairs the requested prescription and product with the stored
            // prescription and patient.
            var sgk = (HastaEskiIlacSgkKontrolResonse)new HastaEskiIlacSgkKontrolTransaction().ExecuteTransaction(
                new HastaEskiIlacSgkKontrolRequest { Tckn = tckn, ReceteNo = "YENI1", UrunIdList = new List<int> { bitti } });
            var match = Assert.Single(sgk.IlacList);
            Assert.Equal("YENI1", match.y_recete_no);
            Assert.Equal(bitti, match.selected_urun_id);
            Assert.Equal("ESKI1", match.m_recete_no);
            Assert.Equal(hasta, match.m_hasta_id);
            // The same prescription is no earlier drug.
            sgk = (HastaEskiIlacSgkKontrolResonse)new HastaEskiIlacSgkKontrolTransaction().ExecuteTransaction(
                new HastaEskiIlacSgkKontrolRequest { Tckn = tckn, ReceteNo = "ESKI1", UrunIdList = new List<int> { bitti } });
            // With nothing else to match, the transaction must report failure.
            Assert.False(sgk.IsTransactionSuccess);
        }

        [Fact]
        public void ReportsAreListedWithTheirContinuationAndMessages()
        {
            // A diagnosis group with no grup_kodu, linked to the patient, gives the group filter
            // below something to match.
            int grup = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi) values (@p0) returning id", "Rapor " + UniqueNumber());
            int hasta = NewPatient("Rapor", "Sahibi" + UniqueNumber());
            Scalar("insert into ralsarel_tbl_hasta_teshis_grup_eslestirme (teshis_grup_id, hasta_id) values (@p0, @p1)", grup, hasta);
            // Two reports share the same tani, and YENI starts on the day ESKI ends. That is what
            // makes YENI the continuation of ESKI.
            Scalar("insert into ralsarel_tbl_hasta_raporlar (hasta_id, tani, rapor_no, rapor_tarihi, rapor_bitis_tarihi) values " +
                   "(@p0, 'I10', 'ESKI', '2022-01-01', '2023-01-01'), (@p0, 'I10', 'YENI', '2023-01-01', '2024-01-01')", hasta);
            // ESKI gets two rows with islem_turu 0 and one with islem_turu 1. The filtered list
            // must count these as atilan_sms_sayisi 2 and arama_sayisi 1.
            Scalar("insert into ralsarel_tbl_hasta_sms_gonderilen (hasta_id, rapor_no, islem_turu, sms_turu) values (@p0, 'ESKI', 0, 2), (@p0, 'ESKI', 0, 2), (@p0, 'ESKI', 1, 2)", hasta);

            var all = (PatientReportResponse)new PatientReportSelectTransaction().ExecuteTransaction(new PatientReportRequest { hastaId = hasta });
            // The plain report list puts the newer report first.
            Assert.Equal(new[] { "YENI", "ESKI" }, all.raporList.Select(r => r.rapor_no));

            var request = new PatientReportSelectFilteredRequest { hasta_id = hasta, group_id = new List<int> { grup }, devam_goster = true };
            var listed = (PatientReportSelectFilteredResponse)new PatientRaportSelectFilteredTransaction().ExecuteTransaction(request);
            // The filtered list runs the other way, oldest first.
            Assert.Equal(new[] { "ESKI", "YENI" }, listed.result.Select(r => r.rapor_no));
            var eski = listed.result[0];
            Assert.Equal(grup, eski.grup_id);
            // ileri_rapor_sayisi 1 and devam_raporu "Var" both reflect YENI following ESKI.
            Assert.Equal(1, eski.ileri_rapor_sayisi);
            Assert.Equal(2, eski.atilan_sms_sayisi);
            Assert.Equal(1, eski.arama_sayisi);
            Assert.Equal("Var", eski.devam_raporu);

            // Without continued reports, and by the end date of the report.
            request.devam_goster = false;
            // With devam_goster false, ESKI drops out because it has a continuation, and only YENI
            // remains.
            Assert.Equal("YENI", Assert.Single(((PatientReportSelectFilteredResponse)new PatientRaportSelectFilteredTransaction().ExecuteTransaction(request)).result).rapor_no);
            request.devam_goster = true;
            // ESKI ends on 2023-01-01, inside the 2022-06-01 to 2023-06-01 range. YENI starts
            // inside the range but ends on 2024-01-01, outside it, so only ESKI must be returned.
            request.baslangic_tarihi = new DateTime(2022, 6, 1);
            request.bitis_tarihi = new DateTime(2023, 6, 1);
            Assert.Equal("ESKI", Assert.Single(((PatientReportSelectFilteredResponse)new PatientRaportSelectFilteredTransaction().ExecuteTransaction(request)).result).rapor_no);
            request.group_id = new List<int> { -1 };
            // A group id with no links leaves the list empty, even for a patient whose reports
            // matched before.
            Assert.Empty(((PatientReportSelectFilteredResponse)new PatientRaportSelectFilteredTransaction().ExecuteTransaction(request)).result);
        }
    }
}
