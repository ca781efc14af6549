/*
 * Checks against the database what the e-prescription, provision and update-log transactions store
 * and read back. The constructor connects to the database for each test. Rows are kept apart by
 * values built from RxServicesSupport.Run, and setup and checks the transactions do not cover go
 * through TestSupport.Scalar with raw SQL and @p0-style parameters. The tests cover a queried
 * e-prescription through insert, note, delete and the record of its deletion, the query prefix
 * list, update notes by version, a summary invoice's linked sale invoices, claims users saved by
 * provision code, and the warning colour returned for prescriptions with and without a sale.
 */
using RALSAREL.Business.Transactions.ERecete;
using RALSAREL.Business.Transactions.Provizyon.Evnoro;
using RALSAREL.Business.Transactions.Provizyon.Mediclaim;
using RALSAREL.Business.Transactions.Provizyon.ProvizyonSistemleri;
using RALSAREL.Business.Transactions.UpdateLogs;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.BusinessMessages.Provizyon.Evnoro;
using RALSAREL.Common.BusinessMessages.Provizyon.ProvizyonSistemleri;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using RALSAREL.Common.Objects.BusinessMessages.ERecete;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.RxServices
{
    /// <summary>What the e-prescription, provision and update-note areas keep in the database.</summary>
    public class ServicesDatabaseTests
    {
        private readonly string run = RxServicesSupport.Run;

        public ServicesDatabaseTests()
        {
            TestSupport.ConnectDatabase();
        }

        /// <summary>
        /// Returns the stored queried e-prescriptions filtered by their deleted flag; calling it
        /// with false and with true shows which of the two lists a row is in.
        /// </summary>
        private static List<SorgulananEReceteBilgileri> Queried(bool silindi)
        {
            return (new SorgulananEReceteSelectTransaction().ExecuteTransaction(new SorgulananEReceteSelectObjectRequest { ereceteSilindi = silindi }) as SorgulananEReceteSelectObjectResponse).SorgulananEReceteListesi;
        }

        [Fact]
        public void AQueriedEPrescriptionIsKeptNotedAndDeleted()
        {
            // Substring(0, 6) throws ArgumentOutOfRangeException if run is shorter than six
            // characters.
            string no = "E" + run.Substring(0, 6);
            Assert.True(new SorgulananEReceteInsertTransaction().ExecuteTransaction(new SorgulananEReceteObjectInsertRequest
            {
                tcNo = "10000000146", ereceteNo = no, takipNo = "T" + run, adSoyad = "Ayşe Yılmaz",
                ereceteTarihi = new DateTime(2026, 12, 1), islemTarihi = DateTime.Now, ereceteSilindi = false
            }).IsTransactionSuccess);
            // The new row must be in the not-deleted list exactly once, and its id is kept for the
            // note update.
            var kept = Assert.Single(Queried(false), e => e.erecete_no == no);
            Assert.DoesNotContain(Queried(true), e => e.erecete_no == no);

            // A user row is inserted directly and its id taken from RETURNING, because the note
            // update stores a user id while the list reports that user's name in
            // recete_not_kullanici.
            int userId = Convert.ToInt32(TestSupport.Scalar("insert into ralsarel_tbl_kullanicilar (kullanici_adi) values (@p0) returning id", "not" + run));
            Assert.True(new SorgulananEReceteNotUpdateTransaction().ExecuteTransaction(new SorgulananEReceteNotUpdateObjectRequest { id = kept.id, not = "Hasta yarın gelecek", kullanici = userId }).IsTransactionSuccess);
            var noted = Queried(false).Single(e => e.id == kept.id);
            Assert.Equal("Hasta yarın gelecek", noted.recete_notu);
            Assert.Equal("not" + run, noted.recete_not_kullanici);

            // Deleting by ereceteNo and tcNo takes the row out of the not-deleted list.
            Assert.True(new SorgulananEReceteDeleteTransaction().ExecuteTransaction(new SorgulananEReceteDeleteObjectRequest { ereceteNo = no, tcNo = "10000000146" }).IsTransactionSuccess);
            Assert.DoesNotContain(Queried(false), e => e.erecete_no == no);

            // Recording the deletion is a separate step that writes one
            // ralsarel_tbl_silinen_erecete row keyed by the prescription number; count(*) comes
            // back as a 64-bit value, hence 1L.
            Assert.True(new SilinenEReceteInsertTransaction().ExecuteTransaction(new SilinenEReceteObjectInsertRequest { receteNo = no }).IsTransactionSuccess);
            Assert.Equal(1L, TestSupport.Scalar("select count(*) from ralsarel_tbl_silinen_erecete where islem_no = @p0", no));

            // The prefix is inserted only when it is absent, so repeated runs leave a single 3T
            // row; the select transaction takes no request.
            TestSupport.Scalar("insert into ralsarel_tbl_erecete_sorgu_prefix (prefix) select @p0 where not exists (select 1 from ralsarel_tbl_erecete_sorgu_prefix where prefix = @p0)", "3T");
            var prefixes = new ERecetePrefixSelectTransaction().ExecuteTransaction() as ERecetePrefixSelectByReceteNoResponse;
            Assert.Contains(prefixes.ERecetePrefixListesi, p => p.prefix == "3T");
        }

        [Fact]
        public void TheUpdateNotesAreListedByVersionNewestFirst()
        {
            // The two versions differ only in their last part, .1 and .2, so the newer one must
            // sort first.
            string older = "9." + run + ".1", newer = "9." + run + ".2";
            // The newer version gets two notes and the older one gets one, so the by-version query
            // must return both notes of the newer version and none of the older.
            TestSupport.Scalar("insert into ralsarel_tbl_update_logs (update_version, log_header, log_desctription) values (@p0, 'Eski', 'a'), (@p1, 'Yeni', 'b'), (@p1, 'Yeni 2', 'c')", older, newer);

            var versions = new UpdateLogsSelectVersionsTransaction().ExecuteTransaction() as UpdateLogsVersionsResponse;
            // Index 0 must hold the newer version, so the ordering has to put 9.<run>.2 ahead of
            // every other stored version.
            Assert.Equal(newer, versions.update_version[0]);
            Assert.Contains(older, versions.update_version);

            var logs = new UpdateLogsSelectByVersionNumber().ExecuteTransaction(new UpdateLogsSelectByVersionNumerRequest { version_number = newer }) as UpdateLogsSelectByVersionNumerResponse;
            // Assert.Equal on sequences also checks order: Yeni must come before Yeni 2.
            Assert.Equal(new[] { "Yeni", "Yeni 2" }, logs.updateLogs.Select(l => l.log_header));
        }

        [Fact]
        public void ASummaryInvoiceKeepsItsSaleInvoicesUntilDeleted()
        {
            // The first eight characters of run are parsed as the summary id; eight digits are at
            // most 99,999,999, which fits in an int.
            int icmal = int.Parse(run.Substring(0, 8));
            // Sale invoice ids 11 and 12 are linked to the summary, read back in that order, and
            // then all removed by one delete keyed on IcmalId.
            Assert.True(new EvnoroIcmalFaturalarInsertTransaction().ExecuteTransaction(new EvnoroIcmalFaturalarInsertRequest { icmal_id = icmal, faturaListesi = new List<int> { 11, 12 } }).IsTransactionSuccess);
            var kept = new EvnoroIcmalFaturalarSelectAllTransaction().ExecuteTransaction(new EvnoroIcmalFaturalarSelectAllRequest { IcmalId = icmal }) as EvnoroIcmalFaturalarSelectAllResponse;
            Assert.Equal(new[] { 11, 12 }, kept.IcmalFaturalarListe.Select(f => f.ralsarel_satis_fatura_id));

            Assert.True(new EvnoroIcmalFaturalarDeleteTransaction().ExecuteTransaction(new EvnoroIcmalFaturalarDeleteRequest { IcmalId = icmal }).IsTransactionSuccess);
            kept = new EvnoroIcmalFaturalarSelectAllTransaction().ExecuteTransaction(new EvnoroIcmalFaturalarSelectAllRequest { IcmalId = icmal }) as EvnoroIcmalFaturalarSelectAllResponse;
            Assert.Empty(kept.IcmalFaturalarListe);
        }

        [Fact]
        public void TheClaimsUsersAreSavedByProvisionCodeAndReplaced()
        {
            string kod = "KOD" + run;
            // The three lists are read in parallel: code i is saved with user name i and password
            // i, so kod gets u1/s1 and kod + "B" gets u2/s2.
            var request = new MediclaimKullaniciBilgileriUpdateRequest { ProvizyonKodlar = new List<string> { kod, kod + "B" }, ProvizyonKullaniciAdlari = new List<string> { "u1", "u2" }, ProvizyonSifreleri = new List<string> { "s1", "s2" } };
            new MediclaimKullaniciBilgileriUpdateTransaction().ExecuteTransaction(request);
            // The second call names only kod, so kod moves to u3/s3 while kod + "B" keeps u2/s2.
            request = new MediclaimKullaniciBilgileriUpdateRequest { ProvizyonKodlar = new List<string> { kod }, ProvizyonKullaniciAdlari = new List<string> { "u3" }, ProvizyonSifreleri = new List<string> { "s3" } };
            Assert.True(new MediclaimKullaniciBilgileriUpdateTransaction().ExecuteTransaction(request).IsTransactionSuccess);
            // A code given twice makes the procedure fail, and nothing is saved.
            request.ProvizyonKodlar = new List<string> { kod + "B", kod + "B" };
            request.ProvizyonKullaniciAdlari = request.ProvizyonSifreleri = new List<string> { "x", "y" };
            Assert.False(new MediclaimKullaniciBilgileriUpdateTransaction().ExecuteTransaction(request).IsTransactionSuccess);
            // After the failed call each code still holds its last successful values, which shows
            // that the failing call wrote nothing for either code.
            Assert.Equal("u3/s3", TestSupport.Scalar("select kullanici_adi || '/' || sifre from ralsarel_tbl_provizyon_kullanici_bilgileri where provizyon_kodu = @p0", kod));
            Assert.Equal("u2/s2", TestSupport.Scalar("select kullanici_adi || '/' || sifre from ralsarel_tbl_provizyon_kullanici_bilgileri where provizyon_kodu = @p0", kod + "B"));
        }

        [Fact]
        public void APrescriptionWithASaleIsMarkedWritten()
        {
            string sold = "W" + run;
            // Only the "W" number gets a sale; the "N" number sent below has none.
            RxServicesSupport.SeedPrescriptionSale(sold, new DateTime(2026, 12, 1), new DateTime(2026, 12, 1));
            var response = new OzelSaglikSigortaReceteUyariTransaction().ExecuteTransaction(new ProvizyonReceteUyariRequest { ReceteNumarasi = new List<string> { sold, "N" + run } }) as ProvizyonReceteUyariResponse;
            // One colour comes back for each number, in request order: #6FB576 for the number with
            // a sale and #D2465E for the one without.
            Assert.Equal(new[] { "#6FB576", "#D2465E" }, response.Uyari.Select(u => u.Renk));
        }
    }
}
