/*
 * Tests the till's collection flow: collections that wait at the till until a cashier closes them,
 * and the collection records that list the transactions and VAT they cover. Each test runs under a
 * new user made in the constructor and set as the session user, and Dispose puts the earlier
 * session user back. Waiting() reads the till screen and is used to check which collections are
 * still open after each step. The rows are seeded with SQL or written through the insert
 * transactions, and the close transactions act on a till row id, on a sale id, or on every waiting
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Business.Transactions.Ticari.TahsilatOdeme;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.BusinessMessages.Ticari.TahsilatOdeme;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.Session;
using Xunit;
using static RALSAREL.Tests.CurrentAccounts.CurrentAccountsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>
    /// The till's collections: a manual collection of an account and a sale's collection wait at the till
    /// until the cashier closes them (one, by sale, or all); a deleted sale comes back for approval; the
    /// collection and payment records with the transactions and product VAT they cover.
    /// </summary>
    public class TillTests : IDisposable
    {
        /// <summary>
        /// The session user is captured when the instance is built, before the constructor swaps in
        /// the test's own user.
        /// </summary>
        private readonly int previousUser = RalsarelSession.UserId;
        private readonly int userId;
        private readonly string userName = "kasa" + UniqueNumber();

        public TillTests()
        {
            TestSupport.ConnectDatabase();
            // A new user with a unique name lets the tests check that till rows carry this
            // cashier's id and name.
            userId = Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi, kullanici_sifre) values (@p0, '1') returning id", userName);
            RalsarelSession.SetUserId(userId);
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so the session user never leaks into the next test.
        /// </summary>
        public void Dispose() => RalsarelSession.SetUserId(previousUser);

        private static ralsarel_view_kasa_tahsilat_ekran[] Waiting()
        {
            // Success is asserted here, so every caller of Waiting() also checks that the read
            // worked.
            var response = Run<KasaTahsilatSelectResponse, TahsilatSelectAllTransaction>(new ObjectSelectAllRequest());
            Assert.True(response.IsTransactionSuccess);
            return response.ResultList;
        }

        [Fact]
        public void AManualCollectionWaitsAtTheTillUntilClosed()
        {
            string soyadi = "Kasada" + UniqueNumber();
            int hastaId = NewPatient(soyadi);
            Movement(hastaId, new DateTime(2024, 1, 1), borc: 80);
            Assert.True(Run<TahsilatInsertResponse, TahsilatInsertTransaction>(new TahsilatInsertRequest
            {
                islem_tarihi = DateTime.Now, cari_hesap_cari_id = hastaId, cari_hesap_islem_tipi = 3, cari_hesap_tutar = 50, cari_hasap_odeme_turu = 1, user_id = userId
            }).IsTransactionSuccess);
            // The insert response is not used for the id, so the newest till row for this patient
            // is read back.
            int kasaId = Int("select max(id) from ralsarel_tbl_kasa_tahsilat where cari_hesap_cari_id = @p0", hastaId);

            var row = Assert.Single(Waiting(), r => r.kasa_tahsilat_id == kasaId);
            Assert.True(row.cari_hasap_mi);
            // A manual collection has no sale, so id is 0; the amount and payment kind are those
            // sent on insert.
            Assert.Equal((0, hastaId, 50m, 1), (row.id, row.cari_id, row.cari_hesap_tutar, row.cari_hasap_odeme_turu));
            // NewPatient always writes "Cari" as the first name, so both name fields read "Cari"
            // plus the surname, and the cashier is the session user.
            Assert.Equal(("Cari " + soyadi, "Cari " + soyadi, userName), (row.cari_hesap_cari_adi, row.hasta_adi, row.user_name));
            Assert.True(row.borc_varmi);
            // The balance shows the 80 debt written above.
            Assert.Equal(80m, row.borc_bakiye);

            Assert.True(Run<TahsilatKapatResponse, TahsilatKapatTransaction>(new TahsilatKapatRequest { kasa_tahsilat_id = kasaId }).IsTransactionSuccess);
            Assert.DoesNotContain(Waiting(), r => r.kasa_tahsilat_id == kasaId);
            // The row is expected to be inactive and to carry a closing date once it has been
            // closed.
            Assert.NotNull(Scalar("select kapanma_tarihi from ralsarel_tbl_kasa_tahsilat where id = @p0 and not aktif", kasaId));
        }

        [Fact]
        public void ASalesCollectionIsClosedBySaleAndItsDeletionComesBackForApproval()
        {
            int hastaId = NewPatient("Satisli" + UniqueNumber());
            int satisId = NewSale(hastaId, 40, DateTime.Now);
            // The debt and the payment are tied to the sale through islemTipi 2 and the sale id.
            Movement(hastaId, DateTime.Now, borc: 40, islemTipi: 2, islemId: satisId);
            Movement(hastaId, DateTime.Now, tutar: 40, odemeTipi: 2, islemTipi: 2, islemId: satisId);
            // The till row for the sale is written with SQL and linked through satis_fatura_id.
            int kasaId = Int("insert into ralsarel_tbl_kasa_tahsilat (satis_fatura_id, cari_hasap_odeme_turu, cari_hesap_tutar, user_id, olusturma_zamani) values (@p0, 2, 40, @p1, now()) returning id",
                             satisId, userId);

            var bySale = (ObjectSelectByIdResponse)new TahsilatSelectBySatisIdlTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = satisId });
            var row = (ralsarel_view_kasa_tahsilat_ekran)bySale.SelectedByIdItem;
            // The collected amount, 40, comes from the payment movement, and kk_adet counts that
            // one card payment as a long.
            Assert.Equal((satisId, kasaId, hastaId, 40m, 40m, 1L), (row.id, row.kasa_tahsilat_id, row.hasta_id, row.hasta_payi, row.mevcut_tahsilat, row.kk_adet));
            Assert.True(row.aktif_mi);
            // The 40 debt and the 40 payment cancel out, so no debt is reported.
            Assert.False(row.borc_varmi);

            // This close transaction takes the sale id, passed in the kasa_tahsilat_id field.
            Assert.True(Run<TahsilatKapatResponse, TahsilatKapatBySatisIdTransaction>(new TahsilatKapatRequest { kasa_tahsilat_id = satisId }).IsTransactionSuccess);
            Assert.DoesNotContain(Waiting(), r => r.kasa_tahsilat_id == kasaId);

            // The sale is deleted: what was collected (40 by card) waits at the till to be given back.
            Assert.True(Run<ObjectDeleteResponse, TahsilatSatisSilmeOnayTransaction>(new ObjectDeleteRequest { id = satisId }).IsTransactionSuccess);
            row = (ralsarel_view_kasa_tahsilat_ekran)((ObjectSelectByIdResponse)new TahsilatSelectBySatisIdlTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = satisId })).SelectedByIdItem;
            // The deletion opens a new till row instead of reopening the one that was closed.
            Assert.NotEqual(kasaId, row.kasa_tahsilat_id);
            Assert.True(row.satis_silme_onayimi && row.aktif_mi);
            Assert.Equal((40m, 2), (row.cari_hesap_tutar, row.cari_hasap_odeme_turu));
            // The new row is recorded under the session user.
            Assert.Equal(userId, Int("select user_id from ralsarel_tbl_kasa_tahsilat where id = @p0", row.kasa_tahsilat_id));
        }

        [Fact]
        public void CloseAllEmptiesTheTillUnderTheCashiersName()
        {
            int hastaId = NewPatient("Tumu" + UniqueNumber());
            // One row has no cashier and the other belongs to user 1, so the close-all can be
            // checked against both cases.
            int isimsiz = Int("insert into ralsarel_tbl_kasa_tahsilat (cari_hasap_mi, cari_hesap_cari_id, cari_hesap_tutar, olusturma_zamani) values (true, @p0, 10, now()) returning id", hastaId);
            int baskasi = Int("insert into ralsarel_tbl_kasa_tahsilat (cari_hasap_mi, cari_hesap_cari_id, cari_hesap_tutar, user_id, olusturma_zamani) values (true, @p0, 20, 1, now()) returning id", hastaId);
            Assert.Contains(Waiting(), r => r.kasa_tahsilat_id == isimsiz);

            Assert.True(Run<ObjectSelectAllResponse, TahsilatTumunuKapatTransaction>(new ObjectSelectAllRequest()).IsTransactionSuccess);
            // Every waiting row in the database is closed, not only this test's rows.
            Assert.Empty(Waiting());
            // Rows without a cashier take the closing cashier's id, while rows that already have a
            // cashier keep it.
            Assert.Equal(userId, Int("select user_id from ralsarel_tbl_kasa_tahsilat where id = @p0", isimsiz));
            Assert.Equal(1, Int("select user_id from ralsarel_tbl_kasa_tahsilat where id = @p0", baskasi));
            // Run without the helper the request has no header (no cashier): nothing is closed.
            Assert.False(new TahsilatTumunuKapatTransaction().ExecuteTransaction(new ObjectSelectAllRequest()).IsTransactionSuccess);
        }

        [Fact]
        public void ACollectionRecordKeepsTheTransactionsAndProductVatItCovers()
        {
            // Two unique numbers stand as the covered transaction ids, so their sum can be
            // checked.
            int a = UniqueNumber(), b = UniqueNumber();
            var response = Run<TahsilatOdemeInsertResponse, TahsilatOdemeInsertTransaction>(new TahsilatOdemeInsertRequest
            {
                Tip = 2, Durum = 1, BilgiFisiMi = true, IslemIdListesi = new[] { a, b },
                UrunDetayBilgileri = new List<ralsarel_tbl_tahsilat_urun_detay> { new ralsarel_tbl_tahsilat_urun_detay { kdv = 10, tutar = 55.5m }, new ralsarel_tbl_tahsilat_urun_detay { kdv = 20, tutar = 12 } }
            });
            Assert.True(response.IsTransactionSuccess);
            Assert.True(response.TahsilatId > 0);
            // The tip and durum values are added, 2 + 1 = 3, and the where clause also requires
            // the info-slip flag to be set.
            Assert.Equal(3, Int("select tip + durum from ralsarel_tbl_tahsilat_odeme where id = @p0 and bilgi_fisi_mi", response.TahsilatId));
            Assert.Equal(a + b, Int("select sum(islem_id) from ralsarel_tbl_tahsilat_odeme_detay where tahsilat_odeme_id = @p0", response.TahsilatId));
            // The product detail amounts add up to 55.5 + 12 = 67.5.
            Assert.Equal(67.5m, Dec("select sum(tutar) from ralsarel_tbl_tahsilat_urun_detay where tahsilat_odeme_id = @p0", response.TahsilatId));
            // The VAT rates add up to 10 + 20 = 30.
            Assert.Equal(30m, Dec("select sum(kdv) from ralsarel_tbl_tahsilat_urun_detay where tahsilat_odeme_id = @p0", response.TahsilatId));
        }
    }
}
