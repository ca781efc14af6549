/*
 * Checks the user audit log, the transaction log and the per-transaction time counters through
 * Run, as well as the views that describe the record a log entry points at. Logs wraps the
 * filtered select: it sets the user and target on every call, sends the operation types as a list
 * and opens the dates to their widest range. When nothing matches, the select returns null rather
 * than an empty list. Rows are seeded either through transactions or directly with Int and Scalar
 * using @p0-style parameters, and names and ids are made unique with Unique() or an epoch-derived
 * number.
 */
using RALSAREL.Business.Transactions.Authentication;
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Business.Transactions.Users;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Logs;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using RALSAREL.Common.Objects.BusinessMessages.Logs;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.UsersSettings.UsersSettingsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.UsersSettings
{
    /// <summary>The audit log: written after a transaction, listed, hidden and edited; the records it describes.</summary>
    public class LogTests
    {
        private readonly int _userId;

        public LogTests() => _userId = Connect();

        /// <summary>
        /// An empty operations array goes out as an empty list. The filter test shows that this
        /// applies no operation filter, since all three of its entries come back.
        /// </summary>
        static List<ralsarel_view_user_log> Logs(int userId, int targetId, params int[] operations) =>
            Run<UserLogSelectFilteredResponse, UserLogSelectFilteredTransaction>(new UserLogSelectFilteredRequest
            {
                user_id = userId, target_id = targetId, operation_type = operations.ToList(), start_date = DateTime.MinValue, end_date = DateTime.MaxValue
            }).LogList;

        /// <summary>
        /// A transaction that fills its log (adding a user) is logged once by the runner, under the
        /// session user and this computer; the entry is listed, edited and hidden.
        /// </summary>
        [Fact]
        public void ATransactionsAuditLogIsWrittenListedEditedAndHidden()
        {
            var user = new ralsarel_tbl_kullanicilar { kullanici_adi = "kayit" + Unique(), kullanici_sifre = "1", kullanici_tipi = 2, last_active_date = DateTime.Now };
            // The insert fills user.id, which is the target id the log entry is found by.
            var added = Run<ObjectInsertResponse, KullanicilarInsertTransaction>(new ObjectInsertRequest { InsertItem = user });
            Assert.True(added.IsTransactionSuccess);

            // Operation 45 is the type this insert is logged under, and Single shows it was logged
            // exactly once.
            var entry = Logs(_userId, user.id, 45).Single();
            // The entry records the new user's name, the transaction's class name, this machine
            // and the session user's name.
            Assert.Equal(new object[] { user.kullanici_adi, "KullanicilarInsertTransaction", Environment.MachineName, RALSAREL.Common.StaticData.Session.RalsarelSession.UserName },
                         new object[] { entry.obj_name, entry.transaction_name, entry.computer_name, entry.kullanici_adi });
            // A filter on a different operation finds nothing and gives null, not an empty list.
            Assert.Null(Logs(_userId, user.id, 44));

            // The edit copies every field of the entry and changes only aciklama.
            var edited = new ralsarel_tbl_user_log
            {
                user_id = entry.user_id, log_date = entry.log_date, operation_type = 45, target_id = entry.target_id, transaction_name = entry.transaction_name,
                aciklama = "düzeltildi", log_time = entry.log_time, obj_name = entry.obj_name, other = entry.other
            };
            Assert.True(Run<ObjectUpdateResponse, RalsarelUserLogUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = edited }).IsTransactionSuccess);
            Assert.Equal("düzeltildi", Logs(_userId, user.id, 45).Single().aciklama);

            // Hiding takes a list of log ids and a flag. The hidden entry is still listed, now
            // with pasif set.
            Assert.True(Run<RalsarelUserLogPasifUpdateResponse, RalsarelUserLogPasifUpdateTransaction>(new RalsarelUserLogPasifUpdateRequest { pasif = true, logIdList = new List<int> { entry.id } }).IsTransactionSuccess);
            Assert.True(Logs(_userId, user.id, 45).Single().pasif);
        }

        /// <summary>The list narrows by user, target, operations and dates; nothing found is not a success.</summary>
        [Fact]
        public void TheLogListIsFilteredByUserTargetOperationAndDate()
        {
            // Epoch milliseconds modulo 1e9 give each run its own target id.
            int target = Int("select (extract(epoch from now()) * 1000)::bigint % 1000000000");
            // Three entries are written: operation 20 today, operation 21 today and operation 20
            // ten days back. Together they give 3 rows for the target and 2 for operation 20.
            foreach (var (op, days) in new[] { (20, 0), (21, 0), (20, -10) })
            {
                var response = Run<UserLogResponse, UserLogInsertTransaction>(new UserLogRequest
                {
                    UserLog = new ralsarel_tbl_user_log { operation_type = op, target_id = target, log_date = DateTime.Now.AddDays(days), log_time = DateTime.Now, aciklama = "op " + op, obj_price = 2.5m }
                });
                Assert.True(response.IsTransactionSuccess);
            }

            Assert.Equal(3, Logs(_userId, target).Count);
            // User 0 drops the user filter, leaving only the target and operation filters.
            Assert.Equal(2, Logs(0, target, 20).Count);
            // No operation list is set, and a start date of yesterday leaves out the entry from
            // ten days back, so only today's two entries remain.
            var recent = Run<UserLogSelectFilteredResponse, UserLogSelectFilteredTransaction>(new UserLogSelectFilteredRequest
            {
                user_id = _userId, target_id = target, start_date = DateTime.Today.AddDays(-1), end_date = DateTime.MaxValue
            });
            // The descriptions are sorted because the list order is not asserted.
            Assert.Equal(new[] { "op 20", "op 21" }, recent.LogList.Select(l => l.aciklama).OrderBy(a => a));
            // obj_price comes back from the select as it was written.
            Assert.All(recent.LogList, l => Assert.Equal(2.5m, l.obj_price));

            var none = Run<UserLogSelectFilteredResponse, UserLogSelectFilteredTransaction>(new UserLogSelectFilteredRequest { user_id = _userId, target_id = target + 1, start_date = DateTime.MinValue, end_date = DateTime.MaxValue });
            // An empty result counts as a failure and carries a null list.
            Assert.False(none.IsTransactionSuccess);
            Assert.Null(none.LogList);
        }

        /// <summary>What the logs of purchases, account movements, sales and swaps say of their record.</summary>
        [Fact]
        public void TheLoggedRecordsAreDescribedWithTheirAccounts()
        {
            string u = Unique();
            int depo = Int("insert into ralsarel_tbl_cari_depo (depoadi) values (@p0) returning id", "Depo " + u);
            // The invoice is bound to the depot through cari_id, and the purchase-log view names
            // the depot in carikisaadi.
            int fatura = Int("insert into ralsarel_tbl_fatura (islem_tipi, fatura_tipi, cari_tipi, cari_id, fatura_no, toplam_brut_fiyat) values (1, 2, 2, @p0, @p1, 120) returning fatura_id", depo, "F" + u);
            var alis = Run<ObjectSelectByIdListResponse, UserLogAlisFaturaSelectByIdTransaction>(new ObjectSelectByIdListRequest { IdList = new List<int> { fatura } });
            var alisLog = ((List<ralsarel_view_alis_fatura_log>)alis.SelectedByIdListItem).Single();
            // fatura_tipi comes back as a short, which is why the expected value is cast.
            Assert.Equal(new object[] { "Depo " + u, "F" + u, (short)2, 120m }, new object[] { alisLog.carikisaadi, alisLog.fatura_no, alisLog.fatura_tipi, alisLog.toplam_brut_fiyat });

            int hasta = NewPatient("Fatma");
            // A movement of 75 is written with the patient as its account. The log view names the
            // account with a name that starts with "Fatma Test".
            int hareket = Int("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, islem_tipi, odeme_tipi, tutar, borc, doviz_turu) values (@p0, 3, 1, 75, 0, 'TL') returning id", hasta);
            var cari = (ralsarel_view_cari_hareket_log)Run<ObjectSelectByIdResponse, UserLogCariHareketSelectByIdTransaction>(new ObjectSelectByIdRequest { id = hareket }).SelectedByIdItem;
            Assert.StartsWith("Fatma Test", cari.carikisaadi);
            Assert.Equal(75m, cari.tutar);

            int satis = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, hasta_id, cari_id, hasta_payi, toplam_brut_fiyat) values (1, @p0, @p0, 40, 40) returning id", hasta);
            // The till payment of type 2 for 40 is what the sales-log view reports as odeme_tipi
            // and tutar.
            Scalar("insert into ralsarel_tbl_kasa_tahsilat (satis_fatura_id, cari_hasap_odeme_turu, cari_hesap_tutar) values (@p0, 2, 40)", satis);
            // This transaction takes a by-id request but returns its rows as an array in
            // SelectedAllItem; the one sale gives one row.
            var satisLog = ((ralsarel_view_satis_fatura_log[])Run<ObjectSelectAllResponse, UserLogSatisFaturaSelectByIdTransaction>(new ObjectSelectByIdRequest { id = satis }).SelectedAllItem).Single();
            Assert.Equal(new object[] { 2, 40m, false }, new object[] { satisLog.odeme_tipi, satisLog.tutar, satisLog.medulali });

            int eczane = Int("insert into ralsarel_tbl_cari_eczane (eczaneadi) values (@p0) returning id", "Eczane " + u);
            int urun = Int("insert into ralsarel_tbl_mustahzar_temel (urun_adi) values (@p0) returning urun_id", "Ürün " + u);
            // One swap with the pharmacy, one line of two units of the product and one QR code on
            // that line give the swap view one of each to describe.
            int takas = Int("insert into ralsarel_tbl_takas_fatura (eczane_id, takas_tipi, islem_sahibi) values (@p0, 1, 'Ali') returning id", eczane);
            int kalem = Int("insert into ralsarel_tbl_takas_fatura_kalem (takas_fatura_id, urun_id, adet) values (@p0, @p1, 2) returning id", takas, urun);
            int qr = Int("insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, seri_numarasi, urun_id) values ('08690000000001', @p0, @p1) returning qr_code_id", "S" + u, urun);
            Scalar("insert into ralsarel_tbl_takas_qr_code (takas_fatura_kalem_id, urun_id, qr_code_id) values (@p0, @p1, @p2)", kalem, urun, qr);
            var takasLog = (ralsarel_view_takas_log)Run<ObjectSelectByIdResponse, UserLogTakasSelectByIdTransaction>(new ObjectSelectByIdRequest { id = takas }).SelectedByIdItem;
            // The view builds takas_aciklama as the product name, " x " and the count, and
            // karekodbilgi as the GTIN, a space and the serial number.
            Assert.Equal(new object[] { "Eczane " + u, "Ürün " + u + " x 2", "08690000000001 S" + u, 1, "Ali" },
                         new object[] { takasLog.carikisaadi, takasLog.takas_aciklama, takasLog.karekodbilgi, takasLog.takas_tipi, takasLog.islem_sahibi });

            // An id of -1 matches no swap, and the by-id select reports failure.
            var missing = Run<ObjectSelectByIdResponse, UserLogTakasSelectByIdTransaction>(new ObjectSelectByIdRequest { id = -1 });
            Assert.False(missing.IsTransactionSuccess);
        }

        /// <summary>The transaction log and the counted times of transactions, which add up.</summary>
        [Fact]
        public void TransactionLogsAndTimesAreKept()
        {
            string name = "Islem" + Unique();
            Assert.True(Run<TransactionLogsInsertResponse, TransactionLogsInsertTransaction>(new TransactionLogsInsertRequest
            {
                transaction_ismi = name, transaction_request_header = "h", transaction_request = "{}", transaction_response = "{\"ok\":true}"
            }).IsTransactionSuccess);
            // The stored response text is read back exactly as it was sent.
            Assert.Equal("{\"ok\":true}", Scalar("select transaction_response from ralsarel_tbl_transaction_logs where transaction_ismi = @p0", name));

            // The three lists run in parallel by index: name gets 2 calls taking 30, and name +
            // "B" gets 1 call taking 5.
            var times = new TransactionTimesUpdateRequest { TransactionNames = new List<string> { name, name + "B" }, TransactionCounts = new List<int> { 2, 1 }, TransactionTimes = new List<int> { 30, 5 } };
            Assert.True(Run<TransactionTimesUpdateResponse, TransactionTimesUpdateTransaction>(times).IsTransactionSuccess);
            // Sending the same counts twice adds them up: for name, 2 + 2 = 4 calls and 30 + 30 =
            // 60, read back as "4/60".
            Run<TransactionTimesUpdateResponse, TransactionTimesUpdateTransaction>(times);
            Assert.Equal("4/60", Scalar("select transaction_sayi || '/' || transaction_sure from ralsarel_tbl_transaction_zaman where transaction_isim = @p0", name));
        }
    }
}
