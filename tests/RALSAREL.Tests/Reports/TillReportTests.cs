/*
 * Exercises the till against the database: a user's carry-over built from a count and the
 * movements after it, the till reports of one day's collections and payments, and the till detail
 * report with its filters. Devir reads one user's row out of the carry-over list of all users. The
 * two report tests make the same movements on the day from Day(): a cash collection of 40 at 9, a
 * card collection of 25 at 10 tied to a retail sale of 25, and a cash payment of 15 at 11.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions.Raporlar;
using RALSAREL.Business.Transactions.Reports;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The till: a user's till counted and money put in and taken out (its carry-over), and the till reports
    /// of a day's collections and payments.
    /// </summary>
    public class TillReportTests
    {
        public TillReportTests() => TestSupport.ConnectDatabase();

        [Fact]
        public void ATillsCarryOverIsItsLastCountAndTheMovementsSince()
        {
            // The same new user both records the till entries and owns the till.
            int kasaUser = NewUser();
            // The count is dated five minutes back, before the movements that follow it.
            var sayim = Run<KasaDevirKasaBelirleResponse, KasaDevirKasaBelirleInsertTransaction>(new KasaDevirKasaBelirleRequest
            {
                KasaBelirlemeTarih = DateTime.Now.AddMinutes(-5), Tutar = 100, UserId = kasaUser, KasaUserId = kasaUser
            });
            Assert.True(sayim.IsTransactionSuccess && sayim.Id > 0);
            foreach (var (giris, cikis) in new[] { (30m, 0m), (0m, 10m) })
            {
                var hareket = Run<KasaDevirHareketResponse, KasaDevirHareketInsertTransaction>(new KasaDevirHareketRequest
                {
                    KasaGiris = giris, KasaCikis = cikis, UserId = kasaUser, KasaUserId = kasaUser
                });
                Assert.True(hareket.IsTransactionSuccess && hareket.Id > 0);
            }
            // The carry-over is the count plus the movements since. 100 is counted, then 30 in and
            // 10 out nets 20, so 120 in all.
            Assert.Equal((100m, 20m, 120m), Devir(kasaUser));

            // Counting the till with a movement starts the carry-over anew from the count.
            Assert.True(Run<KasaDevirHareketResponse, KasaDevirHareketInsertTransaction>(new KasaDevirHareketRequest
            {
                KasaBelirleIslemi = true, KasaTutar = 50, UserId = kasaUser, KasaUserId = kasaUser
            }).IsTransactionSuccess);
            Assert.Equal((50m, 0m, 50m), Devir(kasaUser));

            // Today's movement list holds the three movements but not the first count, which came
            // from the separate count transaction. It lists them in reverse of the order they were
            // made: the count of 50, then -10, then 30.
            var liste = Run<ObjectSelectAllResponse, KasaDevirHareketSelectTransaction>(new ObjectSelectByDateAndIdRequest
            {
                id = kasaUser, tarihBaslangic = DateTime.Today, tarihBitis = DateTime.Today
            });
            var satirlar = (ralsarel_view_kasa_devir_hareket[])liste.SelectedAllItem;
            Assert.Equal(new[] { 50m, -10m, 30m }, satirlar.Select(x => x.tutar));
            Assert.True(satirlar[0].kasa_belirle_islemi);
            Assert.All(satirlar, x => Assert.StartsWith("rapor", x.kullanici_adi));
        }

        /// <summary>
        /// Picks this user's row from everyone's carry-over and gives the last count, the net of
        /// the movements since and their total. Single fails if the user has no row or more than
        /// one.
        /// </summary>
        private static (decimal, decimal, decimal) Devir(int kasaUser)
        {
            var response = Run<ObjectSelectAllResponse, KasaKullaniciDevirSelectAllTransaction>(new ObjectSelectAllRequest());
            var satir = ((ralsarel_view_kasa_kullanici_devir[])response.SelectedAllItem).Single(x => x.id == kasaUser);
            return (satir.devir, satir.tutar, satir.toplam);
        }

        [Fact]
        public void TheTillReportsListADaysCollectionsAndPayments()
        {
            DateTime gun = Day();
            int hastaId = NewPatient(), userId = NewUser();
            int satisId = NewSale(gun.AddHours(10), hastaId, userId, false, null, (NewProduct(), 1, 25m, 10m));
            Movement(hastaId, gun.AddHours(9), tutar: 40, odemeTipi: 1);
            Movement(hastaId, gun.AddHours(10), tutar: 25, odemeTipi: 2, islemTipi: 2, islemId: satisId);
            Movement(hastaId, gun.AddHours(11), tutar: -15, odemeTipi: 1);

            // Tipi 0 returns all three movements, each amount in the column of its payment kind.
            // Tipi 1 returns the two collections, and tipi 2 only the payment of -15.
            Func<int, ralsarel_view_kasa_hareket[]> hareketler = tipi => Run<KasaRaporuResponse, KasaRaporuTransaction>(
                new KasaRaporuRequest { tipi = tipi, startDate = gun, endDate = gun }).kasaHareketList.ToArray();
            Assert.Equal(new[] { (40m, 0m), (0m, 25m), (-15m, 0m) }, hareketler(0).Select(x => (x.nakit, x.kredi_karti)));
            Assert.Equal(2, hareketler(1).Length);
            Assert.Equal(-15m, Assert.Single(hareketler(2)).nakit);

            // The till summary has one row per description and kind, with the payment shown as a
            // positive 15 under tip 2 and each row's count in adet.
            var kasa = (ralsarel_tmp_kasa[])Run<ObjectSelectAllResponse, Business.Transactions.Reports.KasaRapor.KasaRaporSelectTransaction>(
                new KasaRequest { StartDate = gun, EndDate = gun }).SelectedAllItem;
            Assert.Equal(new[] { ("Nakit Tahsilat", 1, 40m, 1), ("Kredi Kartı Tahsilat", 1, 25m, 1), ("Nakit Ödeme", 2, 15m, 1) },
                         kasa.Select(x => (x.aciklama, x.tip, x.tutar, x.adet)));

            // The general report lists the retail sale itself, 25 in one sale, not the money
            // movements.
            var genel = (ralsarel_tmp_kasa[])Run<ObjectSelectAllResponse, Business.Transactions.Reports.KasaRapor.GenelRaporSelectTransaction>(
                new KasaRequest { StartDate = gun, EndDate = gun }).SelectedAllItem;
            Assert.Equal(("Perakende Satış", 1, 25m, 1), genel.Select(x => (x.aciklama, x.tip, x.tutar, x.adet)).Single());
        }

        /// <summary>
        /// Each row gives the kind, payment and sale filters and the amounts expected, in order,
        /// from the three movements made below; zero in every filter keeps all three. Payment 2
        /// keeps only the card collection. Kind 2 with sale 1 keeps the collection tied to the
        /// retail sale. Kind 3 with payment 1 keeps the two cash movements, and sale 4 keeps none.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0, new[] { 40, 25, -15 })]
        [InlineData(0, 2, 0, new[] { 25 })]
        [InlineData(2, 0, 1, new[] { 25 })]
        [InlineData(3, 1, 0, new[] { 40, -15 })]
        [InlineData(0, 0, 4, new int[0])]
        public void TheTillDetailIsFilteredByKindPaymentAndSale(int islemTipi, int odemeTuru, int satisTuru, int[] beklenen)
        {
            DateTime gun = Day();
            int hastaId = NewPatient(), userId = NewUser();
            int satisId = NewSale(gun.AddHours(10), hastaId, userId, false, null, (NewProduct(), 1, 25m, 10m));
            Movement(hastaId, gun.AddHours(9), tutar: 40, odemeTipi: 1);
            Movement(hastaId, gun.AddHours(10), tutar: 25, odemeTipi: 2, islemTipi: 2, islemId: satisId);
            Movement(hastaId, gun.AddHours(11), tutar: -15, odemeTipi: 1);

            var response = Run<KasaCariRaporDetaySelectResponse, KasaCariRaporDetaySelectTransaction>(new KasaCariRaporDetaySelectRequest
            {
                BaslangicTarih = gun, BitisTarih = gun, IslemTipi = islemTipi, OdemeTuru = odemeTuru, SatisTuru = satisTuru
            });
            Assert.True(response.IsTransactionSuccess);
            // A null list is read as empty, so the row expecting no amounts compares against an
            // empty sequence.
            var satirlar = response.KasaCariRaporDetayList ?? new System.Collections.Generic.List<ralsarel_tmp_kasa_dokum>();
            // Each row's signed amount is giris minus cikis, so the payment of 15 shows as -15.
            Assert.Equal(beklenen.Select(x => (decimal)x), satirlar.Select(x => x.giris - x.cikis));
            // Every row names the patient who made the movement.
            Assert.All(satirlar, x => Assert.StartsWith("Rapor Hasta", x.islem_sahibi));
        }
    }
}
