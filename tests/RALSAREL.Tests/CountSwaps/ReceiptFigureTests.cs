/*
 * Checks that the register receipt for a sale shows as remaining debt only what that sale leaves
 * unpaid, not the patient's whole account. The test builds a patient and two sales by direct SQL.
 * It then runs the send-sell transaction with receipt data requested and reads the receipt's
 * remaining-debt payment row. NewSale writes the invoice, its single line and the two account
 * movements the receipt figures are drawn from.
 */
using System.Linq;
using RALSAREL.Business.Transactions.Yazarkasa;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Objects.Yazarkasa;
using Xunit;
using static RALSAREL.Tests.CountSwaps.CountSwapsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>The figures a sale's register receipt prints.</summary>
    public class ReceiptFigureTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the database connection is set up once
        /// per test.
        /// </summary>
        public ReceiptFigureTests() => ConnectDatabase();

        /// <summary>
        /// Writes a one-line sale of a fresh product at 10% VAT, then two account movements for it:
        /// a debit of tutar with payment type 0, and a payment of odenen with payment type 1.
        /// Returns the sale's id so the receipt can be requested for it.
        /// </summary>
        private static int NewSale(int hastaId, decimal tutar, decimal odenen)
        {
            int satisId = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, cari_id, hasta_id, receteli, toplam_brut_fiyat, hasta_payi) values (1, @p0, @p0, false, @p1, @p1) returning id", hastaId, tutar);
            Scalar("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, toplam_iskontosuz_tutar, genel_iskonto_sonrasi_toplam_brut_tutar, gecerli_kdv_orani) values (@p0, @p1, 1, @p2, @p2, 10)",
                   satisId, NewProduct(5), tutar);
            Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tarihi, islem_tipi, islem_id, borc, odeme_tipi, tutar) values (@p0, now(), now(), 2, @p1, @p2, 0, 0), (@p0, now(), now(), 2, @p1, 0, 1, @p3)",
                   hastaId, satisId, tutar, odenen);
            return satisId;
        }

        [Fact]
        public void TheReceiptLeavesOnAccountWhatThisSaleLeaves()
        {
            // The surname and identity number come from Unique(), so repeated runs do not collide;
            // the identity number is "3" plus ten characters of it.
            int hastaId = Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn) values ('Fiş', @p0, @p1) returning id", "Test" + Unique(), "3" + Unique().Substring(0, 10));
            // An earlier unpaid sale of 40 leaves debt on the same account that the later receipt
            // must not count.
            NewSale(hastaId, 40m, 0m);
            int satisId = NewSale(hastaId, 52.25m, 20m);

            var receipt = Run<YazarkasaSendSellResponse, YazarkasaSendSellTransaction>(new YazarkasaSendSellRequest { SatisFaturaId = satisId, GetReceiptData = true }).ResultData;
            // 52.25 sold less 20 paid gives 32.25; the whole account would show 72.25 once the
            // first sale's 40 is added.
            Assert.Equal(32.25m, receipt.OdemeBilgiler.Single(x => x.OdemeTipi == SatisOdemeTipi.KalanBorc).OdemeTutar);
        }
    }
}
