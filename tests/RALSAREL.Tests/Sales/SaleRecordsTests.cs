/*
 * Checks the records that hang on a sale: courier notes, institution invoices, account movements
 * and balances. Most tests first make their own sale, either through NewSale or through raw SQL
 * inserts. They then drive business transactions through Run and check both the typed responses
 * and the database rows, read back with Scalar and Int. Several tests must run their calls in
 * order, for example add, edit and then delete a courier note, or invoice, close and then cancel
 * an institution invoice. xUnit creates a new instance for each test, so the constructor connects
 * before every test method.
 */
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.Sales.SalesSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>What hangs on sales: couriers, institution invoices, account balances.</summary>
    public class SaleRecordsTests
    {
        public SaleRecordsTests() => ConnectDatabase();

        /// <summary>
        /// Creates a patient and a prescription sale of one line, quantity 1 at 50, and returns the
        /// sale id; the out parameter hands back the patient id for tests that write account rows.
        /// The "K" + Unique() transaction number keeps each call distinct, because SaleTests shows
        /// that a second sale with an existing transaction number is refused as a duplicate.
        /// </summary>
        private static int NewSale(out int hasta)
        {
            hasta = NewPatient();
            // The failure message of the assertion is the response's error text, so a failed save
            // shows why it failed.
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(ReceteliSatis(hasta, "K" + Unique(), Kalem(NewProduct(), 1, 50m)));
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            return saved.SatisFaturaId;
        }

        [Fact]
        public void ACourierRecordIsAddedListedEditedAndDeleted()
        {
            int satisId = NewSale(out _);
            var added = Run<ObjectInsertResponse, SatisKuryeInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_satis_kurye { satis_id = satisId, baslik = "Kurye", icerik = "Adrese teslim" } });
            // InsertedItem is typed as object; the cast exposes the id the insert assigned, and
            // the same object is then edited and sent back for the update.
            var kurye = (ralsarel_tbl_satis_kurye)added.InsertedItem;
            Assert.True(kurye.id > 0);

            kurye.icerik = "Kapıya teslim";
            Assert.True(Run<ObjectUpdateResponse, SatisKuryeUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = kurye }).IsTransactionSuccess);
            // The select takes the sale id, not the courier id, and lists every courier row of
            // that sale; Single also asserts there is exactly one.
            var listed = Run<ObjectSelectAllResponse, SatisKuryeSelectTransaction>(new ObjectSelectByIdRequest { id = satisId });
            Assert.Equal("Kapıya teslim", ((ralsarel_tbl_satis_kurye)listed.SelectedAllItem.Single()).icerik);

            Assert.True(Run<ObjectDeleteResponse, SatisKuryeDeleteTransaction>(new ObjectDeleteRequest { id = kurye.id }).IsTransactionSuccess);
            // After the delete, SelectedAllItem can come back null when nothing is found, so the
            // ?? turns both null and empty into an empty array for Assert.Empty.
            Assert.Empty(Run<ObjectSelectAllResponse, SatisKuryeSelectTransaction>(new ObjectSelectByIdRequest { id = satisId }).SelectedAllItem ?? new object[0]);
        }

        /// <summary>
        /// Sale id 0 matches no sale, and the test requires a successful response with no invoices
        /// rather than a failed one.
        /// </summary>
        [Fact]
        public void ASaleWithoutTillInvoicesGetsAnEmptyAnswerNotAFailure() =>
            Assert.True(Run<SatisPosFaturaGetirResponse, SatisPosFaturaGetirTransaction>(new SatisPosFaturaGetirRequest { SatisFaturaId = 0 }).IsTransactionSuccess);

        [Fact]
        public void ACourierRecordIsDeletedOnlyWithTheDeletePermission()
        {
            var added = Run<ObjectInsertResponse, SatisKuryeInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_satis_kurye { satis_id = NewSale(out _), baslik = "Kurye", icerik = "Adrese teslim" } });
            int id = ((ralsarel_tbl_satis_kurye)added.InsertedItem).id;
            // The granted function allows add but not delete for the courier delete transaction's
            // FunctionType, and the using block limits that grant to the steps inside it.
            using (OnlyPermission(new AuthenticationFunction { FunctionType = new SatisKuryeDeleteTransaction().FunctionType, OpAdd = true, OpDelete = false }))
            {
                Tipler.BuildData();
                // TransactionHelper.Execute is called directly instead of Run, so the test can
                // read AuthenticationSuccess on the refused response.
                var refused = RALSAREL.Common.TransactionHelper.BaseHelpers.TransactionHelper.Execute<SatisKuryeDeleteTransaction>(new ObjectDeleteRequest { id = id });
                Assert.False(refused.AuthenticationSuccess);
                // The row count of 1 proves the refused delete left the courier row in place.
                Assert.Equal(1, Int("select count(*) from ralsarel_tbl_satis_kurye where id = @p0", id));
            }
        }

        [Fact]
        public void AnInstitutionInvoiceBillsPrescriptionsAndIsCancelled()
        {
            int satisId = NewSale(out _);
            // The prescription's transaction number is read from the satis_recete row whose
            // fatura_id is this sale, because later lookups go by that number.
            string faturaNo = "KF" + Unique(), islemNo = (string)Scalar("select islem_no from ralsarel_tbl_satis_recete where fatura_id = @p0", satisId);
            // The invoice bills this one sale's prescription, with gross and net of 50, the same
            // as the sale's single line.
            var saved = Run<KurumFaturaInsertUpdateResponse, SatisKurumFaturaInsertTransaction>(new KurumFaturaInsertUpdateRequest
            {
                SatisFaturaIdList = new List<int> { satisId },
                KurumFaturaBilgi = new ralsarel_tbl_kurum_fatura { fatura_no = faturaNo, fatura_turu = "Kurum", islem_tarihi = DateTime.Today, fatura_tarihi = DateTime.Today, toplam_brut_fiyat = 50m, net_odenecek_tutar = 50m },
                KesilenFaturaBilgi = new ralsarel_tbl_kesilen_fatura { adres = "Ankara", islem_tipi = 3 }
            });
            int faturaId = saved.KurumFaturaBilgi.id;
            Assert.True(faturaId > 0);

            var byIslemNo = Run<KurumFaturaSelectResponse, KurumFaturaSelectByIslemNoTransaction>(new KurumFaturaSelectRequest { IslemNo = islemNo });
            Assert.Equal(faturaNo, byIslemNo.KurumFaturaBilgisi.fatura_no);
            var all = Run<ObjectSelectAllResponse, KurumFaturaSelectAllTransaction>(new ObjectSelectByIdRequest());
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_view_kurum_fatura>(), f => f.id == faturaId);
            // Listing the prescriptions under the invoice must return exactly the one billed,
            // identified by its transaction number.
            var recetes = Run<ObjectSelectAllResponse, ReceteSelectByKurumFaturaTransaction>(new ObjectSelectByIdRequest { id = faturaId });
            Assert.Equal(islemNo, recetes.SelectedAllItem.Cast<ralsarel_view_recete_rapor>().Single().islem_no);
            Assert.True(Run<KurumFaturaKapatildiResponse, KurumFaturaKapatildiUpdateTransaction>(new KurumFaturaKapatildiRequest { id = faturaId, kapatildi_mi = true }).IsTransactionSuccess);

            // The check passes for the sale on this invoice under its number, not under another invoice's number.
            var same = Run<KurumFaturaKontrolResponse, SatisTopluFaturaKontrolTransaction>(new KurumFaturaKontrolRequest { FaturaNo = faturaNo, SatisFaturaIdList = new List<int> { satisId } });
            Assert.True(same.IsValid);
            // A second invoice row carrying the same number is inserted directly, so that the next
            // check meets a number already taken by another invoice.
            Scalar("insert into ralsarel_tbl_kurum_fatura (fatura_no) values (@p0)", faturaNo);
            var clash = Run<KurumFaturaKontrolResponse, SatisTopluFaturaKontrolTransaction>(new KurumFaturaKontrolRequest { FaturaNo = faturaNo, SatisFaturaIdList = new List<int> { satisId } });
            Assert.False(clash.IsValid);

            // Cancelling succeeds once; the repeat on the same id must fail, and afterwards the
            // prescription no longer finds an invoice and its kurum_fatura_id is reset to 0.
            var cancelled = Run<KurumFaturaPaketIptalResponse, SatisKurumFaturaIptalTransaction>(new KurumFaturaPaketIptalRequest { FaturaId = faturaId });
            Assert.True(cancelled.IsTransactionSuccess);
            Assert.False(Run<KurumFaturaPaketIptalResponse, SatisKurumFaturaIptalTransaction>(new KurumFaturaPaketIptalRequest { FaturaId = faturaId }).IsTransactionSuccess);
            Assert.Null(Run<KurumFaturaSelectResponse, KurumFaturaSelectByIslemNoTransaction>(new KurumFaturaSelectRequest { IslemNo = islemNo }).KurumFaturaBilgisi);
            Assert.Equal(0, Int("select kurum_fatura_id from ralsarel_tbl_satis_recete where fatura_id = @p0", satisId));
        }

        [Fact]
        public void EditingASalesPaymentsWithoutNamingAnAccountKeepsTheSalesAccount()
        {
            int hasta = NewPatient();
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(hasta, Kalem(NewProduct(), 1, 25m)));
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);

            // SatisCariId is 0 here while the sale was saved for the patient; the assertion below
            // shows that the sale's cari_id still holds the patient id after the edit.
            var edited = Run<SatisHastaCariHareketDuzenleResponse, SatisHastaCariHareketDuzenleTransaction>(new SatisHastaCariHareketDuzenleRequest
            {
                SatisFaturaId = saved.SatisFaturaId, SatisCariId = 0, HastaPayi = 25m,
                SatisCariHareket = new List<ralsarel_tbl_cari_hareket_v2> { new ralsarel_tbl_cari_hareket_v2 { cari_id = hasta, islem_tipi = 2, odeme_tipi = 1, tutar = 25m, tarih = DateTime.Now, islem_tarihi = DateTime.Now } }
            });
            Assert.True(edited.IsTransactionSuccess, edited.ErrorMessageText);
            Assert.Equal(hasta, Int("select cari_id from ralsarel_tbl_satis_fatura where id = @p0", saved.SatisFaturaId));
        }

        [Fact]
        public void EditingThePaymentsOfAPrescriptionSaleWithoutMedulaKeepsThePatientShareAsDebt()
        {
            int hasta = NewPatient();
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(ReceteliSatis(hasta, "K" + Unique(), Kalem(NewProduct(), 1, 40m)));
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);

            // The only movement sent is a payment of 40 with odeme_tipi 1, the full sale amount.
            var edited = Run<SatisHastaCariHareketDuzenleResponse, SatisHastaCariHareketDuzenleTransaction>(new SatisHastaCariHareketDuzenleRequest
            {
                SatisFaturaId = saved.SatisFaturaId,
                SatisCariHareket = new List<ralsarel_tbl_cari_hareket_v2> { new ralsarel_tbl_cari_hareket_v2 { cari_id = hasta, islem_tipi = 2, odeme_tipi = 1, tutar = 40m, tarih = DateTime.Now, islem_tarihi = DateTime.Now } }
            });
            Assert.True(edited.IsTransactionSuccess, edited.ErrorMessageText);
            // Summing borc for this patient and this sale still gives 40, so the debt row survives
            // the payment edit instead of being replaced by it.
            Assert.Equal(40m, Scalar("select sum(borc) from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0 and islem_id = @p1", hasta, saved.SatisFaturaId));
        }

        [Fact]
        public void BalancesSumDebtsAndPayments()
        {
            int hasta = NewPatient();
            // A sale of 100 paid 30 in cash and 20 by card; a manual debt of 10.
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tarihi, islem_tipi, islem_id, borc, odeme_tipi, tutar) values " +
                   "(@p0, now(), now(), 2, -1, 100, 0, 0), (@p0, now(), now(), 2, -1, 0, 1, 30), (@p0, now(), now(), 2, -1, 0, 2, 20), (@p0, now(), now(), 3, 0, 10, 0, 10)", hasta);

            // Worked numbers: borc is 100 + 10 = 110, cash 30 (odeme_tipi 1), card 20 (odeme_tipi
            // 2), and the balance is 110 − 30 − 20 = 60. The tutar of 10 on the manual odeme_tipi
            // 0 row is not counted as a payment, as the asserted 60 shows.
            var bakiye = (ralsarel_view_borc_alacak)Run<ObjectSelectAllResponse, BorcAlacakSelectAllTransaction>(new ObjectSelectByIdRequest { id = hasta }).SelectedAllItem.Single();
            Assert.Equal(110m, bakiye.borc);
            Assert.Equal(30m, bakiye.nakit);
            Assert.Equal(20m, bakiye.kredi_karti);
            Assert.Equal(60m, bakiye.bakiye);
            Assert.Equal("Borçlu", bakiye.bakiye_text);
            Assert.Equal(5, bakiye.cari_tipi);

            // Wraps the filtered balance query; a null SelectedAllItem becomes an empty array, so
            // Assert.Single and Assert.Empty work in every case.
            Func<CariBakiyeFilteredRequest, object[]> filtered = r => Run<ObjectSelectAllResponse, CariBakiyeFilteredSelectAllTransaction>(r).SelectedAllItem ?? new object[0];
            // With alacak_borc_tumu 2 and a minimum of 50, the balance of 60 qualifies and returns
            // one row.
            Assert.Single(filtered(new CariBakiyeFilteredRequest { cari_id = hasta, alacak_borc_tumu = 2, min_tutar = 50m }));
            // With alacak_borc_tumu 1, this patient's balance of 60 in debt returns no row.
            Assert.Empty(filtered(new CariBakiyeFilteredRequest { cari_id = hasta, alacak_borc_tumu = 1 }));
            // A maximum of 50 excludes the balance of 60.
            Assert.Empty(filtered(new CariBakiyeFilteredRequest { cari_id = hasta, max_tutar = 50m }));
        }

        [Fact]
        public void ABulkSaleIsRecordedAndBulkTransferredPrescriptionsTakeTheirDebtAndPayment()
        {
            var bulk = Run<ObjectInsertResponse, TopluSatisInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_toplu_satis { islem_tarihi = DateTime.Now } });
            // For this insert, InsertedItem holds the new bulk sale id, which converts to an int
            // above 0.
            Assert.True(Convert.ToInt32(bulk.InsertedItem) > 0);

            int satisId = NewSale(out int hasta);
            string islemNo = (string)Scalar("select islem_no from ralsarel_tbl_satis_recete where fatura_id = @p0", satisId);
            // A debt row of 50 with odeme_tipi 0 is attached to the sale, so the bulk debt edit
            // has an amount to change.
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tipi, islem_id, borc, odeme_tipi) values (@p0, now(), 2, @p1, 50, 0)", hasta, satisId);

            // The bulk debt edit sets this prescription's amount to 40; the assertion further down
            // finds the odeme_tipi 0 row's borc changed from 50 to 40.
            Assert.True(Run<RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaTopluAktarimBorcDuzenleResponse, MedulaTopluAktarimBorcDuzenleTransaction>(
                new RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaTopluAktarimBorcDuzenleRequest { ReceteNoList = new List<string> { islemNo }, ReceteTutarList = new List<decimal> { 40m } }).IsTransactionSuccess);
            // Naming the prescription for a card payment creates an odeme_tipi 2 row whose tutar
            // matches the edited debt of 40, not the original 50.
            Assert.True(Run<RALSAREL.Common.BusinessMessages.MedulaObjects.TopluAktarimOdemeDuzenleResponse, TopluAktarimOdemeDuzenleTransaction>(
                new RALSAREL.Common.BusinessMessages.MedulaObjects.TopluAktarimOdemeDuzenleRequest { KrediKartiKaydedilecekReceteler = new List<string> { islemNo } }).IsTransactionSuccess);

            var hareketler = Run<ObjectSelectByIdResponse, SatisCariHareketSelectBySatisIdTransaction>(new ObjectSelectByIdRequest { id = satisId });
            var list = (List<ralsarel_tbl_cari_hareket_v2>)hareketler.SelectedByIdItem;
            Assert.Equal(40m, list.Single(h => h.odeme_tipi == 0).borc);
            Assert.Equal(40m, list.Single(h => h.odeme_tipi == 2).tutar);
            // The cumulative payment view of the sale then holds a single payment of 40.
            var kumulatif = Run<SatisOdemeBilgiGetirResponse, SatisOdemeKumulatifSelectTransaction>(new SatisOdemeBilgiGetirRequest { SatisFaturaId = satisId });
            Assert.Equal(40m, kumulatif.OdemeBilgi.Single().tutar);
        }
    }
}
