/*
 * Runs the expense-item and expense-bill transactions against the CI database and checks the
 * stored rows with direct SQL. No rows are cleared between runs: each name and bill number carries
 * Unique(), so tests never meet an earlier run's rows. NewItem and Line build the items and bill
 * lines that the bill tests post. Some steps write rows directly to set up a case, such as a bill
 * line that keeps an item in use, or a bare expense bill that a sale is linked to.
 */
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Business.Transactions.Ticari.GenelGiderKalemler;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.PurchaseBills.PurchaseBillsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>Expense items and expense bills.</summary>
    public class ExpenseTests
    {
        public ExpenseTests() => ConnectDatabase();

        /// <summary>
        /// The insert writes the new id back into the object it was given, which is why item.id is
        /// read after the call.
        /// </summary>
        private static int NewItem(string adi)
        {
            var item = new ralsarel_tbl_genel_gider_kalemler { kalem_adi = adi, muhasebe_kodu = "770" };
            var response = Run<ObjectInsertResponse, GenelGiderKalemInsertTransaction>(new ObjectInsertRequest { InsertItem = item });
            Assert.True(response.IsTransactionSuccess);
            Assert.True(item.id > 0);
            return item.id;
        }

        /// <summary>
        /// Builds a line at 20% VAT: the gross toplam_tutar is miktar × tutar × 1.2, and the net
        /// fields leave the VAT out. For example, 2 × 10 gives a net of 20 and a gross of 24.
        /// </summary>
        private static ralsarel_tbl_genel_gider_fatura_kalemler Line(int kalemId, string adi, int miktar, decimal tutar) => new ralsarel_tbl_genel_gider_fatura_kalemler
        {
            gg_kalem_id = kalemId, urun_adi = adi, miktar = miktar, tutar = tutar, kdv = 20, toplam_tutar = miktar * tutar * 1.2m,
            net_tutar = tutar, net_toplam_tutar = miktar * tutar
        };

        [Fact]
        public void AnExpenseItemIsEnteredListedEditedAndDeleted()
        {
            string adi = "KIRA " + Unique();
            int id = NewItem(adi);
            var all = Run<ObjectSelectAllResponse, GenelGiderKalemSelectAllTransaction>(new ObjectSelectAllRequest());
            // The list is searched by id and name, because the table holds every item earlier runs
            // left.
            Assert.Contains(all.SelectedAllItem.Cast<ralsarel_tbl_genel_gider_kalemler>(), k => k.id == id && k.kalem_adi == adi);

            var item = new ralsarel_tbl_genel_gider_kalemler { id = id, kalem_adi = adi + " 2", muhasebe_kodu = "771" };
            Assert.True(Run<ObjectUpdateResponse, GenelGiderKalemUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = item }).IsTransactionSuccess);
            var one = (ralsarel_tbl_genel_gider_kalemler)Run<ObjectSelectByIdResponse, GenelGiderKalemSelectByIdTransaction>(new ObjectSelectByIdRequest { id = id }).SelectedByIdItem;
            // Reading the item back checks that the update wrote muhasebe_kodu, not just the name.
            Assert.Equal("771", one.muhasebe_kodu);

            Assert.True(Run<ObjectDeleteResponse, GenelGiderKalemDeleteTransaction>(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            // Once the item is deleted, a select by id gives a null item.
            Assert.Null(Run<ObjectSelectByIdResponse, GenelGiderKalemSelectByIdTransaction>(new ObjectSelectByIdRequest { id = id }).SelectedByIdItem);
        }

        [Fact]
        public void AnExpenseItemRefusesADuplicateNameADeleteInUseAndADeleteWithoutPermission()
        {
            string adi = "ELEKTRIK " + Unique();
            int id = NewItem(adi);
            // The same name in Turkish lower case counts as a duplicate, so the name check ignores
            // case under Turkish rules.
            var duplicate = new ralsarel_tbl_genel_gider_kalemler { kalem_adi = adi.ToLower(new CultureInfo("tr-TR")) };
            Assert.False(Run<ObjectInsertResponse, GenelGiderKalemInsertTransaction>(new ObjectInsertRequest { InsertItem = duplicate }).IsTransactionSuccess);

            // A bare bill with one line naming the item puts the item in use, so deleting it must
            // fail.
            int gg = Int("insert into ralsarel_tbl_genel_gider_fatura (cari_id, fatura_tarihi, toplam_tutar) values (0, localtimestamp, 1) returning gg_fatura_id");
            Scalar("insert into ralsarel_tbl_genel_gider_fatura_kalemler (gg_fatura_id, gg_kalem_id, miktar) values (@p0, @p1, 1)", gg, id);
            Assert.False(Run<ObjectDeleteResponse, GenelGiderKalemDeleteTransaction>(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
            // The line is removed so that the item can be deleted at the end. The bill row stays.
            Scalar("delete from ralsarel_tbl_genel_gider_fatura_kalemler where gg_fatura_id = @p0", gg);

            // Inside the using block the only permission is this function without OpDelete, and
            // leaving the block ends that restriction.
            using (OnlyPermission(new AuthenticationFunction { FunctionType = new GenelGiderKalemDeleteTransaction().FunctionType, OpDelete = false }))
            {
                try
                {
                    Assert.False(TransactionHelper.Execute<GenelGiderKalemDeleteTransaction>(new ObjectDeleteRequest { id = id }).AuthenticationSuccess);
                }
                catch (KeyNotFoundException)
                {
                    // The refusal's text names the permission through Tipler; the delete does not run either way.
                }
                // The row count checks that the item survived the refused delete, whichever path
                // the try took.
                Assert.Equal(1, Int("select count(*) from ralsarel_tbl_genel_gider_kalemler where id = @p0", id));
            }
            // With the permission back and no line naming it, the same delete now succeeds.
            Assert.True(Run<ObjectDeleteResponse, GenelGiderKalemDeleteTransaction>(new ObjectDeleteRequest { id = id }).IsTransactionSuccess);
        }

        [Fact]
        public void AnExpenseBillIsEnteredListedEditedAndDeleted()
        {
            int cari = Int("insert into ralsarel_tbl_cari_other (cariadi) values (@p0) returning id", "GIDER " + Unique());
            int kira = NewItem("KIRA " + Unique()), su = NewItem("SU " + Unique());
            var request = new GenelGiderFaturaInsertRequest
            {
                ggFatura = new GenelGiderFaturalar
                {
                    ggFaturaBilgi = new ralsarel_tbl_genel_gider_fatura { cari_id = cari, fatura_tarihi = DateTime.Today, toplam_tutar = 144m, aciklama = "Ekim gideri", fatura_no = "G" + Unique() },
                    ggFaturaKalemler = new[] { Line(kira, "Kira", 1, 100m), Line(su, "Su", 2, 10m) }
                }
            };
            // The header total of 144 is 100 × 1.2 for the rent plus 2 × 10 × 1.2 for the water.
            var saved = Run<GenelGiderFaturaInsertResponse, GenelGiderFaturaInsertTransaction>(request);
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            int id = saved.ggFaturaId;
            // Saving the bill posts its total as alacak to the account's movement row, which is
            // found by the bill id in islem_id.
            Assert.Equal(144m, Dec("select alacak from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0 and islem_tipi = -2 and islem_id = @p1", cari, id));

            var byId = Run<GenelGiderFaturaSelectByIdResponse, GenelGiderFaturaSelectByIdTransaction>(new GenelGiderFaturaSelectByIdRequest { ggFaturaId = id });
            Assert.Equal("Ekim gideri", byId.ggFatura.ggFaturaBilgi.aciklama);
            // The lines come back in the order they were saved, rent then water.
            Assert.Equal(new[] { kira, su }, byId.ggFatura.ggFaturaKalemler.Select(k => k.gg_kalem_id));
            var withKalem = Run<GenelGiderWithKalemResponse, GenelGiderWithKalemTransaction>(new GenelGiderWithKalemRequest { ggFaturaId = id });
            Assert.Equal(2, withKalem.ggFaturaKalemler.Length);
            Assert.Contains(Run<GenelGiderListWithKalemResponse, GenelGiderListWithKalemTransaction>(new ObjectSelectAllRequest()).ggFaturaArr,
                            g => g.ggFaturaBilgi.gg_fatura_id == id && g.ggFaturaKalemler.Length == 2);
            Assert.Contains(Run<ObjectSelectAllResponse, GenelGiderFaturaSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem.Cast<ralsarel_tbl_genel_gider_fatura>(),
                            g => g.gg_fatura_id == id);
            // The filter combines the account, a one-day range and the water item, so only this
            // bill matches.
            var filtered = Run<ObjectSelectAllResponse, GenelGiderFaturaSelectByFilterTransaction>(new GenelGiderFaturaSelectByFilterRequest
            {
                cariId = cari, startDate = DateTime.Today, endDate = DateTime.Today, ggKalemId = su
            });
            var satir = filtered.SelectedAllItem.Cast<ralsarel_view_genel_gider_fatura>().Single();
            Assert.Equal(id, satir.gg_fatura_id);
            // The view's cari_adi must be the name stored in the account row.
            Assert.Equal(Scalar("select cariadi from ralsarel_tbl_cari_other where id = @p0", cari), satir.cari_adi);

            // Edit: the rent goes up, the water line goes, a cleaning line comes.
            var kalemler = byId.ggFatura.ggFaturaKalemler;
            kalemler[0].tutar = 120m;
            kalemler[0].toplam_tutar = 144m;
            // The header keeps its earlier fields, and setting gg_fatura_id points the update at
            // the saved bill.
            request.ggFatura.ggFaturaBilgi.gg_fatura_id = id;
            // The new total is 120 × 1.2 = 144 for the rent plus 10 × 1.2 = 12 for cleaning, 156
            // in all.
            request.ggFatura.ggFaturaBilgi.toplam_tutar = 156m;
            // The cleaning line reuses the rent item's id under its own urun_adi. The water line
            // is simply left out of the array.
            request.ggFatura.ggFaturaKalemler = new[] { kalemler[0], Line(kira, "Temizlik", 1, 10m) };
            var updated = Run<GenelGiderFaturaUpdateResponse, GenelGiderFaturaUpdateTransaction>(new GenelGiderFaturaUpdateRequest { ggFatura = request.ggFatura });
            Assert.True(updated.IsTransactionSuccess, updated.ErrorMessageText);
            var after = Run<GenelGiderWithKalemResponse, GenelGiderWithKalemTransaction>(new GenelGiderWithKalemRequest { ggFaturaId = id });
            Assert.Equal(156m, after.ggFaturaBilgi.toplam_tutar);
            Assert.Equal(new[] { "Kira", "Temizlik" }, after.ggFaturaKalemler.Select(k => k.urun_adi));
            Assert.Equal(120m, after.ggFaturaKalemler[0].tutar);
            // The single movement row for the bill now holds the new total of 156.
            Assert.Equal(156m, Dec("select alacak from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0 and islem_tipi = -2 and islem_id = @p1", cari, id));

            Assert.True(Run<GenelGiderFaturaDeleteResponse, GenelGiderFaturaDeleteTransaction>(new GenelGiderFaturaDeleteRequest { FaturaId = id }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_genel_gider_fatura_kalemler where gg_fatura_id = @p0", id));
            // Deleting the bill removes both its lines and its account movement.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_hareket_v2 where islem_tipi = -2 and islem_id = @p0", id));
            // A second delete of the same id fails because the bill no longer exists.
            Assert.False(Run<GenelGiderFaturaDeleteResponse, GenelGiderFaturaDeleteTransaction>(new GenelGiderFaturaDeleteRequest { FaturaId = id }).IsTransactionSuccess);
        }

        [Fact]
        public void AProductTakenForAnExpenseIsCheckedAgainstTheStockAndItsSaleIsLinked()
        {
            // The card starts with 3 units in stock.
            int urun = NewProduct(stok: 3);
            int gg = Int("insert into ralsarel_tbl_genel_gider_fatura (cari_id, fatura_tarihi, toplam_tutar) values (-2, localtimestamp, 50) returning gg_fatura_id");
            // The availability check asks whether the card has enough stock for the given count on
            // this expense bill.
            Func<int, bool> uygun = adet => Run<GenelGiderAktarimStokKontrolResponse, GenelGiderAktarimStokKontrolTransaction>(
                new GenelGiderAktarimStokKontrolRequest { FaturaId = gg, UrunId = urun, UrunAdet = adet }).IsAvailable;
            // 3 units fit the stock of 3 and 4 do not.
            Assert.True(uygun(3));
            Assert.False(uygun(4));

            int satis = NewSale();
            NewSaleLine(urun, satis);
            // Linking stores the sale's id in the expense bill's satis_fatura_id.
            var linked = Run<GenelGiderFaturaUpdateResponse, GenelGiderFaturaSatisInsertTransaction>(new GenelGiderFaturaSatisInsertRequest { ggFaturaId = gg, satisFaturaId = satis });
            Assert.True(linked.IsTransactionSuccess);
            Assert.Equal(satis, Int("select satis_fatura_id from ralsarel_tbl_genel_gider_fatura where gg_fatura_id = @p0", gg));
            // The unit its sale already took counts as available to the same expense.
            Assert.True(uygun(4));
            // The same link with a negative bill id is refused.
            Assert.False(Run<GenelGiderFaturaUpdateResponse, GenelGiderFaturaSatisInsertTransaction>(new GenelGiderFaturaSatisInsertRequest { ggFaturaId = -gg, satisFaturaId = satis }).IsTransactionSuccess);
        }

        [Fact]
        public void AnExpenseBillIsDeletedWithItsLinkedSale()
        {
            int urun = NewProduct(stok: 3);
            int gg = Int("insert into ralsarel_tbl_genel_gider_fatura (cari_id, fatura_tarihi, toplam_tutar) values (-2, localtimestamp, 50) returning gg_fatura_id");
            int satis = NewSale();
            NewSaleLine(urun, satis);
            Assert.True(Run<GenelGiderFaturaUpdateResponse, GenelGiderFaturaSatisInsertTransaction>(new GenelGiderFaturaSatisInsertRequest { ggFaturaId = gg, satisFaturaId = satis }).IsTransactionSuccess);

            // Deleting an expense bill also deletes the sale linked to it, so both counts drop to
            // 0.
            Assert.True(Run<GenelGiderFaturaDeleteResponse, GenelGiderFaturaDeleteTransaction>(new GenelGiderFaturaDeleteRequest { FaturaId = gg }).IsTransactionSuccess);
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_genel_gider_fatura where gg_fatura_id = @p0", gg));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_satis_fatura where id = @p0", satis));
        }
    }
}
