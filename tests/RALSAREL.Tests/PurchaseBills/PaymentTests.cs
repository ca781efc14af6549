/*
 * Checks how a purchase bill's due dates are closed and reopened against the database. A bill is
 * saved with two due dates, and a cash payment closes one of them. The bill's debt is then closed,
 * and finally both closings are cancelled. After each step the test checks whether the bill counts
 * as closed and whether it is on the unpaid list. Vade builds a due date, and Kapandi and
 * Odenmemis wrap the two read transactions.
 */
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Commercial.Bill.Buy;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.PurchaseBills.PurchaseBillsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>Paying a purchase bill: its due dates (account movements) are closed and reopened.</summary>
    public class PaymentTests
    {
        public PaymentTests() => ConnectDatabase();

        /// <summary>
        /// A due date is a credit of the amount, dated the bill date and due the given number of
        /// days later. Its islem_tipi 1 is what the movement queries below filter on.
        /// </summary>
        private static ralsarel_tbl_cari_hareket_v2 Vade(decimal tutar, int gun) => new ralsarel_tbl_cari_hareket_v2
        {
            islem_tipi = 1, alacak = tutar, tarih = BillDate, islem_tarihi = BillDate, vade_tarihi = BillDate.AddDays(gun), aciklama = "vade"
        };

        /// <summary>
        /// Tells whether the bill as a whole counts as closed.
        /// </summary>
        private static bool Kapandi(int faturaId) =>
            Run<FaturaOdemeKapandiSelectResponse, FaturaOdemeKapandiSelectTransaction>(new FaturaOdemeKapandiSelectRequest { FaturaId = faturaId }).Kapandi;

        /// <summary>
        /// Returns those of the given bills that the transaction reports as unpaid.
        /// </summary>
        private static List<ralsarel_tbl_fatura> Odenmemis(params ralsarel_tbl_fatura[] faturalar) =>
            Run<AlisFaturaOdemeKontrolResponse, AlisFaturaOdemeKontrolEtTransaction>(new AlisFaturaOdemeKontrolRequest { FaturaList = faturalar.ToList() }).OdemeYapilmamisFaturalar;

        [Fact]
        public void ABillsDueDatesAreClosedByItsPaymentAndReopened()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            var request = NewBill(depo, 1, Kalem(1, urun, 2, 10m));
            // Two dues of 11 at 30 and 60 days add up to the bill's gross of 2 × 10 × 1.1 = 22.
            request.VadeList = new List<ralsarel_tbl_cari_hareket_v2> { Vade(11m, 30), Vade(11m, 60) };
            int faturaId = Save(request);
            // The bill's two due date movements, read back as the lowest and highest id with
            // islem_tipi 1 on this bill and warehouse.
            var vadeler = new List<int>
            {
                Int("select min(id) from ralsarel_tbl_cari_hareket_v2 where islem_tipi = 1 and islem_id = @p0 and cari_id = @p1", faturaId, depo),
                Int("select max(id) from ralsarel_tbl_cari_hareket_v2 where islem_tipi = 1 and islem_id = @p0 and cari_id = @p1", faturaId, depo)
            };
            Assert.NotEqual(vadeler[0], vadeler[1]);
            Assert.False(Kapandi(faturaId));
            Assert.Equal(faturaId, Odenmemis(request.FaturaBilgi).Single().fatura_id);

            // A cash payment closes the first due date.
            int odeme = Int("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tipi, odeme_tipi, tutar) values (@p0, localtimestamp, 3, 1, -11) returning id", depo);
            var kapat = Run<FaturaKapatmaResponse, FaturaVadeOdemeKapatTransaction>(new FaturaVadeKapatmaRequest { VadeDagilimIdList = new List<int> { vadeler[0] }, CariId = depo, CariHareketId = odeme });
            Assert.True(kapat.IsTransactionSuccess, kapat.ErrorMessageText);
            // The due date and the payment are both flagged closed.
            Assert.Equal(2, Int("select count(*) from ralsarel_tbl_cari_hareket_v2 where id = any(@p0) and kapatildi", new[] { vadeler[0], odeme }));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_hareket_v2 where id = @p0 and kapatildi", vadeler[1]));
            Assert.False(Kapandi(faturaId));
            // One closed due date already takes the bill off the unpaid list, while Kapandi stays
            // false until the bill itself is closed below.
            Assert.Empty(Odenmemis(request.FaturaBilgi));

            // Closes the bill's debt, after which Kapandi turns true.
            var borc = Run<FaturaKapatmaResponse, FaturaOdemeKapatTransaction>(new FaturaKapatmaRequest { FaturaList = new List<ralsarel_tbl_fatura> { request.FaturaBilgi } });
            Assert.True(borc.IsTransactionSuccess, borc.ErrorMessageText);
            Assert.True(Kapandi(faturaId));

            // Cancelling with both due date ids reopens the bill: it is no longer closed and is
            // unpaid again.
            var iptal = Run<FaturaKapatmaIptalResponse, FaturaVadeOdemeKapatIptalTransaction>(new FaturaKapatmaIptalRequest { CariHareketIdList = vadeler });
            Assert.True(iptal.IsTransactionSuccess, iptal.ErrorMessageText);
            Assert.False(Kapandi(faturaId));
            Assert.Equal(faturaId, Odenmemis(request.FaturaBilgi).Single().fatura_id);
        }
    }
}
