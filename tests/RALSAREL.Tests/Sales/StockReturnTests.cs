/*
 * Checks the stock movements around a sales return against the test database. A product made with
 * NewProduct(5) reads 4 in stock after a retail sale of one unit. It reads 5 again once a return
 * invoice for that unit and its QR code is inserted, and 4 once that return is deleted. Every step
 * runs through the business transactions via Run, so each stock check follows one committed
 * transaction.
 */
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Business.Transactions.Ticari.Satis.SatisIade;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using Xunit;
using static RALSAREL.Tests.Sales.SalesSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>A sales return brings its quantity back to stock; deleting the return takes it out again.</summary>
    public class StockReturnTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test connects before it runs.
        /// </summary>
        public StockReturnTests() => ConnectDatabase();

        [Fact]
        public void AReturnBringsItsQuantityBackAndItsDeletionTakesItOut()
        {
            int hasta = NewPatient(), urun = NewProduct(5);
            // The return line names this same QR code and the sale's id, which ties the returned
            // unit to the one sold.
            var qr = NewQr(urun);
            int satisId = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(hasta, Kalem(urun, 1, 25m, qr.qr_code_id))).SatisFaturaId;
            Assert.Equal(4, Stock(urun));

            var returned = Run<SatisIadeFaturaInsertResponse, SatisIadeInsertTransaction>(new SatisIadeFaturaInsertRequest
            {
                satis_fatura_id = satisId,
                IadeFatura = new ralsarel_tbl_satis_iade_fatura { cari_id = hasta, satis_tarih = DateTime.Today, toplam_brut_fiyat = 25m },
                SatisIadeKalemler = new List<SatisIadeFaturaKalemBilgi>
                {
                    new SatisIadeFaturaKalemBilgi
                    {
                        FaturaKalemBilgi = new ralsarel_tbl_satis_iade_fatura_kalem { urun_id = urun }, SeciliFiyat = 25m,
                        KalemQrKodList = new List<ralsarel_tbl_satis_iade_qr_kod> { new ralsarel_tbl_satis_iade_qr_kod { qr_code_id = qr.qr_code_id, urun_id = urun, satis_fatura_id = satisId } }
                    }
                }
            });
            Assert.True(returned.IsTransactionSuccess);
            Assert.Equal(5, Stock(urun));

            Assert.True(Run<SatisIadeDeleteResponse, SatisIadeDeleteTransaction>(new SatisIadeDeleteRequest { satisIadeId = returned.IadeFaturaId }).IsTransactionSuccess);
            Assert.Equal(4, Stock(urun));
        }
    }
}
