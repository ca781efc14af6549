/*
 * Tests the sales return flow. A code sold on a retail sale is returned; the return then appears
 * in the return list, among its lines and among its codes. The return can be deleted only while
 * its code has not been sold again. SellAndReturn performs the sale and the return for both tests,
 * checking on the way that the sale can be found by the code, so each test starts from a return
 * that put the code back in stock.
 */
using RALSAREL.Business.Transactions.Common.QrCode;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Business.Transactions.Ticari.Satis.SatisIade;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.Sales.SalesSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>Sales returns (satış iade): a sold QR code comes back to stock; the return is listed and deleted.</summary>
    public class ReturnTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test connects here first.
        /// </summary>
        public ReturnTests() => ConnectDatabase();

        /// <summary>Sells the code to the patient and returns it; gives the sale and the return ids.</summary>
        private static int SellAndReturn(int hasta, int urun, ralsarel_tbl_qr_kod qr, out int satisId)
        {
            // Here the code id is given on the sale line itself, so the sale takes the code at
            // insert without a separate move step.
            var saved = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(hasta, Kalem(urun, 1, 25m, qr.qr_code_id)));
            Assert.True(saved.IsTransactionSuccess, saved.ErrorMessageText);
            satisId = saved.SatisFaturaId;

            // The date window runs from today to tomorrow, which covers the sale just made.
            var sales = Run<UrunSatisBilgiSelectResponse, UrunSatisBilgiSelectTransaction>(new UrunSatisBilgiSelectRequest { QrKod = qr, IsQR = true, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(1) });
            Assert.Equal(satisId, sales.UrunSatisBilgiList.Single().id);
            Assert.Equal(qr.qr_code_id, sales.UrunSatisBilgiList.Single().qr_code_id);

            // The return repeats the sold code's fields and names the source sale both on the
            // request and on the code. The totals are the 10% VAT split of the price: 25 / 1.1
            // rounds to a net of 22.73, leaving 2.27 of VAT.
            var returned = Run<SatisIadeFaturaInsertResponse, SatisIadeInsertTransaction>(new SatisIadeFaturaInsertRequest
            {
                satis_fatura_id = satisId,
                IadeFatura = new ralsarel_tbl_satis_iade_fatura { cari_id = hasta, satis_tarih = DateTime.Today, toplam_brut_fiyat = 25m, toplam_net_tutar = 22.73m, kdv_tutar = 2.27m },
                SatisIadeKalemler = new List<SatisIadeFaturaKalemBilgi>
                {
                    new SatisIadeFaturaKalemBilgi
                    {
                        FaturaKalemBilgi = new ralsarel_tbl_satis_iade_fatura_kalem { urun_id = urun }, SeciliFiyat = 25m,
                        KalemQrKodList = new List<ralsarel_tbl_satis_iade_qr_kod>
                        {
                            new ralsarel_tbl_satis_iade_qr_kod { qr_code_id = qr.qr_code_id, urun_id = urun, global_ticaret_numarasi = qr.global_ticaret_numarasi, seri_numarasi = qr.seri_numarasi, parti_numarasi = qr.parti_numarasi, miad = qr.miad, satis_fatura_id = satisId }
                        }
                    }
                }
            });
            Assert.True(returned.IsTransactionSuccess);
            Assert.True(returned.IadeFaturaId > 0);
            // A successful return must put the code back in stock.
            Assert.True(returned.IadeQrKodList.Single().stokta_mi);
            return returned.IadeFaturaId;
        }

        [Fact]
        public void ASoldCodeIsReturnedListedAndTheReturnDeleted()
        {
            int hasta = NewPatient(), urun = NewProduct(3);
            var qr = NewQr(urun);
            int iadeId = SellAndReturn(hasta, urun, qr, out int satisId);

            // Filtering by patient and serial must find exactly this one return. The list shows
            // the patient under the first name NewPatient seeds.
            var listed = Run<ObjectSelectAllResponse, SatisIadeFaturaListelemeTransaction>(new SatisIadeFaturaListelemeRequest { CariID = hasta, SeriNo = qr.seri_numarasi });
            var iade = listed.SelectedAllItem.Cast<ralsarel_view_satis_iade_liste>().Single();
            Assert.Equal(iadeId, iade.id);
            Assert.Equal(25m, iade.toplam_brut_fiyat);
            Assert.StartsWith("Ayşe", iade.carikisaadi);
            var lines = Run<SatisIadeFaturaKalemListelemeResponse, SatisIadeFaturaKalemListelemeTransaction>(new SatisIadeFaturaKalemListelemeRequest { FaturaId = iadeId });
            Assert.Equal(urun, lines.SatisIadeKalemList.Single().urun_id);
            // The return codes are looked up by the original sale's invoice id, not by the
            // return's id.
            var codes = Run<SatisIadeKarekodSelectResponse, SatisIadeKarekodSelectByFaturaIdListTransaction>(new SatisIadeKarekodSelectRequest { FaturaIdList = new List<int> { satisId } });
            Assert.Equal(qr.qr_code_id, codes.SatisIadeQrKodList.Single().qr_code_id);

            // A null unsuitable list counts as empty, so this check passes whether the transaction
            // returns null or an empty list.
            Assert.Empty(Run<SatisIadeDeleteControlResponse, SatisIadeDeleteControlTransaction>(new SatisIadeDeleteControlRequest { satisIadeId = iadeId }).satisIadeUygunOlmayanKarekodListe ?? new List<ralsarel_tbl_qr_kod>());
            var deleted = Run<SatisIadeDeleteResponse, SatisIadeDeleteTransaction>(new SatisIadeDeleteRequest { satisIadeId = iadeId });
            Assert.True(deleted.IsTransactionSuccess, deleted.ErrorMessageText);
            // Deleting the return reverses it, so the code the return brought back goes out of
            // stock again.
            Assert.False(deleted.satisKarekodListe.Single().stokta_mi);
            // A null result counts as the patient having no returns left.
            Assert.Empty(Run<ObjectSelectAllResponse, SatisIadeFaturaListelemeTransaction>(new SatisIadeFaturaListelemeRequest { CariID = hasta }).SelectedAllItem ?? new object[0]);
        }

        [Fact]
        public void AReturnWhoseCodeWasSoldAgainCannotBeDeleted()
        {
            int hasta = NewPatient(), urun = NewProduct(3);
            var qr = NewQr(urun);
            int iadeId = SellAndReturn(hasta, urun, qr, out _);
            // A sale to a second patient takes the returned code through the move transaction, so
            // the code now belongs to another sale.
            var sale = PerakendeSatis(NewPatient(), Kalem(urun, 1, 25m));
            Assert.True(Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(sale).IsTransactionSuccess);
            Assert.True(Run<QrCodeSatisaTasiResponse, QrCodeSatisaTasiTransaction>(new QrCodeSatisaTasiRequest { qr_kod_id_list = new List<int> { qr.qr_code_id }, bulundugu_yer = 2, satis_fatura_kalem_id = sale.SatisKalemler[0].SatisKalemBilgi.id }).IsTransactionSuccess);

            // The control step must report the resold code, and the delete itself must refuse,
            // leaving the return row in place.
            var control = Run<SatisIadeDeleteControlResponse, SatisIadeDeleteControlTransaction>(new SatisIadeDeleteControlRequest { satisIadeId = iadeId });
            Assert.Equal(qr.qr_code_id, control.satisIadeUygunOlmayanKarekodListe.Single().qr_code_id);
            var refused = Run<SatisIadeDeleteResponse, SatisIadeDeleteTransaction>(new SatisIadeDeleteRequest { satisIadeId = iadeId });
            Assert.False(refused.IsTransactionSuccess);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_satis_iade_fatura where id = @p0", iadeId));
        }
    }
}
