/*
 * One xUnit test merges a pair of doctors and then a pair of health facilities. Before each merge,
 * Account gives both cards movements and gives giden a note, and after the merge Moved checks that
 * giden's movements and note now belong to kalan and that none remain under giden.
 */
using System.Collections.Generic;
using RALSAREL.Business.Transactions.CariBirlestir;
using RALSAREL.Common.BusinessMessages.CariBirlestir;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentPatients
{
    /// <summary>A merged doctor's or health facility's account: its movements and notes pass to the card that stays.</summary>
    public class MergedAccountsTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so the database is connected before the test runs.
        /// </summary>
        public MergedAccountsTests()
        {
            TestSupport.ConnectDatabase();
        }

        [Fact]
        public void MergedDoctorsAndHealthFacilitiesPassOnTheirMovementsAndNotes()
        {
            string ad = "Hesaplı " + UniqueNumber();
            // The doctors have no registration number; they match by name alone.
            int kalan = Int("insert into ralsarel_tbl_cari_doktor (adi, soyadi) values ('Can', @p0) returning id", ad);
            int giden = Int("insert into ralsarel_tbl_cari_doktor (adi, soyadi) values ('Can', @p0) returning id", ad);
            Account(kalan, giden);
            // The kept doctor is passed as a new object carrying only its id and name, not one
            // read back from the database.
            Assert.True(new DoktorBirlestirTransaction().ExecuteTransaction(new DoktorBirlestirRequest
            {
                Doktor = new ralsarel_tbl_cari_doktor { id = kalan, adi = "Can", soyadi = ad }, IDList = new List<int> { giden }
            }).IsTransactionSuccess);
            Moved(kalan, giden);

            // kalan and giden are reused for the facility pair.
            kalan = Int("insert into ralsarel_tbl_cari_hastane (hastaneadi) values (@p0) returning id", ad);
            giden = Int("insert into ralsarel_tbl_cari_hastane (hastaneadi) values (@p0) returning id", ad);
            Account(kalan, giden);
            Assert.True(new SaglikTesisiBirlestirTransaction().ExecuteTransaction(new SaglikTesisiRequest
            {
                SaglikTesisi = new ralsarel_tbl_cari_hastane { id = kalan, hastaneadi = ad }, IDList = new List<int> { kalan, giden }
            }).IsTransactionSuccess);
            Moved(kalan, giden);
        }

        private static void Account(int kalan, int giden)
        {
            // Movements of 40 on kalan and 60 on giden.
            Execute("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, borc) values (@p0, 40), (@p1, 60)", kalan, giden);
            Execute("insert into ralsarel_tbl_cari_notlar (cari_id, cari_not) values (@p0, 'Birleşen kartın notu')", giden);
        }

        private static void Moved(int kalan, int giden)
        {
            // 40 + 60 = 100, once giden's movement has moved to kalan.
            Assert.Equal(100, Int("select sum(borc) from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0", kalan));
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_cari_notlar where cari_id = @p0", kalan));
            // Adding the two counts, a zero proves that giden has neither movements nor notes
            // left.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_cari_hareket_v2 where cari_id = @p0", giden)
                          + Int("select count(*) from ralsarel_tbl_cari_notlar where cari_id = @p0", giden));
        }
    }
}
