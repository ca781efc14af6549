/*
 * Checks the turnover and profit that PrimHedefAnalizCiroTransaction reports for a single seeded
 * day. Before each test the constructor removes every sale of that day with its lines and user
 * logs. It then inserts one sale with one line (2 units at a unit cost of 15, 50 after discount)
 * and a type 7 log by user 9701. The theory varies the sale type and user filters, and the fact
 * repeats the call under tr-TR and also runs the credit sales transaction for the same day.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Business.Transactions.Prim;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using Xunit;

namespace RALSAREL.Tests.Prim
{
    /// <summary>
    /// PrimHedefAnalizCiroTransaction on the CI database: the turnover of the sales that a user logged
    /// (operation type 7) in a period, filtered by sale type and by user.
    /// </summary>
    public class PrimCiroAnalizTests
    {
        /// <summary>
        /// The one day the constructor clears and reseeds. Every request below asks for it as both
        /// the start and the end of its range.
        /// </summary>
        private static readonly DateTime Day = new DateTime(1999, 7, 13);

        public PrimCiroAnalizTests()
        {
            TestSupport.ConnectDatabase();
            // Deletes run children first. The inserts are chained through CTEs that return the new
            // sale's id, so the line and the log both point at that sale within one statement.
            TestSupport.Execute(@"
                delete from ralsarel_tbl_user_log where target_id in (select id from ralsarel_tbl_satis_fatura where satis_tarih::date = '1999-07-13');
                delete from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id in (select id from ralsarel_tbl_satis_fatura where satis_tarih::date = '1999-07-13');
                delete from ralsarel_tbl_satis_fatura where satis_tarih::date = '1999-07-13';
                with s as (insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, satis_oran_iskonto) values (1, '1999-07-13 10:00', 0) returning id),
                     k as (insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, donemsel_birim_maliyet, genel_iskonto_sonrasi_toplam_brut_tutar)
                           select id, 0, 2, 15, 50 from s)
                insert into ralsarel_tbl_user_log (user_id, operation_type, target_id) select 9701, 7, id from s;");
        }

        /// <summary>
        /// The seeded sale has islem_tipi 1. It is expected under type 2 (retail) but not under
        /// type 3 (prescription).
        /// </summary>
        [Theory]
        [InlineData(0, null, 50)]      // every sale type, every user
        [InlineData(2, null, 50)]      // retail sales only
        [InlineData(3, null, 0)]       // prescription sales only
        [InlineData(0, 9701, 50)]      // the user who logged the sale
        [InlineData(0, 9702, 0)]       // another user
        public void TurnoverOfThePeriodFollowsTheSaleTypeAndUserFilters(int secenekTipi, int? userId, int expectedTurnover)
        {
            // A null UserIdList means no user filter. A list with one id keeps only the sales
            // logged by that user.
            var request = new PrimAnalizRequest
            {
                SecenekTipi = secenekTipi,
                DateRanges = new List<KeyValuePair<DateTime, DateTime>> { new KeyValuePair<DateTime, DateTime>(Day, Day) },
                UserIdList = userId.HasValue ? new List<int> { userId.Value } : null
            };

            var response = (PrimAnalizResponse)new PrimHedefAnalizCiroTransaction().ExecuteTransaction(request);

            Assert.True(response.IsTransactionSuccess);
            var row = Assert.Single(response.ResultCiro);
            Assert.Equal(expectedTurnover, row.toplam_tutar);
            // Profit is 50 − 2 × 15 = 20 when the sale is counted, and 0 when it is filtered out.
            Assert.Equal(expectedTurnover == 0 ? 0 : 20, row.toplam_kar);
        }

        [Fact]
        public void ThePeriodAndAFractionalDiscountCapAreReadInTheTurkishCultureTheProgramRunsIn()
        {
            var ranges = new List<KeyValuePair<DateTime, DateTime>> { new KeyValuePair<DateTime, DateTime>(Day, Day) };
            // The starter sets tr-TR on every thread, where a date is written day first and a decimal with a comma.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try
            {
                // A fractional cap such as 2.5 is written with a comma under tr-TR. The call must
                // still succeed and return the seeded 50.
                var ciro = (PrimAnalizResponse)new PrimHedefAnalizCiroTransaction().ExecuteTransaction(new PrimAnalizRequest { DateRanges = ranges, MaxIskonto = 2.5m });
                Assert.True(ciro.IsTransactionSuccess);
                Assert.Equal(50, Assert.Single(ciro.ResultCiro).toplam_tutar);
                var veresiye = (PrimAnalizResponse)new PrimHedefAnalizVeresiyeTransaction().ExecuteTransaction(new PrimAnalizRequest { DateRanges = ranges });
                // The credit sales row's start must equal the requested day, which a day-first
                // date format would break if it were misread.
                Assert.Equal(Day, Assert.Single(veresiye.ResultVeresiye).baslangic);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
