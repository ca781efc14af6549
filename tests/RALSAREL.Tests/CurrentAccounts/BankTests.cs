/*
 * Walks the bank side of current accounts through its business transactions. This covers bank
 * cards with commission rates, bank accounts with terminals, the pharmacy's credit cards, pharmacy
 * bank accounts, and the statements of cards and terminals. NewBank and Bank wrap the insert and
 * the by-id read. Each test creates its own bank under a unique name so that shared lists can be
 * searched for it. The tests mix transaction calls with raw SQL, both to lay in data and to check
 * what a transaction stored. The permission test also changes the user's permission entries,
 * inside a using scope from OnlyPermission.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Current;
using RALSAREL.Business.Transactions.Commercial.Current.Accounts;
using RALSAREL.Business.Transactions.Commercial.Current.Bank;
using RALSAREL.Business.Transactions.Commercial.Current.BankAccounts;
using RALSAREL.Business.Transactions.Commercial.Current.BankCC;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using Xunit;
using static RALSAREL.Tests.CurrentAccounts.CurrentAccountsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>
    /// Banks with their commission rates, their accounts and terminals, the pharmacy's credit cards and the
    /// bank accounts of pharmacy cards, each created, found, listed, edited and deleted; the banks' statements.
    /// </summary>
    public class BankTests
    {
        public BankTests()
        {
            // Each test instance connects first, since all tests here read and write the database.
            TestSupport.ConnectDatabase();
        }

        private static int NewBank(string adi)
        {
            var insert = Run<ObjectInsertResponse, BankCurrentInsertTransaction>(new ObjectInsertRequest
            {
                InsertItem = new ralsarel_tbl_cari_banka { bankaadi = adi, tel = "0212 444", eposta = adi.Replace(" ", "") + "@banka.test", pos_banka_no = 12 }
            });
            Assert.True(insert.IsTransactionSuccess);
            return ((ralsarel_tbl_cari_banka)insert.InsertedItem).id;
        }

        /// <summary>
        /// Reads a bank card by id. After a delete this gives a card whose id is 0, which the tests
        /// below check for.
        /// </summary>
        private static ralsarel_tbl_cari_banka Bank(int id)
        {
            return (ralsarel_tbl_cari_banka)((ObjectSelectByIdResponse)new BankCurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedByIdItem;
        }

        [Fact]
        public void BankIsCreatedFoundListedEditedAndDeletedWithItsCommissionRates()
        {
            string adi = "Ege Bankası " + UniqueNumber();
            int id = NewBank(adi);
            Assert.True(id > 0);
            Assert.Equal(adi, Bank(id).bankaadi);

            var all = (ObjectSelectAllResponse)new BankCurrentSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains(((ralsarel_tbl_cari_banka[])all.SelectedAllItem), b => b.id == id);
            // The name filter gets the upper-cased name minus its first four characters, and
            // exactly this bank must match. So matching works across case and inside the name.
            // Example: "Ege Bankası 12" becomes "EGE BANKASI 12", and the filter gets "BANKASI
            // 12".
            var filtered = (BankaSelectFilteredResponse)new BankCurrentSelectFilteredTransaction().ExecuteTransaction(
                new BankaSelectFilteredRequest { banka_adi = adi.ToUpperInvariant().Substring(4), eposta = "@banka" });
            Assert.Equal(id, Assert.Single(filtered.bankaList).id);
            // Rows 1 to 1 of the range must be the bank with the smallest id, so the range counts
            // from 1 in id order.
            var range = (ObjectSelectRangeResponse)new BankCurrentSelectRangeTransaction().ExecuteTransaction(new ObjectSelectRangeRequest { StartRow = 1, EndRow = 1 });
            Assert.Equal(Int("select min(id) from ralsarel_tbl_cari_banka"), ((ralsarel_tbl_cari_banka)Assert.Single(range.SelectedByRangeItem)).id);

            // Edits a fresh copy read by id, then reads again to see the stored phone.
            var bank = Bank(id);
            bank.tel = "0212 555";
            Assert.True(Run<ObjectUpdateResponse, BankCurrentUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = bank }).IsTransactionSuccess);
            Assert.Equal("0212 555", Bank(id).tel);

            // Commission rates by the number of instalments, listed in that order.
            foreach (var (ay, oran) in new[] { (6, 2.5m), (3, 1.5m) })
            {
                // The rates go in as 6 months and then 3, so the [3, 6] check below shows that the
                // listing sorts by month, not by insertion order.
                var rate = Run<ObjectInsertResponse, BankKomisyonInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_banka_komisyon { banka_id = id, ay = ay, komisyon = oran } });
                Assert.True(rate.IsTransactionSuccess);
                Assert.True(((ralsarel_tbl_cari_banka_komisyon)rate.InsertedItem).id > 0);
            }
            var rates = (ralsarel_tbl_cari_banka_komisyon[])((ObjectSelectAllResponse)new BankKomisyonSelectAllTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedAllItem;
            Assert.Equal(new[] { 3, 6 }, rates.Select(r => r.ay));
            // After sorting, rates[0] is the 3-month rate. It is changed to 1.75 and the 6-month
            // rate is deleted, leaving one row.
            rates[0].komisyon = 1.75m;
            Assert.True(Run<ObjectUpdateResponse, BankKomisyonUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = rates[0] }).IsTransactionSuccess);
            Assert.True(Run<ObjectDeleteResponse, BankKomisyonDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = rates[1] }).IsTransactionSuccess);
            rates = (ralsarel_tbl_cari_banka_komisyon[])((ObjectSelectAllResponse)new BankKomisyonSelectAllTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedAllItem;
            Assert.Equal(1.75m, Assert.Single(rates).komisyon);
            // A bare id is not enough to delete a rate.
            Assert.False(new BankKomisyonDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = rates[0].id }).IsTransactionSuccess);

            // Deleted by its id, the bank goes with its rates; looked up again it is an empty card.
            Assert.True(Run<ObjectDeleteResponse, BankCurrentDeleteTransaction>(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            Assert.Equal(0, Bank(id).id);
            // A raw count confirms that the rate rows left the table, not only the listing.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_banka_komisyon where banka_id = @p0", id));
            // With no rates left, the listing gives null rather than an empty array.
            Assert.Null(((ObjectSelectAllResponse)new BankKomisyonSelectAllTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedAllItem);
            // Neither an item nor an id: nothing to delete.
            Assert.False(new BankCurrentDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest()).IsTransactionSuccess);
        }

        [Fact]
        public void ABankIsDeletedOnlyWithTheDeletePermission()
        {
            int id = NewBank("Yetki Bankası " + UniqueNumber());
            // OnlyPermission sets up the bank delete function with delete turned off.
            // PageFunctionList[0] below is that entry, and the using block bounds the change.
            using (OnlyPermission(new AuthenticationFunction { FunctionType = new BankCurrentDeleteTransaction().FunctionType, OpDelete = false }))
            {
                // The refusal names the bank cards' permission from the static lists the program builds at start.
                Tipler.BuildData();
                // Goes through the shared TransactionHelper. Unlike the direct ExecuteTransaction
                // calls elsewhere, this path refuses for lack of permission.
                var refused = DeleteThroughHelper(new ObjectDeleteRequest { id = id });
                Assert.False(refused.AuthenticationSuccess);
                Assert.EndsWith("Yetki :Banka Kartları - SİL", refused.ErrorMessageText);
                // The refused delete left the bank in place.
                Assert.Equal(id, Bank(id).id);

                // Turning delete on in that same entry lets the next call through.
                UserAuthentication.PageFunctionList[0].OpDelete = true;
                Assert.True(DeleteThroughHelper(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
                Assert.Equal(0, Bank(id).id);
            }
        }

        /// <summary>
        /// Runs the bank delete through the shared helper so that its permission check applies.
        /// </summary>
        private static RALSAREL.Common.BusinessMessages.BaseBusinessResponse DeleteThroughHelper(ObjectDeleteRequest request)
        {
            return RALSAREL.Common.TransactionHelper.BaseHelpers.TransactionHelper.Execute<BankCurrentDeleteTransaction>(request);
        }

        [Fact]
        public void BankAccountIsCreatedListedWithItsTerminalEditedAndDeleted()
        {
            string adi = "Terminal Bankası " + UniqueNumber();
            int bankaId = NewBank(adi);
            // With posvarmi true, this account belongs in the terminal listing checked below.
            var hesap = new ralsarel_tbl_hesaplar { bankaid = bankaId, iban = "TR00 " + UniqueNumber(), hesapno = "123", sube = "Konak", posvarmi = true, kacgunsonra = 1, komisyon = 1.2m };
            var insert = Run<ObjectInsertResponse, BankAccountInsertTransaction>(new ObjectInsertRequest { InsertItem = hesap });
            int id = ((ralsarel_tbl_hesaplar)insert.InsertedItem).id;
            Assert.True(id > 0);

            var byId = (ObjectSelectByIdResponse)new BankAccountSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            Assert.Equal("Konak", ((ralsarel_tbl_hesaplar)byId.SelectedByIdItem).sube);
            var byBank = (ObjectSelectByCurrentIdResponse)new BankAccountSelectByCurrentIdTransaction().ExecuteTransaction(new ObjectSelectByCurrentIdRequest { currentId = bankaId });
            Assert.Equal(id, ((ralsarel_tbl_hesaplar)Assert.Single(byBank.SelectedByCurrentIdItems)).id);
            var all = (ObjectSelectAllResponse)new BankAccountSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest());
            Assert.Contains((ralsarel_tbl_hesaplar[])all.SelectedAllItem, h => h.id == id);

            // The accounts with a terminal, named after the bank, branch and number, upper-cased for the screen.
            var pos = (ralsarel_view_banka_hesaplar[])((ObjectSelectAllResponse)new BankCurrentPosHesapliSelectTransaction().ExecuteTransaction(new ObjectSelectAllRequest())).SelectedAllItem;
            // Picks this account by its id, because other banks' terminals share the same listing.
            var terminal = Assert.Single(pos, p => p.banka_hesap_id == id);
            Assert.Equal(bankaId, terminal.banka_cari_id);
            // Example: "Terminal Bankası 5" with branch Konak and number 123 becomes "TERMİNAL
            // BANKASI 5 - KONAK - 123" under tr-TR rules.
            Assert.Equal((adi + " - Konak - 123").ToUpper(new System.Globalization.CultureInfo("tr-TR")), terminal.hesap_adi);

            // The update is sent with the test's own object, so the id returned by the insert is
            // copied into it first.
            hesap.id = id;
            hesap.posvarmi = false;
            Assert.True(Run<ObjectUpdateResponse, BankAccountUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = hesap }).IsTransactionSuccess);
            pos = (ralsarel_view_banka_hesaplar[])((ObjectSelectAllResponse)new BankCurrentPosHesapliSelectTransaction().ExecuteTransaction(new ObjectSelectAllRequest())).SelectedAllItem;
            // With posvarmi false the account leaves the listing. The listing may be null when no
            // terminal is left, hence the empty-array fallback.
            Assert.DoesNotContain(pos ?? new ralsarel_view_banka_hesaplar[0], p => p.banka_hesap_id == id);

            Assert.True(Run<ObjectDeleteResponse, BankAccountDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = hesap }).IsTransactionSuccess);
            byBank = (ObjectSelectByCurrentIdResponse)new BankAccountSelectByCurrentIdTransaction().ExecuteTransaction(new ObjectSelectByCurrentIdRequest { currentId = bankaId });
            Assert.True(byBank.IsTransactionSuccess);
            // Once the bank has no account, the call still succeeds but gives null rather than an
            // empty list.
            Assert.Null(byBank.SelectedByCurrentIdItems);
        }

        [Fact]
        public void CreditCardIsCreatedListedEditedAndDeleted()
        {
            int bankaId = NewBank("Kart Bankası " + UniqueNumber());
            var kart = new ralsarel_tbl_kredi_kartlari { bankaid = bankaId, kartadi = "Eczane Kartı", hesapkesimi = 5, sonodeme = 15, kart_limit = 20000, uyari_limiti = 18000 };
            // The id comes back in the inserted item.
            int id = ((ralsarel_tbl_kredi_kartlari)Run<ObjectInsertResponse, BankCCInsertTransaction>(new ObjectInsertRequest { InsertItem = kart }).InsertedItem).id;
            Assert.True(id > 0);

            var byId = (ralsarel_tbl_kredi_kartlari)((ObjectSelectByIdResponse)new BankCCSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedByIdItem;
            Assert.Equal(20000m, byId.kart_limit);
            var byBank = (ObjectSelectByCurrentIdResponse)new BankCCSelectByCurrentIdTransaction().ExecuteTransaction(new ObjectSelectByCurrentIdRequest { currentId = bankaId });
            Assert.Equal(id, ((ralsarel_tbl_kredi_kartlari)Assert.Single(byBank.SelectedByCurrentIdItems)).id);
            Assert.Contains((ralsarel_tbl_kredi_kartlari[])((ObjectSelectAllResponse)new BankCCSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest())).SelectedAllItem, k => k.id == id);

            byId.sonodeme = 20;
            Assert.True(Run<ObjectUpdateResponse, BankCCUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = byId }).IsTransactionSuccess);
            // Raw SQL confirms the stored due day, instead of trusting the update's success flag.
            Assert.Equal(20, Int("select sonodeme from ralsarel_tbl_kredi_kartlari where id = @p0", id));
            Assert.True(Run<ObjectDeleteResponse, BankCCDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = byId }).IsTransactionSuccess);
            // After the delete, the by-id read gives null; here that is not a blank card.
            Assert.Null(((ObjectSelectByIdResponse)new BankCCSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedByIdItem);
            // The delete needs the card itself.
            Assert.False(new BankCCDeleteTransaction().ExecuteTransaction(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
        }

        [Fact]
        public void PharmacyAccountIsCreatedListedEditedAndDeleted()
        {
            // The pharmacy card is laid in by raw SQL; only its accounts go through the
            // transactions.
            int eczaneId = Int("insert into ralsarel_tbl_cari_eczane (eczaneadi) values (@p0) returning id", "Hesaplı Eczane " + UniqueNumber());
            var hesap = new ralsarel_tbl_cari_eczane_hesap { eczaneid = eczaneId, bankaadi = "Ege Bankası", subeno = "42", hesapno = "777", iban = "TR11" };
            int id = ((ralsarel_tbl_cari_eczane_hesap)Run<ObjectInsertResponse, AccountInsertTransaction>(new ObjectInsertRequest { InsertItem = hesap }).InsertedItem).id;
            Assert.True(id > 0);

            var byId = (ralsarel_tbl_cari_eczane_hesap)((ObjectSelectByIdResponse)new AccountSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id })).SelectedByIdItem;
            Assert.Equal("777", byId.hesapno);
            var byPharmacy = (ObjectSelectByCurrentIdResponse)new AccountSelectByCurrentIdTransaction().ExecuteTransaction(new ObjectSelectByCurrentIdRequest { currentId = eczaneId });
            Assert.Equal(id, ((ralsarel_tbl_cari_eczane_hesap)Assert.Single(byPharmacy.SelectedByCurrentIdItems)).id);
            Assert.Contains((ralsarel_tbl_cari_eczane_hesap[])((ObjectSelectAllResponse)new AccountSelectAllTransaction().ExecuteTransaction(new ObjectSelectAllRequest())).SelectedAllItem, h => h.id == id);

            byId.iban = "TR22";
            Assert.True(Run<ObjectUpdateResponse, AccountUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = byId }).IsTransactionSuccess);
            // Reads the stored IBAN back by SQL to see that the update was written.
            Assert.Equal("TR22", Scalar("select iban from ralsarel_tbl_cari_eczane_hesap where id = @p0", id));
            Assert.True(Run<ObjectDeleteResponse, AccountDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = byId }).IsTransactionSuccess);
            // No account left: the list by pharmacy reports no success.
            Assert.False(new AccountSelectByCurrentIdTransaction().ExecuteTransaction(new ObjectSelectByCurrentIdRequest { currentId = eczaneId }).IsTransactionSuccess);
        }

        [Fact]
        public void BankStatementsShowCardPaymentsAndTerminalCollectionsFromTheBanksSide()
        {
            int bankaId = NewBank("Ekstre Bankası " + UniqueNumber());
            // Raw inserts: a credit card of the bank, and an account with a terminal whose money
            // arrives after 2 days.
            int kartId = Int("insert into ralsarel_tbl_kredi_kartlari (bankaid, kartadi) values (@p0, 'Ekstre Kartı') returning id", bankaId);
            int posId = Int("insert into ralsarel_tbl_hesaplar (bankaid, posvarmi, kacgunsonra) values (@p0, true, 2) returning id", bankaId);
            int depoId = Int("insert into ralsarel_tbl_cari_depo (depoadi) values (@p0) returning id", "Ekstre Deposu " + UniqueNumber());
            int hastaId = NewPatient("Ekstre" + UniqueNumber());
            // January: the warehouse paid 500 by the card; February: 300 more, and 120 collected from a
            // patient through the terminal.
            Movement(depoId, new DateTime(2023, 1, 10), tutar: -500, odemeTipi: 2, krediKartiId: kartId);
            int odeme = Movement(depoId, new DateTime(2023, 2, 10), tutar: -300, odemeTipi: 2, krediKartiId: kartId);
            // Dated 10:00 on 12 February, which is the end date of the terminal window below. The
            // expected single row shows that the end date covers the whole day.
            int tahsilat = Movement(hastaId, new DateTime(2023, 2, 12, 10, 0, 0), tutar: 120, odemeTipi: 2, bankaPosId: posId);

            // This card statement covers February only, so movements before the start fold into
            // one opening row.
            var kart = (ObjectSelectByCurrentIdResponse)new BankaKrediKartiHesapDokumSelectByIdTransaction().ExecuteTransaction(
                new BankaPosDokumRequest { CariId = kartId, StartDate = new DateTime(2023, 2, 1), EndDate = new DateTime(2023, 2, 28) });
            var satirlar = (ralsarel_tmp_cari_dokum[])kart.SelectedByCurrentIdItems;
            Assert.Equal(2, satirlar.Length);
            // DEVİR is the carried-forward row, and it holds January's 500 as credit.
            Assert.Equal("DEVİR", satirlar[0].aciklama);
            Assert.Equal(500m, satirlar[0].alacak);
            Assert.StartsWith("Ekstre Deposu", satirlar[1].aciklama);
            Assert.Equal(odeme, satirlar[1].id);
            Assert.Equal(depoId, satirlar[1].islem_sahibi);
            Assert.Equal(300m, satirlar[1].alacak);
            // Running credit balance: 500 brought forward plus 300 gives 800. It is shown as text
            // with a comma decimal and marked (A).
            Assert.Equal(800m, satirlar[1].alacak_bakiye);
            Assert.Equal("800,00 (A)", satirlar[1].bakiye);
            // Every date: the January payment is a row of its own.
            kart = (ObjectSelectByCurrentIdResponse)new BankaKrediKartiHesapDokumSelectByIdTransaction().ExecuteTransaction(
                new BankaPosDokumRequest { CariId = kartId, StartDate = new DateTime(2023, 2, 1), EndDate = new DateTime(2023, 2, 28), TumunuGetir = true });
            // No opening row appears here, only the two payments in date order.
            Assert.Equal(new[] { 500m, 300m }, ((ralsarel_tmp_cari_dokum[])kart.SelectedByCurrentIdItems).Select(s => s.alacak));

            // The terminal statement is asked by bank id, not terminal id. For 1 to 12 February it
            // holds only the patient's collection.
            var pos = (ObjectSelectByCurrentIdResponse)new BankaPosHesapDokumSelectByIdTransaction().ExecuteTransaction(
                new BankaPosDokumCariRequest { CariId = bankaId, IslemTarihiBaslangic = new DateTime(2023, 2, 1), IslemTarihiBitis = new DateTime(2023, 2, 12) });
            var satir = (ralsarel_tmp_cari_dokum)Assert.Single(pos.SelectedByCurrentIdItems);
            Assert.Equal(tahsilat, satir.id);
            Assert.Equal(120m, satir.borc);
            // A debit balance of 120, marked (B) where a credit balance is marked (A).
            Assert.Equal("120,00 (B)", satir.bakiye);
            // The money reaches the account after the terminal account's days.
            Assert.Equal(new DateTime(2023, 2, 14, 10, 0, 0), satir.vade_tarihi);
        }
    }
}
