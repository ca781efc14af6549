/*
 * Walks one sale through the receipt list. Three sales are seeded on the test's day, and only one
 * of them still needs a receipt. A note is written on it twice and then deleted. The sale is then
 * taken off the list as printed outside and put back. Both list lambdas send the same request, so
 * each call reads the state left by the step before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Reports.Satis;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using Xunit;
using static RALSAREL.Tests.Reports.ReportsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The receipts to print: the sales whose patient's share has no receipt yet, the notes written on them,
    /// and the ones taken out of the list because their receipt was printed outside.
    /// </summary>
    public class ReceiptReportTests
    {
        [Fact]
        public void ASaleWaitsForItsReceiptUntilPrintedOutsideAndCanBePutBack()
        {
            TestSupport.ConnectDatabase();
            DateTime gun = Day();
            int hastaId = NewPatient(), userId = NewUser(), urunId = NewProduct();
            // A retail sale of 20 with no patient share given, so the share, and the amount to
            // print, is the full 20.
            int bekleyen = NewSale(gun.AddHours(9), hastaId, userId, false, null, (urunId, 1, 20m, 5m));
            int basilan = NewSale(gun.AddHours(10), hastaId, userId, false, null, (urunId, 1, 30m, 5m));
            // Giving this sale a till number is what keeps it off the list.
            Int("update ralsarel_tbl_satis_fatura set yazarkasa_no = 'Z1' where id = @p0 returning id", basilan);
            // A prescription sale with a patient share of 0 is expected to stay off the list too.
            NewSale(gun.AddHours(11), hastaId, userId, true, 0m, (urunId, 1, 40m, 5m));
            var istek = new YazarKasaFisBasimObjectsRequest { _yazar_kasa_recete_tarih_baslangis = gun, _yazar_kasa_recete_tarih_bitis = gun };
            // A null list is read as empty, so the check after removal can use Assert.Empty.
            Func<List<ralsarel_report_yazar_kasa_fis_rapor>> basilacak = () => Run<YazarKasaFisBasimObjectsSelectRespose, YazarKasaFisBasimTransaction>(istek).FisList
                ?? new List<ralsarel_report_yazar_kasa_fis_rapor>();
            Func<List<ralsarel_report_yazar_kasa_fis_rapor>> harici = () => Run<YazarKasaFisBasimObjectsSelectRespose, HariciFisBasilanSatislarTransaction>(istek).FisList;

            // Of the three sales, only the unprinted retail one remains.
            var satir = Assert.Single(basilacak());
            // The amount is the patient share of 20. A sale with no payment movement is expected
            // to show as Veresiye.
            Assert.Equal((bekleyen, 20m, "Veresiye", hastaId), (satir.id, satir.fis_kesilecek_tutar, satir.veresiye, satir.cari_id));
            Assert.StartsWith("rapor", satir.kullanici_adi);

            // The note is written twice for the same sale. The list afterwards shows only the
            // later note.
            foreach (var aciklama in new[] { "fiş sonra", "müşteri gitti" })
            {
                Assert.True(Run<ObjectInsertResponse, FisBasilmayanAciklamaInsertTransaction>(new YazarKasaFisBasimInsertObjectsRequest
                {
                    IslemIdList = new List<int> { bekleyen }, IslemTuru = 1, Aciklama = aciklama
                }).IsTransactionSuccess);
            }
            Assert.Equal("müşteri gitti", basilacak().Single().aciklama);
            // Deleting by sale id and kind clears the note, and the list then reads it as null.
            Assert.True(Run<ObjectDeleteResponse, FisBasilmayanAciklamaDeleteTransaction>(new YazarKasaFisBasimInsertObjectsRequest
            {
                IslemIdList = new List<int> { bekleyen }, IslemTuru = 1
            }).IsTransactionSuccess);
            Assert.Null(basilacak().Single().aciklama);

            // One request, holding the sale's id, serves both the removal and the putting back.
            var cikar = new YazarKasaFisBasimCikarmaObjectsRequest { satis_fatura_id = new List<int> { bekleyen } };
            Assert.True(Run<YazarKasaFisBasimObjectsSelectRespose, YazarKasaFisBasimCikarma>(cikar).IsTransactionSuccess);
            Assert.Empty(basilacak());
            // Once removed from the receipt list, the sale appears on the printed-outside list.
            Assert.Equal(bekleyen, Assert.Single(harici()).id);

            // Putting it back empties the outside list and returns the sale to the receipt list.
            Assert.True(Run<YazarKasaFisBasimObjectsSelectRespose, HariciFisBasilmadiOlarakIsaretle>(cikar).IsTransactionSuccess);
            Assert.Empty(harici());
            Assert.Equal(bekleyen, Assert.Single(basilacak()).id);
        }
    }
}
