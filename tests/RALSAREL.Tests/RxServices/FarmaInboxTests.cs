/*
 * Checks the FarmaInbox transactions against the local RX services server and the notices they
 * keep in the database. The constructor runs before each test: it starts the server and saves the
 * Medula user name, the FarmaInbox password and oda_no. A test that clears the password therefore
 * leaves the next one unaffected. Each notice test seeds its own prescribed sale of this run's
 * product. The server answers from the data file RxServicesSupport wrote: type 1 is queued with
 * another pharmacy, type 2 has no queue, and the drug costs 45.60.
 */
using RALSAREL.Business.Transactions.Provizyon.FarmaInbox;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.StaticData;
using System;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.RxServices
{
    /// <summary>The FarmaInbox distribution service (stand-in) and the notices kept in the database.</summary>
    public class FarmaInboxTests
    {
        public FarmaInboxTests()
        {
            RxServicesSupport.Start();
            TestSupport.SaveSettings("medula_kullanici_adi", "ecz39", "farmainbox_sifre", "sifre39", "oda_no", "6");
        }

        /// <summary>
        /// Sends a notice for one prescription number with the given distribution type.
        /// </summary>
        private static FarmaInboxBildirimYapResponse Notify(string receteNo, int tip)
        {
            return new ReceteFarmaInboxBildirTransaction().ExecuteTransaction(new FarmaInboxBildirimYapRequest { ReceteNumarasi = receteNo, TevziTipi = tip }) as FarmaInboxBildirimYapResponse;
        }

        [Fact]
        public void TheTypesComeFromTheServiceOnlyWithAPassword()
        {
            // The types match the server's data file: ids 1 and 2, with type 1 queued at another
            // pharmacy.
            var tipler = FarmaInboxTipler.FarmaInboxReceteTipleri;
            Assert.Equal(new[] { "1", "2" }, tipler.Select(t => t.rtid));
            Assert.Equal("baska-eczane", tipler[0].siraKimde);
            Assert.True(int.TryParse(tipler[1].toplam, out _));

            // Once the password is cleared, no types are fetched and the list is empty.
            TestSupport.SaveSettings("farmainbox_sifre", "");
            Assert.Empty(FarmaInboxTipler.FarmaInboxReceteTipleri);
        }

        [Fact]
        public void ANoticeIsSentKeptListedAndCancelled()
        {
            string receteNo = "F" + RxServicesSupport.Run;
            // The prescription and drug dates fall in the same month, so the notice is sent.
            RxServicesSupport.SeedPrescriptionSale(receteNo, new DateTime(2026, 12, 1), new DateTime(2026, 12, 3));

            var sent = Notify(receteNo, 2);
            Assert.True(sent.IsTransactionSuccess && sent.BildirimBasarili, sent.IslemMesaj);
            Assert.Equal("Reçete Bildirimi Başarılı", sent.IslemMesaj);
            // The amount is the price of the one drug line, 45.60 as in the server's data.
            Assert.Equal(45.60m, sent.ReceteTutar);

            var stored = new FarmaInboxBildirimSelectByIslemNoTransaction().ExecuteTransaction(new FarmaInboxBildirimSelectByIslemNoRequest { ReceteNo = receteNo }) as FarmaInboxBildirimSelectByIslemNoResponse;
            Assert.Equal(sent.ReceteId, stored.Bildirim.bildirim_id);
            // The stored patient name is the seeded patient's first and last name.
            Assert.Equal("Ayşe Yılmaz", stored.Bildirim.hasta_adi);
            // The prescription page the service shows for the notice, and the drug line it returned.
            var page = new FarmaInboxBildirimTevziReceteSelectByReceteNoTransaction().ExecuteTransaction(new FarmaInboxBildirimSelectByIslemNoRequest { ReceteNo = receteNo }) as FarmaInboxBildirimTevziReceteSelectByIslemNoResponse;
            Assert.Contains(receteNo, page.TevziHtml);
            // The page also shows the seeded patient's TCKN.
            Assert.Contains("10000000146", page.TevziHtml);
            Assert.Equal(45.60m, TestSupport.Scalar("select k.bildirim_tutar from ralsarel_tbl_farmainbox_bildirim_kalem k join ralsarel_tbl_farmainbox_bildirim b on b.id = k.farmainbox_bildirim_id where b.recete_numarasi = @p0", receteNo));
            var listed = new FarmaInboxBildirimSelectFilteredTransaction().ExecuteTransaction(new FarmaInboxBildirimSelectFilteredRequest { StartDate = DateTime.Today, EndDate = DateTime.Today, BildirimTipi = 2 }) as FarmaInboxBildirimSelectFilteredResponse;
            Assert.Contains(listed.BildirimList, b => b.islem_no == receteNo);

            // A second notice for the same prescription is refused.
            var again = Notify(receteNo, 2);
            Assert.False(again.BildirimBasarili);
            Assert.Equal("Reçete Daha Önce Bildirilmiş", again.IslemMesaj);

            var cancelled = new FarmaInboxIptalBildirTransaction().ExecuteTransaction(new FarmaInboxIptalBildirimRequest { ReceteNumarasi = receteNo }) as FarmaInboxIptalBildirimResponse;
            Assert.True(cancelled.ReceteIptalBasarili);
            // After the cancel, the status check finds no notice.
            var check = new FarmaInboxBildirimDurumuKontrolTransaction().ExecuteTransaction(new FarmaInboxBildirimDurumuKontrolRequest { ReceteNumarasi = receteNo }) as FarmaInboxBildirimDurumuKontrolResponse;
            Assert.True(check.IsTransactionSuccess);
            Assert.Null(check.FarmaInboxBildirim);

            // Cancelling again is refused, and the message names the prescription.
            var refused = new FarmaInboxIptalBildirTransaction().ExecuteTransaction(new FarmaInboxIptalBildirimRequest { ReceteNumarasi = receteNo }) as FarmaInboxIptalBildirimResponse;
            Assert.False(refused.ReceteIptalBasarili);
            Assert.Contains(receteNo, refused.ErrorMessageText);
        }

        [Fact]
        public void ARefusedNoticeIsKeptAsFailedAndAnotherMonthsPrescriptionIsNotSent()
        {
            string receteNo = "S" + RxServicesSupport.Run;
            RxServicesSupport.SeedPrescriptionSale(receteNo, new DateTime(2026, 12, 1), new DateTime(2026, 12, 3));
            // Type 1 is queued with another pharmacy in the server's data. The service refuses the
            // notice, yet the transaction itself succeeds.
            var refused = Notify(receteNo, 1);
            Assert.True(refused.IsTransactionSuccess);
            Assert.False(refused.BildirimBasarili);
            Assert.Equal("Sıra sizde değil.", refused.IslemMesaj);
            // The refused notice is still stored, marked unsuccessful.
            Assert.Equal(false, TestSupport.Scalar("select bildirim_basarili from ralsarel_tbl_farmainbox_bildirim where recete_numarasi = @p0", receteNo));
            var check = new FarmaInboxBildirimDurumuKontrolTransaction().ExecuteTransaction(new FarmaInboxBildirimDurumuKontrolRequest { ReceteNumarasi = receteNo }) as FarmaInboxBildirimDurumuKontrolResponse;
            // The status check reports no notice for a refused one.
            Assert.Null(check.FarmaInboxBildirim);

            string oldReceteNo = "M" + RxServicesSupport.Run;
            // Prescribed on 28 November and dispensed on 3 December, in different months, so the
            // notice is not sent and no row is stored.
            RxServicesSupport.SeedPrescriptionSale(oldReceteNo, new DateTime(2026, 11, 28), new DateTime(2026, 12, 3));
            var otherMonth = Notify(oldReceteNo, 2);
            Assert.True(otherMonth.AyFarkiVar);
            Assert.False(otherMonth.BildirimBasarili);
            Assert.Null(TestSupport.Scalar("select id from ralsarel_tbl_farmainbox_bildirim where recete_numarasi = @p0", oldReceteNo));
        }
    }
}
