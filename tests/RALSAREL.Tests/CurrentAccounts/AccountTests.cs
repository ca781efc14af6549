/*
 * Checks the combined account view across all account kinds through the current-account
 * transactions. Its data is laid in by raw SQL and support helpers. The first test builds a
 * patient with movements and a deposit, plus a bank. It then reads the patient by id, lists
 * accounts by kind, and searches by name and by national id. The other two tests are driven by
 * tables of inputs and expected answers. One asks whether each of four accounts can be deleted.
 * The other asks whether a GLN belongs to a card other than the one asking.
 */
using System;
using System.Globalization;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Current;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using Xunit;
using static RALSAREL.Tests.CurrentAccounts.CurrentAccountsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>
    /// Accounts of every kind as one list: found by id, kind and text with their balance, whether one can be
    /// deleted and whether a GLN is taken.
    /// </summary>
    public class AccountTests
    {
        public AccountTests()
        {
            // Each test instance connects first; every test here reads and writes the database.
            TestSupport.ConnectDatabase();
        }

        [Fact]
        public void AnAccountIsFoundByIdKindAndTextWithItsBalance()
        {
            string soyadi = "Hesapli" + UniqueNumber(), tckn = Tckn();
            int hastaId = NewPatient(soyadi, tckn);
            // A debt of 90 and then a payment of 25 give the debit balance of 65 asserted below:
            // 90 − 25 = 65, with a credit balance of 0.
            Movement(hastaId, new DateTime(2024, 1, 1), borc: 90);
            Movement(hastaId, new DateTime(2024, 1, 2), tutar: 25, odemeTipi: 2);
            // A deposit item valued at 12.5, which shows up as the account's emanet balance.
            Scalar("insert into ralsarel_tbl_emanet (hasta_id, urun_id, emanet_tarihi, gecerli_psf_tutar) values (@p0, 1, now(), 12.5)", hastaId);
            int bankaId = Int("insert into ralsarel_tbl_cari_banka (bankaadi) values (@p0) returning id", "Liste Bankası " + UniqueNumber());

            var cari = (ralsarel_view_cari)((ObjectSelectByIdResponse)new CurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = hastaId })).SelectedByIdItem;
            Assert.Equal("Cari " + soyadi, cari.cariadi);
            // In this view, kind 5 is the patient kind and is shown as Hasta.
            Assert.Equal((5, "Hasta", tckn), (cari.cari_tipi, cari.cari_tipi_text, cari.tckn));
            Assert.Equal((65m, 0m, 12.5m), (cari.borc_bakiye, cari.alacak_bakiye, cari.emanet_bakiye));
            // The helper returns the same display name for the id as the view does.
            Assert.Equal("Cari " + soyadi, RALSAREL.Common.Helpers.CariHelper.CariAdSoyadById(hastaId));
            // An unknown id gives an empty account.
            var none = (ObjectSelectByIdResponse)new CurrentSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = -1 });
            // The lookup still reports success; the emptiness shows only as id 0.
            Assert.True(none.IsTransactionSuccess);
            Assert.Equal(0, ((ralsarel_view_cari)none.SelectedByIdItem).id);

            // Kind 1 lists banks. The new bank must be in the list, and every row must carry kind
            // 1.
            var banks = (ralsarel_view_cari[])((ObjectSelectAllResponse)new CariViewSelectByTypeTransaction().ExecuteTransaction(new ObjectSelectByTypeRequest { type = 1 })).SelectedAllItem;
            Assert.Contains(banks, b => b.id == bankaId);
            Assert.All(banks, b => Assert.Equal(1, b.cari_tipi));
            // The information list for kind 5 holds the patient but not the bank.
            var patients = (CurrentInformationListResponse)new CurrentInformationListTransaction().ExecuteTransaction(new CurrentInformationListRequest { cariKartTipi = 5 });
            Assert.Contains(patients.AllCurrents.Cast<CariItem>(), c => c.id == hastaId);
            Assert.DoesNotContain(patients.AllCurrents.Cast<CariItem>(), c => c.id == bankaId);

            // The search matches the name (the screens send it upper-cased) or the national id.
            var byName = (AutoCompleteSelectResponse)new CurrentSearchTransaction().ExecuteTransaction(new AutoCompleteSelectRequest { SearchText = soyadi.ToUpper(new CultureInfo("tr-TR")) });
            Assert.Contains(byName.ResultList, c => c.id == hastaId);
            var byTckn = (AutoCompleteSelectResponse)new CurrentSearchTransaction().ExecuteTransaction(new AutoCompleteSelectRequest { SearchText = tckn });
            // The generated national id matches exactly one account.
            CariItem item = Assert.Single(byTckn.ResultList);
            Assert.Equal(hastaId, item.id);
            // Text that no account can contain gives an unsuccessful response, not an empty
            // success.
            Assert.False(new CurrentSearchTransaction().ExecuteTransaction(new AutoCompleteSelectRequest { SearchText = "yok" + Guid.NewGuid() }).IsTransactionSuccess);
        }

        [Fact]
        public void AnAccountCanBeDeletedOnlyWhileNothingRefersToIt()
        {
            // Four accounts follow: an untouched patient, one with a movement, one with a sale,
            // and a bank that an account row points at.
            int bos = NewPatient("Silinir" + UniqueNumber());
            int hareketli = NewPatient("Silinmez" + UniqueNumber());
            Movement(hareketli, new DateTime(2024, 1, 1), borc: 10);
            int satisli = NewPatient("Satışlı" + UniqueNumber());
            NewSale(satisli, 5, new DateTime(2024, 1, 1));
            int banka = Int("insert into ralsarel_tbl_cari_banka (bankaadi) values ('Hesaplı Banka') returning id");
            Scalar("insert into ralsarel_tbl_hesaplar (bankaid) values (@p0)", banka);

            // Only the account that nothing refers to may be deleted. Each check must still
            // succeed as a transaction whatever its answer.
            foreach (var (id, deletable) in new[] { (bos, true), (hareketli, false), (satisli, false), (banka, false) })
            {
                var response = (CariDeletableResponse)new CariDeletableTransaction().ExecuteTransaction(new CariDeletableRequest { cariId = id });
                Assert.True(response.IsTransactionSuccess);
                Assert.Equal(deletable, response.deletable);
            }
        }

        [Fact]
        public void AGlnIsTakenWhenAnotherCardHasIt()
        {
            string gln = "868" + UniqueNumber();
            // A warehouse card owns the GLN.
            int depo = Int("insert into ralsarel_tbl_cari_depo (depoadi, glnno) values ('GLN Deposu', @p0) returning id", gln);
            int kurum = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values ('GLN Kurumu') returning id");
            // The cases are these: the GLN asked for on another card is taken, but asked for on
            // its owner it is not. An empty GLN is not reported as taken, and neither is an unused
            // one.
            foreach (var (g, id, taken) in new[] { (gln, kurum, true), (gln, depo, false), ("", kurum, false), ("868x" + UniqueNumber(), kurum, false) })
            {
                var response = (CariGlnExistResponse)new CariGlnExistTransaction().ExecuteTransaction(new CariGlnExistRequest { gln = g, id = id });
                Assert.True(response.IsTransactionSuccess);
                Assert.Equal(taken, response.isExist);
            }
        }
    }
}
