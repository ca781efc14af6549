/*
 * Checks that report figures match what was entered. Each test seeds sales, account movements and
 * a till collection on its own day, then runs the day-end, till, profitability, VAT and sale list
 * reports over them. xUnit runs each fact on a fresh instance, so the constructor makes a new
 * patient and user every time. Every sale and movement is booked to that patient and user.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions.Reports;
using RALSAREL.Business.Transactions.Reports.IslemRapor;
using RALSAREL.Business.Transactions.Reports.KasaRapor;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>The reports' figures against what was entered: a till discount, a closed collection and an end date's whole day.</summary>
    public class ReportFigureTests
    {
        /// <summary>
        /// The only day the reports are asked for, so their totals hold just this test's rows.
        /// </summary>
        private readonly DateTime gun = Day();
        private readonly int hastaId, userId;

        public ReportFigureTests()
        {
            TestSupport.ConnectDatabase();
            hastaId = NewPatient();
            userId = NewUser();
        }

        [Fact]
        public void ATillDiscountIsNotCountedAgainOnTheSale()
        {
            // A 33 sale paid 30 in cash with a till discount of 3: its debt is written as 30, as a retail sale writes it; a 25 sale on credit.
            int pesin = NewSale(gun.AddHours(9), hastaId, userId, false, null, (NewProduct(), 1, 33m, 10m));
            // The debt of 30 is the amount after the till discount, not the sale's 33.
            Movement(hastaId, gun.AddHours(9), borc: 30, islemTipi: 2, islemId: pesin);
            // The discount row of −3, tied to the cash sale by islem tipi 2 and the sale's id.
            Movement(hastaId, gun.AddHours(9), tutar: -3, odemeTipi: 5, islemTipi: 2, islemId: pesin);
            // Cash of 30 settles the debt of 30 in full, so this sale must not show any debt left.
            Movement(hastaId, gun.AddHours(9), tutar: 30, odemeTipi: 1, islemTipi: 2, islemId: pesin);
            int veresiye = NewSale(gun.AddHours(10), hastaId, userId, false, null, (NewProduct(), 1, 25m, 10m));
            Movement(hastaId, gun.AddHours(10), borc: 25, islemTipi: 2, islemId: veresiye);

            // Only the credit sale has debt left, 25 with nothing paid. The cash sale is absent
            // from this list.
            var islem = Run<GunSonuEkraniIslemSelectResponse, GunSonuIslemSelectAllTransactions>(new ObjectSelectByDateRequest { tarihBaslangic = gun });
            Assert.Equal(new[] { (veresiye, 25m) }, islem.GunSonuVeresiyeList.Select(x => (x.satis_fatura_id, x.kalan_borc)));
            var kasa = Run<GunSonuEkraniSatisKasaSelectResponse, GunSonuSatisKasaSelectAllTransaction>(new ObjectSelectByDateRequest { tarihBaslangic = gun, tarihBitis = gun });
            // Cash is 30, neither the sale's 33 nor 30 − 3 = 27, so the discount is counted once
            // only.
            Assert.Equal((25m, 30m), (kasa.SatisKasa.veresiye_satis_gun_tutari, kasa.SatisKasa.nakit_satis_gun_tutari));
            // The till report lists the cash collection alone; the discount row gets no line of
            // its own.
            var odemeler = (ralsarel_tmp_kasa[])Run<ObjectSelectAllResponse, KasaRaporSelectTransaction>(new KasaRequest { StartDate = gun, EndDate = gun }).SelectedAllItem;
            Assert.Equal(new[] { ("Nakit Tahsilat", 30m) }, odemeler.Select(x => (x.aciklama, x.tutar)));
            var liste = Run<SatisFaturaSelectByFilterResponse, SatisFaturaSelectByFilterTransaction>(new SatisFaturaSelectByFilterRequest
            {
                Filtre = new FaturaListesiFiltresi { CariAdiKodu = hastaId, FaturaTarihBaslangic = gun, FaturaTarihBitis = gun, BelgeTarihBitis = gun }
            });
            // The sale paid in cash is labelled Peşin and the unpaid one Veresiye.
            Assert.Equal(new[] { (pesin, "Peşin"), (veresiye, "Veresiye") }, liste.FilteredList.OrderBy(x => x.id).Select(x => (x.id, x.veresiye)));
        }

        [Fact]
        public void ACollectionClosedAtTheTillCountsAsTaken()
        {
            // A retail sale of 40, plus a till collection row of 40 for it, recorded at the same
            // moment by the same user.
            int satisId = NewSale(gun.AddHours(9), hastaId, userId, false, null, (NewProduct(), 1, 40m, 10m));
            int kasaId = Int("insert into ralsarel_tbl_kasa_tahsilat (satis_fatura_id, islem_tarihi, user_id, cari_hasap_odeme_turu, cari_hesap_tutar) values (@p0, @p1, @p2, 1, 40) returning id",
                             satisId, gun.AddHours(9), userId);
            // Closing the collection is the step under test. The report that follows must count
            // it.
            Assert.True(Run<TahsilatKapatResponse, TahsilatKapatTransaction>(new TahsilatKapatRequest { kasa_tahsilat_id = kasaId }).IsTransactionSuccess);

            // Asked for this user on the day, the report shows the closed 40 as retail cash.
            var rapor = Run<KasaCariRaporResponse, KasaCariRaporTransaction>(new KasaCariRaporRequest { BaslangicTarih = gun, BitisTarih = gun, UserId = userId });
            Assert.True(rapor.IsTransactionSuccess);
            Assert.Equal(40m, rapor.KasaCariDokum.kasa_perakende_satis_nakit);
        }

        [Fact]
        public void AnEndDateCountsItsWholeDay()
        {
            // A prescription sale of 78 at 10:00. The reports below get only the date as their
            // end, and its time is midnight.
            int satisId = NewSale(gun.AddHours(10), hastaId, userId, true, 5m, (NewProduct(), 1, 78m, 30m));
            NewRecete(satisId, hastaId, gun);

            var karlilik = Run<GenelEczaneRaporuKarlilikSatislarResponse, GenelEczaneRaporuKarlilikSatislarTransaction>(
                new GenelEczaneRaporuKarlilikSatislarRequest { baslangic_tarihi = gun, bitis_tarihi = gun }).Bilgi;
            // The net of 78 is round(78 / 1.1, 2) = 70.91, which the seeding writes as the line's
            // net. The sale is found even though it falls after the end date's midnight.
            Assert.Equal(70.91m, karlilik.satis_tutar);
            var ozet = Run<GunSonuRaporOzetSelectResponse, GunSonuOzetRaporSelectTransaction>(
                new GunSonuRaporOzetSelectRequest { StartDate = gun, EndDate = gun, IslemTipi = 0 }).GunSonuOzetList;
            // With IslemTipi 0, the day-end summary holds this single sale.
            Assert.Equal(satisId, Assert.Single(ozet).op_id);
            var kdv = (ralsarel_tmp_kdv_detay[])Run<ObjectSelectAllResponse, KDVDetaySelectTransaction>(
                new KdvDetayRaporRequest { tarihBaslangic = gun, tarihBitis = gun }).SelectedAllItem;
            // The VAT is 78 − 70.91 = 7.09.
            Assert.Equal(78m - 70.91m, Assert.Single(kdv).kdv_tutar);
        }
    }
}
