/*
 * Checks the credit-sale transactions against rows seeded with plain SQL through the
 * CurrentAccountsSupport helpers. Each test builds patients, groups, sales and account movements
 * with fresh unique names and national ids, so rows left by earlier runs in the shared database
 * never match its filters. It then runs one transaction at a time and compares the lists and
 * totals returned with amounts worked out from the seeded debts (borc) and payments (tutar). The
 * three tests share no state beyond the database connection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RALSAREL.Business.Transactions.Commercial.Current;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.CurrentAccounts.CurrentAccountsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>
    /// Credit sales (veresiye): what each sale still owes, the movements of the patients who owe, and what a
    /// patient and the patient's group owe when the sale screen asks by national id or by account.
    /// </summary>
    public class CreditSaleTests
    {
        public CreditSaleTests()
        {
            // xUnit makes a new instance for every test, so each test connects before it seeds
            // anything.
            TestSupport.ConnectDatabase();
        }

        [Fact]
        public void CreditSalesShowWhatEachSaleStillOwes()
        {
            // One patient with three sales: one partly paid in March, one paid off in March, and
            // one in May, which lies outside the March period asked for below.
            int hastaId = NewPatient("Veresiye" + UniqueNumber());
            int acik = NewSale(hastaId, 100, new DateTime(2024, 3, 1));
            // The sale's debt carries the due date the response must return; the cash payment of
            // 40 on the same day leaves 100 - 40 = 60 owed.
            Movement(hastaId, new DateTime(2024, 3, 1), borc: 100, islemTipi: 2, islemId: acik, vade: new DateTime(2024, 4, 1));
            Movement(hastaId, new DateTime(2024, 3, 1), tutar: 40, odemeTipi: 1, islemTipi: 2, islemId: acik);
            int kapali = NewSale(hastaId, 60, new DateTime(2024, 3, 5));
            Movement(hastaId, new DateTime(2024, 3, 5), borc: 60, islemTipi: 2, islemId: kapali);
            // A payment of 60 on March 20 clears the second sale: 60 - 60 = 0 left.
            Movement(hastaId, new DateTime(2024, 3, 20), tutar: 60, odemeTipi: 2, islemTipi: 2, islemId: kapali);
            int sonra = NewSale(hastaId, 10, new DateTime(2024, 5, 1));
            Movement(hastaId, new DateTime(2024, 5, 1), borc: 10, islemTipi: 2, islemId: sonra);

            var request = new CariDokumVeresiyeGetirRequest { Hasta_Id = hastaId, Start_Date = new DateTime(2024, 3, 1), End_Date = new DateTime(2024, 3, 31) };
            // March holds the first two sales, yet only one comes back: the paid-off sale is left
            // out and the May sale lies after End_Date.
            var satis = Assert.Single(((CariDokumVeresiyeGetirResponse)new CariDokumVeresiyeGetirTransaction().ExecuteTransaction(request)).VeresiyeList);
            Assert.Equal((acik, hastaId, 100m, 60m), (satis.satis_fatura_id, satis.hasta_id, satis.toplam_borc, satis.kalan_borc));
            Assert.Equal(new DateTime(2024, 4, 1), satis.vade_tarihi);
            // Unset dates: every date; the sale asked for comes even when paid off.
            var all = ((CariDokumVeresiyeGetirResponse)new CariDokumVeresiyeGetirTransaction().ExecuteTransaction(new CariDokumVeresiyeGetirRequest { Hasta_Id = hastaId })).VeresiyeList;
            // Without dates the May sale appears too, after the open March sale, while the
            // paid-off sale is still left out.
            Assert.Equal(new[] { acik, sonra }, all.Select(v => v.satis_fatura_id));
            var paid = Assert.Single(((CariDokumVeresiyeGetirResponse)new CariDokumVeresiyeGetirTransaction().ExecuteTransaction(
                new CariDokumVeresiyeGetirRequest { Hasta_Id = hastaId, Satis_Fatura_Id = kapali })).VeresiyeList);
            // Asked by its id, the paid-off sale comes back with a remaining debt of 0.
            Assert.Equal(0m, paid.kalan_borc);
        }

        [Fact]
        public void DebtorsMovementsAreListedByPatientGroupAndPeriod()
        {
            // Two patients share a group and a third is in none; each gets a February 10 debt, and
            // the tests expect the one who pays it back, or any debt outside February, to drop
            // out.
            int grup = NewGroup("Borçlu Grup " + UniqueNumber());
            int borclu = NewPatient("Borclu" + UniqueNumber(), grup: grup);
            int odemis = NewPatient("Odemis" + UniqueNumber(), grup: grup);
            int disarida = NewPatient("Disarida" + UniqueNumber());
            int hareket = Movement(borclu, new DateTime(2024, 2, 10), borc: 50);
            // This December debt lies before the February period and must not appear.
            Movement(borclu, new DateTime(2023, 12, 10), borc: 5);
            Movement(odemis, new DateTime(2024, 2, 10), borc: 50);
            // The second group member pays the 50 back, so none of that patient's movements are
            // expected in either list.
            Movement(odemis, new DateTime(2024, 2, 11), tutar: 50, odemeTipi: 1);
            Movement(disarida, new DateTime(2024, 2, 10), borc: 70);

            var request = new BorcluCariHareketGetirRequest { BaslanGicTarihi = new DateTime(2024, 2, 1), BitisTarihi = new DateTime(2024, 2, 29), GrupId = grup };
            var byGroup = (BorcluCariHareketGetirResponse)new BorcluHareketCariHareketSelectAllTransaction().ExecuteTransaction(request);
            // By group, only the first member's February debt is left.
            Assert.Equal(hareket, Assert.Single(byGroup.BorcluCariHareketListesi).id);
            // A GrupId of 0 makes the request go by the patient id list. The patient outside the
            // group is then listed, and the paid-up one still is not.
            request.GrupId = 0;
            request.HastaIdList = new List<int> { borclu, odemis, disarida };
            var byList = (BorcluCariHareketGetirResponse)new BorcluHareketCariHareketSelectAllTransaction().ExecuteTransaction(request);
            Assert.Equal(new[] { borclu, disarida }, byList.BorcluCariHareketListesi.Select(h => h.cari_id));
        }

        [Fact]
        public void TheSaleScreenAsksWhatAPatientAndTheGroupOweByNationalIdOrAccount()
        {
            // A mother and son share a group. The mother has a national id and the son has none,
            // while a third patient with an id stands alone.
            int grup = NewGroup("Aile " + UniqueNumber());
            string tckn = Tckn();
            int hasta = NewPatient("Annesi" + UniqueNumber(), tckn, grup);
            int yakini = NewPatient("Oglu" + UniqueNumber(), grup: grup);
            int tek = NewPatient("Tek" + UniqueNumber(), Tckn());
            // The mother owes 80 - 10 = 70 and the son 30, so the group owes 100; the lone patient
            // owes 15.
            Movement(hasta, new DateTime(2024, 1, 5), borc: 80);
            Movement(hasta, new DateTime(2024, 1, 6), tutar: 10, odemeTipi: 1);
            Movement(yakini, new DateTime(2024, 1, 7), borc: 30);
            Movement(tek, new DateTime(2024, 1, 7), borc: 15);
            // Two notes for the mother, only one marked as a warning (uyari_not); the response is
            // expected to carry just that one.
            Scalar("insert into ralsarel_tbl_cari_notlar (cari_not, kayit_tarihi, cari_id, uyari_not) values ('Uyarı: reçetesiz verme', now(), @p0, true), ('Bilgi', now(), @p0, false)", hasta);
            // One entrusted item (emanet) for each group member, to be split into the patient's
            // own items and the group's.
            Scalar("insert into ralsarel_tbl_emanet (hasta_id, urun_id) values (@p0, 1), (@p1, 1)", hasta, yakini);

            // The same answers must come whether the screen asks by national id or by account id.
            foreach (var request in new[] { new CariTcknVeresiyeEmanetSorguRequest { TCKN = tckn }, new CariTcknVeresiyeEmanetSorguRequest { CariId = hasta } })
            {
                var response = (CariTcknVeresiyeEmanetSorguResponse)new CariTcknVeresiyeEmanetSorguTransaction().ExecuteTransaction(request);
                Assert.True(response.IsTransactionSuccess);
                // The amounts come back as text, so they are parsed with the culture the response
                // is expected to format them in.
                Assert.Equal(70m, decimal.Parse(response.VeresiyeBireysel, CultureInfo.CurrentCulture));
                Assert.Equal(100m, decimal.Parse(response.VeresiyeGrup, CultureInfo.CurrentCulture));
                Assert.Equal("Uyarı: reçetesiz verme", Assert.Single(response.HastaNot).cari_not);
                Assert.Equal(hasta, Assert.Single(response.EmanetBireysel).emanetBilgi.hasta_id);
                Assert.Equal(yakini, Assert.Single(response.EmanetGrup).emanetBilgi.hasta_id);
            }
            // A patient in no group owes alone; an unknown national id owes and holds nothing.
            var alone = (CariTcknVeresiyeEmanetSorguResponse)new CariTcknVeresiyeEmanetSorguTransaction().ExecuteTransaction(new CariTcknVeresiyeEmanetSorguRequest { CariId = tek });
            Assert.Equal(15m, decimal.Parse(alone.VeresiyeBireysel, CultureInfo.CurrentCulture));
            Assert.Null(alone.VeresiyeGrup);
            // Tckn always starts with 7, so changing that digit to 0 gives an id no seeded patient
            // has.
            var unknown = (CariTcknVeresiyeEmanetSorguResponse)new CariTcknVeresiyeEmanetSorguTransaction().ExecuteTransaction(new CariTcknVeresiyeEmanetSorguRequest { TCKN = "0" + Tckn().Substring(1) });
            Assert.Null(unknown.VeresiyeBireysel);
            Assert.Null(unknown.EmanetBireysel);

            // The group's patients who owe, the asked one first, with their balance.
            var members = ((CariIdVeresiyeEmanetSorguResponse)new CariIDVeresiyeEmanetSorguTransaction().ExecuteTransaction(new CariIdVeresiyeEmanetSorguRequest { HastaId = yakini })).EmanetVeresiyeSonucListe;
            Assert.Equal(new[] { yakini, hasta }, members.Select(m => m.id));
            Assert.Equal(new[] { 30m, 70m }, members.Select(m => m.borc_bakiye));
            var list = (GrupBorcAlacakSelectByCariIdResponse)new GrupBorcAlacakSelectByCariIdTransaction().ExecuteTransaction(new GrupBorcAlacakSelectByCariIdRequest { CariId = hasta });
            // The group's debt and credit list for the mother holds both members, each with the
            // group's id.
            Assert.Equal(new[] { hasta, yakini }, list.BorcAlcacakSelectIds.Select(l => l.cari_id));
            Assert.All(list.BorcAlcacakSelectIds, l => Assert.Equal(grup, l.grup_id));
        }
    }
}
