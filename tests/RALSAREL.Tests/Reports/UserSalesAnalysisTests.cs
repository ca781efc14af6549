/*
 * Builds one day of a single user's sales and money movements and checks how the user sales
 * analysis splits them. Two Medula prescriptions of 30 each, with patient shares 5 and 3, go to
 * invoice groups A and C. A private-insurance prescription and a manual one of 20 each follow,
 * then a retail sale that is partly paid and three manual movements. The analysis runs through the
 * analiz delegate, once with drugs kept and once with them left out of the retail lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.Buying;
using RALSAREL.Common.BusinessMessages.Selling.Reports;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// What a user sold and collected: the Medula prescriptions by invoice group, the private-insurance and
    /// manual prescriptions, the retail lines with their profit (also without the part left on credit) and
    /// the manual collections and payments.
    /// </summary>
    public class UserSalesAnalysisTests
    {
        [Fact]
        public void AUsersSalesAreSplitByKindOfPrescriptionRetailAndCollections()
        {
            TestSupport.ConnectDatabase();
            DateTime gun = Day();
            // Kozmetik is made with drug type 2, so the run that leaves drugs out keeps its line
            // while it drops ilac's.
            int userId = NewUser(), hastaId = NewPatient(), ilac = NewProduct(), kozmetik = NewProduct(ilacTipi: 2);
            // A private-insurance institution, inserted directly, for the prescription at 10.
            int kurum = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values (@p0) returning id", "Sigorta " + UniqueNumber());
            var medula = new List<int>();
            foreach (var (grup, hastaPayi) in new[] { ("A Grubu", 5m), ("C Grubu 1", 3m) })
            {
                int satis = NewSale(gun.AddHours(9), hastaId, userId, true, hastaPayi, (ilac, 1, 30m, 10m));
                NewRecete(satis, hastaId, gun, medulali: true, faturaTipi: grup);
                medula.Add(satis);
            }
            // Only 5 of the 8 in patient shares is taken in cash, against the first Medula sale.
            Movement(hastaId, gun, tutar: 5, odemeTipi: 1, islemTipi: 2, islemId: medula[0]);
            // Giving the prescription an institution makes it private insurance; the one at 11 has
            // neither Medula nor institution and counts as manual.
            NewRecete(NewSale(gun.AddHours(10), hastaId, userId, true, 4m, (ilac, 1, 20m, 10m)), hastaId, gun, kurumId: kurum);
            NewRecete(NewSale(gun.AddHours(11), hastaId, userId, true, 20m, (ilac, 1, 20m, 10m)), hastaId, gun);
            // A retail sale of 33 (net 30, cost 14) of which 20 was paid.
            int perakende = NewSale(gun.AddHours(12), hastaId, userId, false, null, (ilac, 2, 22m, 5m), (kozmetik, 1, 11m, 4m));
            Movement(hastaId, gun, tutar: 20, odemeTipi: 1, islemTipi: 2, islemId: perakende);
            Movement(hastaId, gun, tutar: 100, odemeTipi: 1, userId: userId);
            Movement(hastaId, gun, tutar: -40, odemeTipi: 1, userId: userId);
            Movement(hastaId, gun, tutar: 30, odemeTipi: 2, userId: userId);

            Func<bool, RptKullaniciSatisAnalizResponse> analiz = ilacYoksay => Run<RptKullaniciSatisAnalizResponse, RptKullaniciSatisAnalizTransaction>(new RptKullaniciSatisAnalizRequest
            {
                baslangic_tarihi = gun, bitis_tarihi = gun, user_id_list = new List<int> { userId }, ilac_yoksay = ilacYoksay
            });
            var r = analiz(false);
            Assert.True(r.IsTransactionSuccess);
            var m = Assert.Single(r.MedulaList);
            // The Medula totals are 2 prescriptions, patient shares 5 + 3 = 8, 5 taken in cash,
            // and the institution's part 30 + 30 - 8 = 52.
            Assert.Equal((userId, 2, 8m, 5m, 52m), (m.user_id, m.recete_adet, m.hasta_odeme_tutar, m.nakit_alinan, m.kurum_odeme_tutar));
            Assert.Equal(medula, m.fatura_id_list.OrderBy(x => x));
            Assert.Equal((1, 0, 1), (r.AGrupList.Count, r.BGrupList.Count, r.CGrupList.Count));
            // The private-insurance prescription of 20 with a patient share of 4 leaves 16 to the
            // institution.
            Assert.Equal((1, 16m), (Assert.Single(r.OzelSigortaList).recete_adet, r.OzelSigortaList[0].kurum_odeme_tutar));
            Assert.Equal((1, 20m), (Assert.Single(r.ManuelSatisList).recete_adet, r.ManuelSatisList[0].hasta_odeme_tutar));

            var p = Assert.Single(r.PerakendeSatisList);
            // One sale, two lines, three units (2 + 1); net sales 30 less cost 14 gives profit 16.
            Assert.Equal((1, 2, 3, 30m, 14m, 16m), (p.SatisAdet, p.KalemAdet, p.UrunAdet, p.ToplamNetSatis, p.ToplamNetMaliyet, p.ToplamNetKarlilik));
            // Profit without the part left on credit is scaled by the share paid: 16 × 20 / 33 =
            // 9.70 after rounding to two places.
            Assert.Equal(Math.Round(16m * 20m / 33m, 2), Math.Round(p.VeresiyeHariciNetKarlilik, 2));
            // With drugs left out, the retail sale's only detail line is kozmetik's.
            Assert.Equal(kozmetik, Assert.Single(Assert.Single(analiz(true).PerakendeSatisList).HareketDetay).urun_id);

            // Only the three movements made with userId count as manual collections and payments:
            // 100 cash in, 40 cash out shown as -40, and 30 by card.
            var t = Assert.Single(r.TahsilatList);
            Assert.Equal((100m, -40m, 30m, 0m), (t.tahsilat_nakit_alinan, t.odeme_nakit_alinan, t.tahsilat_kredi_karti_alinan, t.odeme_kredi_karti_alinan));
        }
    }
}
