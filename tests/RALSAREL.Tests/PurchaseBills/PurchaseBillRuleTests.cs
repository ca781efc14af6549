/*
 * Checks what the purchase bill transactions refuse. The cases are a repeated bill number, an edit
 * or delete that would drop a code already sold, an edit of a deleted bill, an edit without update
 * permission, and codes that don't fit a purchase or a return. Bills are saved through Save from
 * PurchaseBillsSupport, and other rows are seeded with plain SQL. After each refusal the test
 * checks that stock, quantities or rows are as they were. The permission test calls
 * TransactionHelper.Execute directly inside OnlyPermission so the authentication result can be
 * read.
 */
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.PurchaseBills.PurchaseBillsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.PurchaseBills
{
    /// <summary>What entering, editing and deleting a purchase bill refuses.</summary>
    public class PurchaseBillRuleTests
    {
        public PurchaseBillRuleTests() => ConnectDatabase();

        [Fact]
        public void ASecondBillWithTheSameNumberIsRefusedAndTheFirstIsFoundByIt()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            var request = NewBill(depo, 1, Kalem(1, urun, 2, 5m));
            // A delivery note number, so the bill can be found by it at the end.
            request.FaturaBilgi.irsaliye_no = "I" + Unique();
            int faturaId = Save(request);

            // Same number and same warehouse as the saved bill.
            var tekrar = NewBill(depo, 1, Kalem(1, urun, 2, 5m));
            tekrar.FaturaBilgi.fatura_no = request.FaturaBilgi.fatura_no;
            Assert.False(Run<FaturaInsertResponse, FaturaInsertTransaction>(tekrar).IsTransactionSuccess);
            // The product started at 0, so these 2 units come only from the first bill.
            Assert.Equal(2, Stock(urun));

            // The year is BillDate's, which is tomorrow, so on the last day of a year it is the
            // next year.
            var byNo = Run<FaturaSelectByFaturaNoResponse, FaturaSelectByFaturaNoTransaction>(new FaturaSelectByFaturaNoRequest
            {
                FaturaNo = request.FaturaBilgi.fatura_no, CariId = depo, IslemTipi = 1, FaturaYil = BillDate.Year.ToString()
            });
            Assert.Equal(faturaId, byNo.SelectedFatura.fatura_id);
            // The same number under the return type 4 finds nothing.
            Assert.Null(Run<FaturaSelectByFaturaNoResponse, FaturaSelectByFaturaNoTransaction>(new FaturaSelectByFaturaNoRequest
            {
                FaturaNo = request.FaturaBilgi.fatura_no, CariId = depo, IslemTipi = 4, FaturaYil = BillDate.Year.ToString()
            }).SelectedFatura);
            var byNote = Run<FaturaSelectByIrsaliyeNoResponse, FaturaSelectByIrsaliyeNoTransaction>(new FaturaSelectByIrsaliyeNoRequest
            {
                IrsaliyeNo = request.FaturaBilgi.irsaliye_no, cariId = depo, islemTipi = 1, irsaliyeYil = BillDate.Year.ToString()
            });
            Assert.Equal(faturaId, byNote.SelectedFatura.fatura_id);
        }

        [Fact]
        public void ACodeThatLeftTheStockKeepsItsLineAndItsBill()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            var satilan = Qr(urun);
            var kalan = Qr(urun);
            // One line of 2 units holds both codes.
            var request = NewBill(depo, 1, Kalem(1, urun, 2, 5m, 0, satilan, kalan));
            int faturaId = Save(request);
            int satisKalem = NewSaleLine(urun);
            // The first code leaves stock to a sale line.
            Scalar("update ralsarel_tbl_qr_kod set satis_fatura_kalem_id = @p0, stokta_mi = false, bulundugu_yer = 2 where seri_numarasi = @p1",
                   satisKalem, satilan.seri_numarasi.ToUpper());

            // Lists the bill's codes that can no longer be removed: only the sold one.
            var kaldirilamaz = Run<AlisQrKodControlResponse, FaturaSelectKaldirilamayacakQrKodListTransaction>(new AlisQrKodControlRequest { AlisFaturaId = faturaId });
            Assert.Equal(satilan.seri_numarasi.ToUpper(), kaldirilamaz.UygunOlmayanQrList.Single().seri_numarasi);

            var lines = Run<FaturaKalemWithUrunResponse, FaturaKalemWithUrunSelectTransaction>(new FaturaKalemWithUrunRequest { FaturaId = faturaId });
            var kalem = lines.FaturaKalemler.Single();
            // The edit keeps only the unsold code and lowers the quantity to 1, which would remove
            // the sold code.
            kalem.QRCodes = kalem.QRCodes.Where(q => q.seri_numarasi == kalan.seri_numarasi.ToUpper()).ToList();
            kalem.KalemBilgi.mal_adet = 1;
            var updated = Run<FaturaUpdateResponse, FaturaUpdateTransaction>(new FaturaUpdateRequest
            {
                FaturaBilgi = lines.FaturaBilgi, FaturaKalemler = new[] { kalem }, VadeList = new List<ralsarel_tbl_cari_hareket_v2>()
            });
            // Refused for a removed code that doesn't fit; the record named for it is the sale
            // line.
            Assert.False(updated.GuncellemeTamamlandi);
            Assert.Equal(GuncellemeHataSebebi.UygunOlmayanKaldirilmisKarekod, updated.GuncellemeHatasi);
            Assert.Equal(satisKalem, updated.UygunOlmayanQrKodlar.Single().KayitAnahtarId);
            // Nothing changed: stock and the line quantity are both still 2.
            Assert.Equal(2, Stock(urun));
            Assert.Equal(2, Int("select mal_adet from ralsarel_tbl_fatura_kalem where fatura_id = @p0", faturaId));

            // Deleting the bill is refused because of the same code, and its row stays.
            var deleted = Run<FaturaDeleteSequentialResponse, FaturaDeleteSequentialTransaction>(new FaturaDeleteSequentialRequest { FaturaIdList = new List<int> { faturaId } });
            Assert.False(deleted.IsTransactionSuccess);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_fatura where fatura_id = @p0", faturaId));
        }

        [Fact]
        public void AnEditOfADeletedBillIsRefused()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            var request = NewBill(depo, 1, Kalem(1, urun, 2, 5m));
            int faturaId = Save(request);
            // Lines are loaded before the delete so an edit of the bill can still be sent once it
            // is gone.
            var lines = Run<FaturaKalemWithUrunResponse, FaturaKalemWithUrunSelectTransaction>(new FaturaKalemWithUrunRequest { FaturaId = faturaId });
            Assert.True(Run<FaturaDeleteSequentialResponse, FaturaDeleteSequentialTransaction>(new FaturaDeleteSequentialRequest { FaturaIdList = new List<int> { faturaId } }).IsTransactionSuccess);

            var updated = Run<FaturaUpdateResponse, FaturaUpdateTransaction>(new FaturaUpdateRequest
            {
                FaturaBilgi = lines.FaturaBilgi, FaturaKalemler = lines.FaturaKalemler, VadeList = new List<ralsarel_tbl_cari_hareket_v2>()
            });
            // Refused with the transaction's message for a deleted bill.
            Assert.False(updated.IsTransactionSuccess);
            Assert.Equal("Silinmiş bir fatura için güncelleme gerçekleştirilemez.", updated.ErrorMessageText);
            // The delete took the 2 units back out, and the refused edit put nothing in.
            Assert.Equal(0, Stock(urun));
        }

        [Fact]
        public void AnEditWithoutTheBillPermissionIsNotRun()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            int faturaId = Save(NewBill(depo, 1, Kalem(1, urun, 2, 5m)));
            var lines = Run<FaturaKalemWithUrunResponse, FaturaKalemWithUrunSelectTransaction>(new FaturaKalemWithUrunRequest { FaturaId = faturaId });
            // An edit to 7 units that must not reach stock.
            lines.FaturaKalemler[0].KalemBilgi.mal_adet = 7;
            var request = new FaturaUpdateRequest { FaturaBilgi = lines.FaturaBilgi, FaturaKalemler = lines.FaturaKalemler, VadeList = new List<ralsarel_tbl_cari_hareket_v2>() };
            // Grants only the update permission for this transaction's function type, and sets it
            // to false.
            using (OnlyPermission(new AuthenticationFunction { FunctionType = new FaturaUpdateTransaction().FunctionType, OpUpdate = false }))
            {
                try
                {
                    Assert.False(TransactionHelper.Execute<FaturaUpdateTransaction>(request).AuthenticationSuccess);
                }
                catch (KeyNotFoundException)
                {
                    // The refusal's text names the permission through Tipler; without that entry the
                    // helper throws there, and the edit does not run either way.
                }
                // Stock stays at the saved 2 units either way.
                Assert.Equal(2, Stock(urun));
            }
        }

        [Fact]
        public void CodesThatDoNotFitAPurchaseOrAReturnAreFound()
        {
            int depo = NewWarehouse(), urun = NewProduct();
            var stokta = Qr(urun);
            // This bill puts the code in stock.
            int faturaId = Save(NewBill(depo, 1, Kalem(1, urun, 1, 5m, 0, stokta)));
            // Upper-cased to match the stored serial in the lists returned below.
            stokta.seri_numarasi = stokta.seri_numarasi.ToUpper();
            // A code that is never stored.
            var yeni = Qr(urun);

            // As a new purchase (type 1, no bill id), the code already in stock doesn't fit; the
            // new one does.
            var alis = Run<AlisQrKodControlResponse, AlisQrKodControlTransaction>(new AlisQrKodControlRequest
            {
                AlisQrList = new List<ralsarel_tbl_qr_kod> { stokta, yeni }, AlisFaturaId = 0, AlisTipi = 1
            });
            Assert.Equal(stokta.seri_numarasi, alis.UygunOlmayanQrList.Single().seri_numarasi);
            // Checked against its own bill, the same code fits.
            var ayniFatura = Run<AlisQrKodControlResponse, AlisQrKodControlTransaction>(new AlisQrKodControlRequest
            {
                AlisQrList = new List<ralsarel_tbl_qr_kod> { stokta }, AlisFaturaId = faturaId, AlisTipi = 1
            });
            Assert.Empty(ayniFatura.UygunOlmayanQrList);

            // The code leaves stock for location 2.
            Scalar("update ralsarel_tbl_qr_kod set stokta_mi = false, bulundugu_yer = 2 where seri_numarasi = @p0", stokta.seri_numarasi);
            // As a return (type 4), the code now out of stock doesn't fit, and the never-stored
            // code is not listed.
            var iade = Run<AlisQrKodControlResponse, AlisQrKodControlTransaction>(new AlisQrKodControlRequest
            {
                AlisQrList = new List<ralsarel_tbl_qr_kod> { stokta, yeni }, AlisFaturaId = 0, AlisTipi = 4
            });
            Assert.Equal(stokta.seri_numarasi, iade.UygunOlmayanQrList.Single().seri_numarasi);
        }
    }
}
