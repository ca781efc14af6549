/*
 * Checks that swaps move stock. A given swap invoice takes its quantity out of the product's
 * stock, and per-unit taken swaps each add one unit. Deleting the given invoice puts its quantity
 * back. Stock is read through the Stock helper and counted from the figure each product was
 * created with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Takas;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.CountSwaps.CountSwapsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>Swaps move the stock: what is given goes out, what is taken comes in, a deleted swap gives it back.</summary>
    public class StockSwapTests
    {
        public StockSwapTests() => ConnectDatabase();

        [Fact]
        public void GivenAndTakenSwapsMoveTheStockAndADeletedOneGivesItBack()
        {
            // The numbers passed to NewProduct are the stocks the assertions below count from: 10
            // for the given product and 4 for the taken one.
            int eczane = NewPharmacy(), verilen = NewProduct(10), alinan = NewProduct(4);
            // Swap type 2 is a given swap, so its two units leave stock.
            var fatura = Run<TakasFaturaInsertUpdateResponse, TakasFaturaInsertTransaction>(new TakasFaturaInsertUpdateRequest
            {
                TakasFatura = new ralsarel_tbl_takas_fatura { eczane_id = eczane, takas_tipi = 2, islem_tarihi = DateTime.Today, islem_sahibi = "admin", user_id = 1, takas_fatura_no = "TF" + Unique() },
                TakasList = new List<TakasBilgi> { new TakasBilgi { urun_id = verilen, TakasAdet = 2, TakasTutar = 10m, TakasToplamTutar = 20m, QrCodeList = new List<ralsarel_tbl_qr_kod>() } }
            });
            Assert.True(fatura.IsTransactionSuccess);
            // 10 less the 2 given leaves 8.
            Assert.Equal(8, Stock(verilen));

            // Three per-unit taken swaps of one unit each, with no QR codes.
            var birimler = Enumerable.Range(0, 3).Select(i => new TakasInsertUpdateItem
            {
                TakasBilgi = new ralsarel_tbl_takas { eczane_id = eczane, urun_id = alinan, takas_tipi = 1, islem_tarihi = DateTime.Today, birim_tutar = 9m, toplam_tutar = 9m, islem_sahibi = "admin" },
                QRCodes = new List<ralsarel_tbl_qr_kod>()
            });
            Assert.True(Run<TakasInsertUpdateResponse, TakasInsertTransaction>(new TakasInsertUpdateRequest { TakasList = birimler.ToList() }).IsTransactionSuccess);
            // 4 plus the 3 taken units gives 7.
            Assert.Equal(7, Stock(alinan));

            // Deleting the given invoice by the id its insert returned restores the 2 units, so
            // the stock is back at 10.
            Assert.True(Run<ObjectDeleteResponse, TakasDeleteTransaction>(new ObjectDeleteRequest { id = fatura.TakasFaturaId }).IsTransactionSuccess);
            Assert.Equal(10, Stock(verilen));
        }
    }
}
