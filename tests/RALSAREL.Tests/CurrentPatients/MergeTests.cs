/*
 * Three xUnit tests cover duplicate patients, doctors and health facilities. Each test creates two
 * or three cards that share a number or a name, checks that the duplicate listings and the name or
 * number searches return exactly those cards in id order, then runs the merge transaction for that
 * kind of card and reads the tables back with SQL. UniqueNumber makes each surname, number and
 * name unique, so every assertion sees only this test's rows in a shared database. The patient
 * test also attaches a sale, account movements, a trust item, a report and diagnosis group links
 * to giden. It checks that each of these points at kalan after the merge, and that a merge into a
 * missing card fails.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RALSAREL.Business.Transactions.CariBirlestir;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Common.BusinessMessages.CariBirlestir;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.CurrentPatients.CurrentPatientsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentPatients
{
    /// <summary>
    /// CariBirlestir: the records held more than once, found and merged into the one that stays, with what
    /// hangs on them.
    /// </summary>
    public class MergeTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test connects before it touches the
        /// database.
        /// </summary>
        public MergeTests()
        {
            TestSupport.ConnectDatabase();
        }

        /// <summary>
        /// Reads a patient card back through its select-by-id transaction; the casts assume that
        /// transaction answers with an ObjectSelectByIdResponse holding a patient row.
        /// </summary>
        private static ralsarel_tbl_cari_hasta Patient(int id) =>
            (ralsarel_tbl_cari_hasta)((ObjectSelectByIdResponse)new PatientCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedByIdItem;

        [Fact]
        public void DuplicatePatientsAreListedByNumberOrNameAndMergedWithWhatHangsOnThem()
        {
            string tckn = Tckn(), soyadi = "Birleşen" + UniqueNumber();
            // kalan and giden share first name, surname and TCKN; the later asserts show the merge
            // keeps kalan and removes giden.
            int kalan = NewPatient("Fatma", soyadi, tckn);
            int giden = NewPatient("Fatma", soyadi, tckn);
            // ayniIsim has a trailing space, tr-TR upper case and its own TCKN, so it matches the
            // other two by name only. In tr-TR, "Birleşen" upper-cases to "BİRLEŞEN", with a
            // dotted capital I.
            int ayniIsim = NewPatient("FATMA ", soyadi.ToUpper(new CultureInfo("tr-TR")), Tckn());
            // Both cards start at borc_bakiye 10 and emanet_bakiye 1, so a merge that adds them
            // gives the kept card 20 and 2.
            Scalar("update ralsarel_tbl_cari_hasta set borc_bakiye = 10, emanet_bakiye = 1 where id in (@p0, @p1)", kalan, giden);

            var byNumber = (HastaCokluKayitSelectAllResponse)new HastaCokluKayitSelectAllTransaction().ExecuteTransaction(new HastaCokluKayitSelectAllRequest { FiltreTipi = false });
            // Assert.Equal on sequences also checks order, so the number listing must put kalan,
            // created first, ahead of giden.
            Assert.Equal(new[] { kalan, giden }, byNumber.HastaListesi.Where(h => h.tckn == tckn).Select(h => h.id));
            Assert.DoesNotContain(byNumber.HastaListesi, h => h.id == ayniIsim);
            var byName = (HastaCokluKayitSelectAllResponse)new HastaCokluKayitSelectAllTransaction().ExecuteTransaction(new HastaCokluKayitSelectAllRequest { FiltreTipi = true });
            // Surnames are compared in tr-TR upper case so that ayniIsim's upper-cased surname
            // counts as the same name.
            Assert.Equal(new[] { kalan, giden, ayniIsim }, byName.HastaListesi.Where(h => h.soyadi.ToUpper(new CultureInfo("tr-TR")) == soyadi.ToUpper(new CultureInfo("tr-TR"))).Select(h => h.id));
            var group = (HastaSelectByResponse)new HastaSelectByNameTransaction().ExecuteTransaction(new HastaSelectByRequest { HastaIsim = "Fatma " + soyadi, FiltreTuru = true });
            // The exact list shows the name search ignores the case and trailing space in
            // ayniIsim's first name and finds no other patient.
            Assert.Equal(new[] { kalan, giden, ayniIsim }, group.HastaListesi.Select(h => h.id));
            group = (HastaSelectByResponse)new HastaSelectByNameTransaction().ExecuteTransaction(new HastaSelectByRequest { HastaTCKN = tckn });
            Assert.Equal(new[] { kalan, giden }, group.HastaListesi.Select(h => h.id));

            // What hangs on the card that goes: a sale on its account, a movement, an item held in trust, a
            // report, a diagnosis group it shares with the card that stays, and one of its own.
            int urun = NewProduct("Birleşme ilacı " + UniqueNumber());
            int satis = NewSale(giden, urun, System.DateTime.Today, System.DateTime.Today.AddDays(10));
            // Clears any movement rows the two cards already have, so the sum checked after the
            // merge covers only the two rows below: 40 + 60 = 100.
            Scalar("delete from ralsarel_tbl_cari_hareket_v2 where cari_id in (@p0, @p1)", kalan, giden);
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, borc) values (@p0, 40), (@p1, 60)", kalan, giden);
            Scalar("insert into ralsarel_tbl_emanet (hasta_id, urun_id, gecerli_psf_tutar) values (@p0, @p1, 7)", giden, urun);
            Scalar("insert into ralsarel_tbl_hasta_raporlar (hasta_id, rapor_no) values (@p0, 'BR1')", giden);
            int ortak = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi) values ('Ortak') returning id");
            int kendi = Int("insert into ralsarel_tbl_hasta_teshis_grup (grup_ismi) values ('Kendi') returning id");
            // ortak is linked to both cards and kendi only to giden, so the merge has one shared
            // link and one to carry over.
            Scalar("insert into ralsarel_tbl_hasta_teshis_grup_eslestirme (teshis_grup_id, hasta_id) values (@p0, @p1), (@p0, @p2), (@p3, @p2)", ortak, kalan, giden, kendi);

            var card = Patient(kalan);
            // The card is edited before the merge, and the edit must be saved along with it.
            // IDList names kalan as well as giden.
            card.gsm1 = "05449998877";
            var merged = new HastaBirlestirTransaction().ExecuteTransaction(new HastaBirlestirRequest { Hasta = card, IDList = new List<int> { kalan, giden } });
            // The transaction's error text becomes the failure message.
            Assert.True(merged.IsTransactionSuccess, merged.ErrorMessageText);

            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_hasta where id = @p0", giden));
            var kept = Patient(kalan);
            Assert.Equal("05449998877", kept.gsm1);
            Assert.Equal(20m, kept.borc_bakiye);
            Assert.Equal(2m, kept.emanet_bakiye);
            Assert.Equal(kalan, Int("select hasta_id from ralsarel_tbl_satis_fatura where id = @p0", satis));
            Assert.Equal(kalan, Int("select cari_id from ralsarel_tbl_satis_fatura where id = @p0", satis));
            Assert.Equal(100, Int("select sum(borc) from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0", kalan));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_emanet where hasta_id = @p0", kalan));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_hasta_raporlar where hasta_id = @p0", kalan));
            // Exactly one ortak link shows that the link kalan and giden both held is not doubled
            // on kalan.
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_hasta_teshis_grup_eslestirme where hasta_id = @p0 and teshis_grup_id = @p1", kalan, ortak));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_hasta_teshis_grup_eslestirme where hasta_id = @p0 and teshis_grup_id = @p1", kalan, kendi));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_hasta_teshis_grup_eslestirme where hasta_id = @p0", giden));

            // The card that stays must exist.
            var missing = new HastaBirlestirTransaction().ExecuteTransaction(new HastaBirlestirRequest { Hasta = new ralsarel_tbl_cari_hasta { id = -1 }, IDList = new List<int> { ayniIsim } });
            // Id -1 is no stored card, so the merge must fail with a message, and ayniIsim, listed
            // for merging, must still exist afterwards.
            Assert.False(missing.IsTransactionSuccess);
            Assert.True(missing.HasErrorMessage);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_cari_hasta where id = @p0", ayniIsim));
        }

        [Fact]
        public void DuplicateDoctorsAreListedAndMergedWithTheirPrescriptions()
        {
            string tescil = "BT" + UniqueNumber(), soyadi = "Çift" + UniqueNumber();
            int kalan = Int("insert into ralsarel_tbl_cari_doktor (adi, soyadi, doktor_diploma_tescil_no) values ('Emre', @p0, @p1) returning id", soyadi, tescil);
            int giden = Int("insert into ralsarel_tbl_cari_doktor (adi, soyadi, doktor_diploma_tescil_no) values ('Emre', @p0, @p1) returning id", soyadi, tescil);
            // A prescription that names giden as its doctor, to be repointed by the merge.
            int recete = Int("insert into ralsarel_tbl_satis_recete (fatura_id, doktor_id) values (0, @p0) returning id", giden);

            var duplicates = (ObjectSelectAllResponse)new DoktorCokluKayitSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Equal(new[] { kalan, giden }, duplicates.SelectedAllItem.Cast<ralsarel_tbl_cari_doktor>().Where(d => d.doktor_diploma_tescil_no == tescil).Select(d => d.id));
            // The trailing space in the first name still finds both doctors.
            var byName = (ObjectSelectAllResponse)new DoktorSelectByNameTransaction().ExecuteTransaction(new DoktorSelectFilteredRequest { adi = "Emre ", soyadi = soyadi });
            Assert.Equal(new[] { kalan, giden }, byName.SelectedAllItem.Cast<ralsarel_tbl_cari_doktor>().Select(d => d.id));

            // First() is kalan, because the previous assert fixed the order as kalan, giden.
            var card = byName.SelectedAllItem.Cast<ralsarel_tbl_cari_doktor>().First();
            card.brans = "Dahiliye";
            // Unlike the patient merge, IDList holds only giden; the request also carries the
            // edited branch.
            Assert.True(new DoktorBirlestirTransaction().ExecuteTransaction(new DoktorBirlestirRequest { Doktor = card, IDList = new List<int> { giden } }).IsTransactionSuccess);
            Assert.Equal(kalan, Int("select doktor_id from ralsarel_tbl_satis_recete where id = @p0", recete));
            Assert.Equal("Dahiliye", Scalar("select brans from ralsarel_tbl_cari_doktor where id = @p0", kalan));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_doktor where id = @p0", giden));
        }

        [Fact]
        public void DuplicateHealthFacilitiesAreListedAndMergedWithTheirPrescriptions()
        {
            string no = "7" + UniqueNumber(), ad = "Merkez Poliklinik " + UniqueNumber();
            int kalan = Int("insert into ralsarel_tbl_cari_hastane (hastaneno, hastaneadi) values (@p0, @p1) returning id", no, ad);
            // giden's name carries an extra suffix, yet it shares kalan's facility number.
            int giden = Int("insert into ralsarel_tbl_cari_hastane (hastaneno, hastaneadi) values (@p0, @p1) returning id", no, ad + " (eski)");
            int recete = Int("insert into ralsarel_tbl_satis_recete (fatura_id, hastane_id) values (0, @p0) returning id", giden);

            var duplicates = (ObjectSelectAllResponse)new SaglikTesisiCokluKayitSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Equal(new[] { kalan, giden }, duplicates.SelectedAllItem.Cast<ralsarel_tbl_cari_hastane>().Where(h => h.hastaneno == no).Select(h => h.id));
            var byName = (ObjectSelectAllResponse)new SaglikTesisiSelectByNameTransaction().ExecuteTransaction(new HastaneSelectFilteredRequest { hastane_adi = ad });
            // Searching by ad finds giden too, so the name search matches names that only start
            // with or contain the text.
            Assert.Equal(new[] { kalan, giden }, byName.SelectedAllItem.Cast<ralsarel_tbl_cari_hastane>().Select(h => h.id));

            var card = byName.SelectedAllItem.Cast<ralsarel_tbl_cari_hastane>().First();
            // Here IDList names kalan as well as giden.
            var response = new SaglikTesisiBirlestirTransaction().ExecuteTransaction(new SaglikTesisiRequest { SaglikTesisi = card, IDList = new List<int> { kalan, giden } });
            Assert.True(response.IsTransactionSuccess);
            Assert.Equal(kalan, Int("select hastane_id from ralsarel_tbl_satis_recete where id = @p0", recete));
            // After the merge, the same name search returns only kalan.
            Assert.Equal(new[] { kalan }, ((ObjectSelectAllResponse)new SaglikTesisiSelectByNameTransaction().ExecuteTransaction(
                new HastaneSelectFilteredRequest { hastane_adi = ad })).SelectedAllItem.Cast<ralsarel_tbl_cari_hastane>().Select(h => h.id));
        }
    }
}
