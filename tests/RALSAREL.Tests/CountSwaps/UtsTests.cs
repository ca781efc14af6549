/*
 * Exercises UTS notice records and the UTS branches of an account through their business
 * transactions, against a live database. The first test adds one record and checks which filters
 * and date windows find it. It then gives the record's sale a new number, cancels the record, and
 * reads the result back through the Find helper. The second test inserts a branch twice under the
 * same institution code and once under another, then lists the account's branches to see how a
 * repeated code is stored.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions.UTS;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.UTS;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.CountSwaps.CountSwapsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>
    /// UTS (medical device tracking) records and the UTS branches of an account, through the UTS
    /// transactions.
    /// </summary>
    public class UtsTests
    {
        public UtsTests()
        {
            // Each test instance connects first, because both tests run transactions and raw SQL
            // against the database.
            ConnectDatabase();
        }

        /// <summary>
        /// Builds the listing request from the filter row plus a start and end date. The tests read
        /// IsTransactionSuccess false as "no record matched".
        /// </summary>
        private static UTSBildirimListesiResponse Find(ralsarel_tbl_uts_bildirimler filter, DateTime bas, DateTime bit) =>
            Run<UTSBildirimListesiResponse, UTSBildirimSorgulamaTransaction>(new UTSBildirimListesiFiltreRequest { bildirimler = filter, BaslangicTarihi = bas, BitisTarihi = bit });

        [Fact]
        public void RecordsAreAddedFoundByTheirFiltersAndRenumbered()
        {
            string seri = "U" + Unique();
            // Takes the table's largest sale id plus 1000, or 1000 on an empty table, so both this
            // id and islemId + 1 are unused. Example: a largest id of 5230 gives 6230, and the
            // renumbering moves it to 6231.
            int islemId = Int("select coalesce(max(islem_id), 0) + 1000 from ralsarel_tbl_uts_bildirimler");
            // The national id is stored with surrounding spaces, yet the lookup below uses the
            // bare 11 digits and expects them back trimmed.
            var kayit = new ralsarel_tbl_uts_bildirimler { urun_barkod = "868" + Unique(), lot_no = "L1", seri_no = seri, adet = 1, tckn = " 12345678901 ", bildirim_tipi = "VERME", islem_tipi = 4, islem_id = islemId, bildirim_id = "B" + seri };
            var added = Run<ObjectInsertResponse, UTSBildirimEkleTransaction>(new ObjectInsertRequest { InsertItem = kayit });
            Assert.True(added.IsTransactionSuccess);
            // The insert writes the new id back into the same object, and the lookup compares
            // against it.
            Assert.True(kayit.id > 0);

            var found = Find(new ralsarel_tbl_uts_bildirimler { seri_no = seri, tckn = "12345678901" }, DateTime.Today, DateTime.Today);
            var row = Assert.Single(found.Bildirimler);
            Assert.Equal(kayit.id, row.id);
            Assert.Equal("12345678901", row.tckn);
            // A notice type other than the stored VERME matches nothing, which is reported as an
            // unsuccessful transaction.
            Assert.False(Find(new ralsarel_tbl_uts_bildirimler { seri_no = seri, bildirim_tipi = "ALMA" }, DateTime.Today, DateTime.Today).IsTransactionSuccess);
            // A window that ends yesterday leaves out a record added today.
            Assert.False(Find(new ralsarel_tbl_uts_bildirimler { seri_no = seri }, DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-1)).IsTransactionSuccess);

            // The sale the record belongs to gets a new number; a cancelled record keeps its old notice id.
            Assert.True(Run<ObjectUpdateResponse, UTSBildirimKayitGuncelleTransaction>(new UTSBildirimBildirimGuncelleRequest { eski_islem_id = islemId, yeni_islem_id = islemId + 1, islem_tipi = 4 }).IsTransactionSuccess);
            // The cancel is addressed by notice id alone, not by row id or sale id.
            Assert.True(Run<ObjectUpdateResponse, UTSBildirimKayitSilTransaction>(new UTSBildirimBildirimGuncelleRequest { bildirim_id = "B" + seri }).IsTransactionSuccess);
            // With both dates DateTime.MinValue, this lookup still finds today's record by the new
            // sale id and type alone.
            row = Assert.Single(Find(new ralsarel_tbl_uts_bildirimler { islem_id = islemId + 1, islem_tipi = 4 }, DateTime.MinValue, DateTime.MinValue).Bildirimler);
            Assert.Equal("B" + seri, row.eski_bildirim_id);
        }

        [Fact]
        public void ABranchOfAnAccountIsKeptOncePerInstitutionCode()
        {
            // Creates a fresh institution account for the branches; the raw insert returns its id.
            int cari = Int("insert into ralsarel_tbl_cari_kurum (kurumadi) values (@p0) returning id", "UTS KURUM " + Unique());
            var sube = new ralsarel_tbl_cari_sube { cari_id = cari, uts_kurum_kodu = "K1", sube_unvan = "Şube 1", aktif = true };
            Assert.True(Run<ObjectInsertResponse, UTSSubeEkleTransaction>(new ObjectInsertRequest { InsertItem = sube }).IsTransactionSuccess);
            // Inserts the same account and code K1 again with a new title and the inactive flag.
            // Its result is not asserted; only the listing below is.
            Run<ObjectInsertResponse, UTSSubeEkleTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_sube { cari_id = cari, uts_kurum_kodu = "K1", sube_unvan = "Şube Bir", aktif = false } });
            Run<ObjectInsertResponse, UTSSubeEkleTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_cari_sube { cari_id = cari, uts_kurum_kodu = "K2", sube_unvan = "Şube 2", aktif = true } });

            // Sorts by code so that the index checks below do not depend on the listing's own
            // order.
            var branches = Run<ObjectSelectAllResponse, UTSSubeListeGetirTransaction>(new ObjectSelectByIdRequest { id = cari }).SelectedAllItem.Cast<ralsarel_tbl_cari_sube>().OrderBy(x => x.uts_kurum_kodu).ToList();
            Assert.Equal(new[] { "K1", "K2" }, branches.Select(x => x.uts_kurum_kodu));
            // K1 holds the second insert's title and flag, so a repeated code replaces the stored
            // values instead of adding a row.
            Assert.Equal("Şube Bir", branches[0].sube_unvan);
            Assert.False(branches[0].aktif);
        }
    }
}
