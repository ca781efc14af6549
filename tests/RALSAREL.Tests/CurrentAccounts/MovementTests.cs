/*
 * Runs account movements through the current-account transactions and checks both the rows stored
 * and the balances that follow. The constructor connects, adds a fresh user and makes it the
 * session user, because the edit and return checks expect movements stamped with that user;
 * Dispose puts the earlier user back. Tests seed patients, sales and warehouses with plain SQL and
 * write movements either with plain SQL or through the insert transactions. They then read the
 * movements back through the select, statement and cheque-and-bond transactions. Balance reads the
 * account view after a step, so each expected amount follows from every movement written so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Current;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.Session;
using Xunit;
using static RALSAREL.Tests.CurrentAccounts.CurrentAccountsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>
    /// Account movements through their transactions: entered, found, edited, returned and deleted, and what
    /// they make of the account's balance, statements, cheques and bonds.
    /// </summary>
    public class MovementTests : IDisposable
    {
        /// <summary>
        /// Taken by the field initializer before the constructor changes the session, so Dispose
        /// can restore it for whatever runs next.
        /// </summary>
        private readonly int previousUser = RalsarelSession.UserId;
        private readonly int userId;

        public MovementTests()
        {
            TestSupport.ConnectDatabase();
            // A user with a unique name for each test instance, so reruns against the same
            // database do not clash.
            userId = Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi, kullanici_sifre) values (@p0, '1') returning id", "cari" + UniqueNumber());
            // The edited and the returned movements are later expected to carry this id in
            // user_id.
            RalsarelSession.SetUserId(userId);
        }

        public void Dispose() => RalsarelSession.SetUserId(previousUser);

        /// <summary>
        /// Reads the account as the view shows it, through the same select-by-id transaction the
        /// application uses.
        /// </summary>
        private static ralsarel_view_cari Account(int id)
        {
            return (ralsarel_view_cari)((ObjectSelectByIdResponse)new CurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedByIdItem;
        }

        /// <summary>
        /// Debt balance less credit balance, so a positive result means the patient owes; for
        /// example, a debt of 100 and a payment of 30 give 70.
        /// </summary>
        private static decimal Balance(int id)
        {
            var cari = Account(id);
            return cari.borc_bakiye - cari.alacak_bakiye;
        }

        [Fact]
        public void MovementsAreEnteredFoundEditedReturnedAndDeleted()
        {
            int hastaId = NewPatient("Hareket" + UniqueNumber());
            int satisId = NewSale(hastaId, 100, new DateTime(2024, 5, 2));
            // A debt of 100 and a cash payment of 30, both tied to the sale by islem_tipi 2 and
            // the sale's id.
            var borc = new ralsarel_tbl_cari_hareket_v2 { cari_id = hastaId, tarih = new DateTime(2024, 5, 2), islem_tarihi = new DateTime(2024, 5, 2), islem_tipi = 2, islem_id = satisId, borc = 100, aciklama = "SATIŞ" };
            var nakit = new ralsarel_tbl_cari_hareket_v2 { cari_id = hastaId, tarih = new DateTime(2024, 5, 2), islem_tarihi = new DateTime(2024, 5, 2), islem_tipi = 2, islem_id = satisId, odeme_tipi = 1, tutar = 30 };
            // Two movements at once, through the SQL text the code builds: each gets its new id back.
            var insert = Run<ObjectInsertResponse, CariHareketInsertTransaction>(new ObjectInsertRequest { InsertItem = new List<ralsarel_tbl_cari_hareket_v2> { borc, nakit } });
            Assert.True(insert.IsTransactionSuccess);
            // The second id is the larger, following the order the movements were listed in.
            Assert.True(borc.id > 0 && nakit.id > borc.id);
            // 100 owed less 30 paid.
            Assert.Equal(70m, Balance(hastaId));

            var byId = (ralsarel_tbl_cari_hareket_v2)((ObjectSelectByIdResponse)new CariHareketSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = nakit.id })).SelectedByIdItem;
            Assert.Equal(30m, byId.tutar);
            // A movement with no due date reads back as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, byId.vade_tarihi);
            var byAccount = (ObjectSelectByCurrentIdResponse)new CariHareketSelectByCurrentIdTransaction().ExecuteTransaction(new ObjectSelectByCurrentIdRequest { currentId = hastaId });
            // The account's movements come back in id order.
            Assert.Equal(new[] { borc.id, nakit.id }, ((ralsarel_tbl_cari_hareket_v2[])byAccount.SelectedByCurrentIdItems).Select(h => h.id));
            var bySale = (CariHareketSelectByIslemIdIslemTipiResponse)new CariHareketSelectByIslemIdIslemTipiTransaction().ExecuteTransaction(
                new CariHareketSelectByIslemIdIslemTipiRequest { islemId = satisId, islemTipi = 2 });
            Assert.Equal(new[] { borc.id, nakit.id }, bySale.cariHareket.Select(h => h.id));
            // Given the sale id, this transaction returns the sale's movements as a list, both of
            // them here.
            var forUpdate = (ObjectSelectByIdResponse)new CariHareketSelectSumTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = satisId });
            Assert.Equal(2, ((List<ralsarel_tbl_cari_hareket_v2>)forUpdate.SelectedByIdItem).Count);
            var owner = (ralsarel_view_cari)((ObjectSelectByIdResponse)new CariSelectByCariHareketTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = nakit.id })).SelectedByIdItem;
            Assert.Equal(hastaId, owner.id);
            // The test expects a patient account to report cari_tipi 5.
            Assert.Equal(5, owner.cari_tipi);

            // Edited: the payment becomes 40 and is stored under the session's user.
            byId.tutar = 40;
            Assert.True(Run<ObjectUpdateResponse, CariHareketUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = byId }).IsTransactionSuccess);
            // 100 - 40 = 60 once the payment is raised to 40.
            Assert.Equal(60m, Balance(hastaId));
            Assert.Equal(userId, Int("select user_id from ralsarel_tbl_cari_hareket_v2 where id = @p0", nakit.id));

            // Returned: a movement of the opposite amount by the session's user.
            var iade = Run<CariHareketIadeResponse, CariHareketIadeInsertTransaction>(new CariHareketIadeRequest { CariHareketId = nakit.id });
            Assert.True(iade.IsSuccess);
            // The return is the newest row of the account, with the amount reversed.
            Assert.Equal(-40m, Dec("select tutar from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0 and id > @p1", hastaId, nakit.id));
            Assert.Equal(userId, Int("select user_id from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0 and id > @p1", hastaId, nakit.id));
            // 100 - (40 - 40) = 100, because the return cancels the edited payment.
            Assert.Equal(100m, Balance(hastaId));

            // Deleted: kept among the deleted movements.
            Assert.True(Run<ObjectDeleteResponse, CurrentActionDeleteTransaction>(new ObjectDeleteRequest { id = nakit.id }).IsTransactionSuccess);
            // The deleted movement can no longer be selected, so the call reports failure.
            Assert.False(new CariHareketSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = nakit.id }).IsTransactionSuccess);
            // The copy in the deleted table keeps the amount the movement had when it was deleted.
            Assert.Equal(40m, Dec("select tutar from ralsarel_tbl_cari_hareket_deleted_v2 where id = @p0", nakit.id));
            // With the payment gone, only the debt of 100 and the return of -40 remain: 100 -
            // (-40) = 140.
            Assert.Equal(140m, Balance(hastaId));
        }

        [Fact]
        public void AListOfMovementsIsEnteredInPaymentOrderWithUnsetDatesLeftEmpty()
        {
            int hastaId = NewPatient("Liste" + UniqueNumber());
            // A payment of 25 (odeme_tipi 2) listed first and a debt of 80 with a due date listed
            // second, neither with a movement date of its own.
            var request = new CurrentActionListInsertRequest
            {
                cariHareketList = new List<ralsarel_tbl_cari_hareket_v2>
                {
                    new ralsarel_tbl_cari_hareket_v2 { cari_id = hastaId, islem_tipi = 3, odeme_tipi = 2, tutar = 25 },
                    new ralsarel_tbl_cari_hareket_v2 { cari_id = hastaId, islem_tipi = 3, borc = 80, vade_tarihi = new DateTime(2031, 1, 5) },
                }
            };
            Assert.True(Run<ObjectInsertResponse, CariHareketInsertListTransaction>(request).IsTransactionSuccess);
            var rows = (ralsarel_tbl_cari_hareket_v2[])((ObjectSelectByCurrentIdResponse)new CariHareketSelectByCurrentIdTransaction().ExecuteTransaction(
                new ObjectSelectByCurrentIdRequest { currentId = hastaId })).SelectedByCurrentIdItems;
            // Sorted by id, the debt of 80 comes before the payment of 25, although the request
            // lists it second.
            var ordered = rows.OrderBy(r => r.id).ToArray();
            Assert.Equal(new[] { 80m, 0m }, ordered.Select(r => r.borc));
            Assert.Equal(new DateTime(2031, 1, 5), ordered[0].vade_tarihi);
            // The unset date (sent as 1980-01-01) is stored as none; the record time is now.
            Assert.Equal(DateTime.MinValue, ordered[1].vade_tarihi);
            // islem_tarihi was not set in the request, yet the stored row carries today's date.
            Assert.Equal(DateTime.Today, ordered[1].islem_tarihi.Date);
            // 80 owed less 25 paid.
            Assert.Equal(55m, Balance(hastaId));
        }

        [Fact]
        public void StatementCarriesTheEarlierBalanceAndKeepsARunningBalance()
        {
            int hastaId = NewPatient("Ekstre" + UniqueNumber());
            // Four movements around a February–March period: a January debt of 100 before it, a
            // February payment of 30 and a March debt of 50 due April 1 inside it, and an April
            // debt of 999 after it.
            Movement(hastaId, new DateTime(2024, 1, 10), borc: 100, islemTipi: 2, islemId: 901);
            int odeme = Movement(hastaId, new DateTime(2024, 2, 5), tutar: 30, odemeTipi: 1);
            int vadeli = Movement(hastaId, new DateTime(2024, 3, 1), borc: 50, vade: new DateTime(2024, 4, 1));
            Movement(hastaId, new DateTime(2024, 4, 2), borc: 999);

            var request = new CariHareketSelectRequest { CariId = hastaId, IslemTarihiBaslangic = new DateTime(2024, 2, 1), IslemTarihiBitis = new DateTime(2024, 3, 31) };
            // The expected rows are the same with and without OncekiBakiyeIsle.
            foreach (bool oncekiBakiye in new[] { false, true })
            {
                request.OncekiBakiyeIsle = oncekiBakiye;
                var rows = (ralsarel_tmp_cari_dokum[])((ObjectSelectByCurrentIdResponse)new CariDokumSelectByCurrentIdTransaction().ExecuteTransaction(request)).SelectedByCurrentIdItems;
                // The January debt is folded into one DEVİR row with id 0, dated the day before
                // the period starts; the April debt of 999 does not appear.
                Assert.Equal(new[] { "DEVİR", "Manuel Giriş", "Manuel Giriş" }, rows.Select(r => r.aciklama));
                Assert.Equal(new DateTime(2024, 1, 31), rows[0].islem_tarihi);
                Assert.Equal(new[] { 0, odeme, vadeli }, rows.Select(r => r.id));
                Assert.Equal(new[] { 100m, 0m, 50m }, rows.Select(r => r.borc));
                Assert.Equal(new[] { 0m, 30m, 0m }, rows.Select(r => r.alacak));
                // The running balance goes 100, then 100 - 30 = 70, then 70 + 50 = 120, written
                // with a decimal comma and the (B) mark.
                Assert.Equal(new[] { "100,00 (B)", "70,00 (B)", "120,00 (B)" }, rows.Select(r => r.bakiye));
                Assert.Equal(120m, rows[2].borc_bakiye);
                // Payment type 1 reads as Nakit.
                Assert.Equal("Nakit", rows[1].odeme_tipi);
            }

            // A due-date bound leaves out what falls due after it; a movement without a due date stays.
            request.OncekiBakiyeIsle = false;
            // The March debt falls due on April 1, after this bound, so only the carry-over row
            // and the payment are left.
            request.VadeTarihiBitis = new DateTime(2024, 3, 15);
            var dueRows = (ralsarel_tmp_cari_dokum[])((ObjectSelectByCurrentIdResponse)new CariDokumSelectByCurrentIdTransaction().ExecuteTransaction(request)).SelectedByCurrentIdItems;
            Assert.Equal(new[] { 0, odeme }, dueRows.Select(r => r.id));
        }

        [Fact]
        public void SummaryStatementShowsOneRowATransaction()
        {
            int hastaId = NewPatient("Ozet" + UniqueNumber());
            int satisId = NewSale(hastaId, 100, new DateTime(2024, 6, 1));
            // The sale's debt of 100 and its payments of 30 in cash and 20 of type 2 all share one
            // time; a later separate payment of 50 follows.
            int borc = Movement(hastaId, new DateTime(2024, 6, 1, 10, 0, 0), borc: 100, islemTipi: 2, islemId: satisId);
            Movement(hastaId, new DateTime(2024, 6, 1, 10, 0, 0), tutar: 30, odemeTipi: 1, islemTipi: 2, islemId: satisId);
            Movement(hastaId, new DateTime(2024, 6, 1, 10, 0, 0), tutar: 20, odemeTipi: 2, islemTipi: 2, islemId: satisId);
            int manuel = Movement(hastaId, new DateTime(2024, 6, 9), tutar: 50, odemeTipi: 1);

            var rows = (ralsarel_tmp_cari_dokum[])((ObjectSelectByCurrentIdResponse)new CariDokumOzetSelectByCariIdTransaction().ExecuteTransaction(
                new CariHareketSelectRequest { CariId = hastaId, IslemTarihiBaslangic = new DateTime(2024, 6, 1), IslemTarihiBitis = new DateTime(2024, 6, 30) })).SelectedByCurrentIdItems;
            // The sale's three movements fold into one row that carries the debt row's id, and the
            // separate payment keeps its own row.
            Assert.Equal(new[] { borc, manuel }, rows.Select(r => r.id));
            Assert.Equal(satisId, rows[0].satis_fatura_id);
            Assert.Equal(satisId.ToString(), rows[0].islem_no);
            // Debt of 100; credit of 30 + 20 = 50 from both payments.
            Assert.Equal((100m, 50m), (rows[0].borc, rows[0].alacak));
            // The payment kinds of the folded row are joined into one text.
            Assert.Equal("Kredi Kartı, Nakit", rows[0].odeme_tipi);
            // After the separate payment the account is even: 100 - 50 - 50 = 0.
            Assert.Equal("0,00 (B)", rows[1].bakiye);
        }

        [Fact]
        public void SummaryStatementWithTheEarlierBalanceKeepsWhatFallsDueWithinBothBounds()
        {
            int hastaId = NewPatient("Vadeli" + UniqueNumber());
            // Debts due June 30, July 1, July 15 and August 1, all entered in June.
            Movement(hastaId, new DateTime(2024, 6, 1), borc: 10, vade: new DateTime(2024, 6, 30));
            int ilkGun = Movement(hastaId, new DateTime(2024, 6, 2), borc: 20, vade: new DateTime(2024, 7, 1));
            int icinde = Movement(hastaId, new DateTime(2024, 6, 3), borc: 30, vade: new DateTime(2024, 7, 15));
            Movement(hastaId, new DateTime(2024, 6, 4), borc: 40, vade: new DateTime(2024, 8, 1));

            var rows = (ralsarel_tmp_cari_dokum[])((ObjectSelectByCurrentIdResponse)new CariDokumOzetSelectByCariIdTransaction().ExecuteTransaction(new CariHareketSelectRequest
            {
                CariId = hastaId, IslemTarihiBaslangic = new DateTime(2024, 6, 1), IslemTarihiBitis = new DateTime(2024, 6, 30), OncekiBakiyeIsle = true,
                VadeTarihiBaslangic = new DateTime(2024, 7, 1), VadeTarihiBitis = new DateTime(2024, 7, 31)
            })).SelectedByCurrentIdItems;
            // Only the two due within July 1–31 are kept, July 1 included. With no movement before
            // June 1, the test expects no carry-over row either.
            Assert.Equal(new[] { ilkGun, icinde }, rows.Select(r => r.id));
        }

        [Fact]
        public void ChequesAndBondsAreListedByDueDateAndState()
        {
            // A warehouse account, seeded with plain SQL, holds the cheque and the bond.
            int depoId = Int("insert into ralsarel_tbl_cari_depo (depoadi) values (@p0) returning id", "Çekli Depo " + UniqueNumber());
            // A cheque (odeme_tipi 3) of -200 due September 1 and a bond (odeme_tipi 4) of -150
            // due October 1, both inside the August–December due window.
            int cek = Movement(depoId, new DateTime(2024, 7, 1), tutar: -200, odemeTipi: 3, vade: new DateTime(2024, 9, 1));
            int senet = Movement(depoId, new DateTime(2024, 7, 1), tutar: -150, odemeTipi: 4, vade: new DateTime(2024, 10, 1));
            var request = new CariHareketCekSenetDokumSelectFilteredRequest { CariId = depoId, VadeBaslangic = new DateTime(2024, 8, 1), VadeBitis = new DateTime(2024, 12, 31) };

            var both = (CariHareketCekSenetDokumSelectFilteredResponse)new CariHareketCekSenetDokumSelectFilteredTransaction().ExecuteTransaction(request);
            Assert.Equal(new[] { cek, senet }, both.HareketList.Select(h => h.hareket_id));
            Assert.Equal(new[] { "Çek", "Senet" }, both.HareketList.Select(h => h.odeme_tipi_aciklama));
            // With no state row written yet, both report state 0.
            Assert.All(both.HareketList, h => Assert.Equal(0, h.cek_senet_durum));
            // Cek limits the list to cheques.
            request.Cek = true;
            var cheques = (CariHareketCekSenetDokumSelectFilteredResponse)new CariHareketCekSenetDokumSelectFilteredTransaction().ExecuteTransaction(request);
            Assert.Equal(cek, Assert.Single(cheques.HareketList).hareket_id);
            // Each row carries the account's name.
            Assert.StartsWith("Çekli Depo", cheques.HareketList[0].cariadi);

            // The cheque is paid (1), then corrected to endorsed (4): one state a cheque.
            foreach (int durum in new[] { 1, 4 })
                Assert.True(new CekSenetTahsilatDurumInsertUpdateTransaction().ExecuteTransaction(new ObjectInsertRequest
                {
                    InsertItem = new ralsarel_tbl_cek_senet_durum { cari_hareket_id = cek, durum = durum, islem_tarihi = DateTime.Now }
                }).IsTransactionSuccess);
            // Two calls for the same cheque still leave one state row, so the second call replaces
            // the first state.
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_cek_senet_durum where cari_hareket_id = @p0", cek));
            request.CekSenetTahsilatDurum = 4;
            // Filtering by state 4 finds the cheque with its corrected state.
            Assert.Equal(cek, Assert.Single(((CariHareketCekSenetDokumSelectFilteredResponse)new CariHareketCekSenetDokumSelectFilteredTransaction().ExecuteTransaction(request)).HareketList).hareket_id);
            // Nothing in that state, or nothing due in the period: no list, and no failure.
            request.CekSenetTahsilatDurum = 1;
            // No cheque or bond has state 1 any more, yet the call succeeds.
            Assert.True(new CariHareketCekSenetDokumSelectFilteredTransaction().ExecuteTransaction(request).IsTransactionSuccess);
            request.CekSenetTahsilatDurum = 0;
            // With the due window ending August 31, neither the September cheque nor the October
            // bond falls inside it.
            request.VadeBitis = new DateTime(2024, 8, 31);
            Assert.True(new CariHareketCekSenetDokumSelectFilteredTransaction().ExecuteTransaction(request).IsTransactionSuccess);
        }
    }
}
