/*
 * Checks that the sales lists mark and filter sales that have a UTS record. Two sales are made to
 * one patient, one of them with a record, and both are listed with and without the UTS filter. A
 * return of the recorded sale then gets its own record and must appear in the return list when it
 * is filtered by UTS. The records go through the UTS insert transaction, while the return row is
 * written with plain SQL.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Business.Transactions.UTS;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using Xunit;
using static RALSAREL.Tests.Sales.SalesSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Sales
{
    /// <summary>What the sales lists show of a sale beyond its amounts.</summary>
    public class SaleListFigureTests
    {
        public SaleListFigureTests() => ConnectDatabase();

        /// <summary>
        /// Each record gets a unique barcode and serial. islemTipi gives the kind of document that
        /// islem_id names: 1 for the sale and 5 for the return in this test.
        /// </summary>
        private static void UtsRecord(int islemId, int islemTipi) =>
            Assert.True(Run<ObjectInsertResponse, UTSBildirimEkleTransaction>(new ObjectInsertRequest
            {
                InsertItem = new ralsarel_tbl_uts_bildirimler { urun_barkod = "868" + Unique(), seri_no = "U" + Unique(), adet = 1, bildirim_tipi = "VERME", islem_tipi = islemTipi, islem_id = islemId }
            }).IsTransactionSuccess);

        [Fact]
        public void TheSalesListsShowAndFilterTheSalesWithAUtsRecord()
        {
            int hasta = NewPatient();
            int bildirilen = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(hasta, Kalem(NewProduct(), 1, 30m))).SatisFaturaId;
            int digeri = Run<SatisFaturaInsertResponse, SatisFaturaInsertTransaction>(PerakendeSatis(hasta, Kalem(NewProduct(), 1, 20m))).SatisFaturaId;
            UtsRecord(bildirilen, 1);
            Func<bool, SatisFaturaSelectByFilterResponse> liste = uts => Run<SatisFaturaSelectByFilterResponse, SatisFaturaSelectByFilterTransaction>(new SatisFaturaSelectByFilterRequest
            {
                Filtre = new FaturaListesiFiltresi { CariAdiKodu = hasta, FaturaTarihBaslangic = DateTime.Today, FaturaTarihBitis = DateTime.Today }, UTSBilgi = uts
            });
            // Without the filter both sales come back, the recorded one with uts_bilgi 2 and the
            // other with 0. Ordering by id keeps the comparison independent of list order.
            Assert.Equal(new[] { (bildirilen, 2), (digeri, 0) }, liste(false).FilteredList.OrderBy(x => x.id).Select(x => (x.id, x.uts_bilgi)));
            // With the filter on, only the recorded sale remains.
            Assert.Equal(bildirilen, Assert.Single(liste(true).FilteredList).id);

            // The return is inserted directly with only the columns the return list needs, and it
            // is linked to the recorded sale.
            int iade = Int("insert into ralsarel_tbl_satis_iade_fatura (cari_id, satis_tarih, toplam_brut_fiyat, satis_fatura_id) values (@p0, now(), 30, @p1) returning id", hasta, bildirilen);
            UtsRecord(iade, 5);
            var iadeler = Run<ObjectSelectAllResponse, SatisIadeFaturaListelemeTransaction>(new SatisIadeFaturaListelemeRequest { CariID = hasta, UtsBilgi = true });
            Assert.Equal(iade, ((ralsarel_view_satis_iade_liste)Assert.Single(iadeler.SelectedAllItem)).id);
        }
    }
}
