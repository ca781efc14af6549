/*
 * Drives the Prim transactions against the connected database. It saves, lists, edits and deletes
 * a target kept as XML, and sums each user's sales per month or week under the target filters. It
 * also runs the product analysis, lists patients' debit movements in a period and runs the credit
 * analysis. Sales are seeded by SQL, and each one is tied to its user through a user-log row with
 * operation type 7. Test data is found again by the ids and unique names it was created with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Prim;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using RALSAREL.Common.Objects.DataBaseTypes;
using Xunit;
using static RALSAREL.Tests.CountSwaps.CountSwapsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>
    /// Sales bonus targets through the Prim transactions: targets kept as XML, the sales a target
    /// counts per user and month or week under its filters, and the credit of the patients.
    /// </summary>
    public class SalesTargetTests
    {
        public SalesTargetTests()
        {
            ConnectDatabase();
        }

        /// <summary>
        /// The unique user name lets Data map result rows, which carry the name, back to u1 or u2.
        /// </summary>
        private static int NewUser() => Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi) values (@p0) returning id", "prim" + Unique());

        /// <summary>A sale the user logged (operation type 7) with one line of the product.</summary>
        private static void Sale(int userId, int islemTipi, DateTime tarih, int urunId, int adet, decimal tutar)
        {
            // The sale's operation type and date are the fields the target filters work on: type,
            // weekday and duty hours.
            int satis = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih) values (@p0, @p1) returning id", islemTipi, tarih);
            Scalar("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, genel_iskonto_sonrasi_toplam_brut_tutar) values (@p0, @p1, @p2, @p3)", satis, urunId, adet, tutar);
            // The user-log row is what ties the sale to the user whose target counts it.
            Scalar("insert into ralsarel_tbl_user_log (user_id, operation_type, target_id) values (@p0, 7, @p1)", userId, satis);
        }

        [Fact]
        public void ATargetIsSavedListedEditedAndDeleted()
        {
            // The unique attribute makes this target's XML distinct from any other rows in the
            // table.
            var hedef = new ralsarel_tbl_prim_hedef { xml = "<hedef ad=\"" + Unique() + "\"/>" };
            var inserted = Run<ObjectInsertResponse, PrimHedefInsertTransaction>(new ObjectInsertRequest { InsertItem = hedef });
            Assert.True(inserted.IsTransactionSuccess);
            // The insert writes the new id back into the object it was given, which the later
            // lookups rely on.
            Assert.True(hedef.id > 0);
            // Re-reads every target on each call, so each assertion below sees the state after the
            // preceding step.
            PrimHedefListeObjectsResponse All() => Run<PrimHedefListeObjectsResponse, PrimHedefSelectAllTransaction>(new ObjectSelectAllRequest());
            Assert.Equal(hedef.xml, All().ResultList.Single(x => x.id == hedef.id).xml);

            var update = new PrimHedefListeUpdateObjectsRequest();
            update.pHedef = new ralsarel_tbl_prim_hedef { id = hedef.id, xml = "<hedef yeni=\"1\"/>" };
            Assert.True(Run<PrimHedefListeUpdateObjectsResponse, PrimHedefUpdateTransaction>(update).response);
            Assert.Equal("<hedef yeni=\"1\"/>", All().ResultList.Single(x => x.id == hedef.id).xml);

            Assert.True(Run<ObjectDeleteResponse, PrimHedefDeleteTransaction>(new ObjectDeleteRequest { id = hedef.id }).IsTransactionSuccess);
            // The list may come back null when no targets are left, so an empty list stands in
            // before the check.
            Assert.DoesNotContain(All().ResultList ?? new List<ralsarel_tbl_prim_hedef>(), x => x.id == hedef.id);
        }

        [Fact]
        public void TheTargetDataSumsEachUsersSalesPerPeriodUnderItsFilters()
        {
            int u1 = NewUser(), u2 = NewUser();
            int x = NewProduct(0), y = NewProduct(0);
            // u1 and u2 get different dates, times, operation types and products, so each filter
            // below removes a different sale.
            Sale(u1, 1, new DateTime(1998, 3, 10, 10, 0, 0), x, 2, 20m);   // a Tuesday
            Sale(u2, 4, new DateTime(1998, 3, 12, 11, 0, 0), x, 1, 15m);   // a Thursday, a prescription
            Sale(u1, 1, new DateTime(1998, 3, 10, 22, 0, 0), x, 1, 10m);   // on duty at night
            Sale(u1, 1, new DateTime(1998, 4, 7, 10, 0, 0), x, 3, 30m);
            Sale(u1, 1, new DateTime(1998, 4, 7, 10, 5, 0), y, 1, 5m);
            string n1 = (string)Scalar("select kullanici_adi from ralsarel_tbl_kullanicilar where id = @p0", u1);
            string n2 = (string)Scalar("select kullanici_adi from ralsarel_tbl_kullanicilar where id = @p0", u2);

            // Each call starts from users u1 and u2 and product x, lets the caller change the
            // request, and renders each row as "user period total quantity". Rows whose label is
            // neither user name keep the label as returned.
            List<string> Data(Action<PrimHedefSecenekSelectRequest> set)
            {
                var request = new PrimHedefSecenekSelectRequest { UserIdList = new List<int> { u1, u2 }, UrunIdList = new List<int> { x } };
                set(request);
                var response = Run<PrimHedefSecenekSelectResponse, PrimHedefDataSelectTransaction>(request);
                return (response.ResultList ?? new List<ralsarel_tmp_prim_satis_hedef_aylik_analiz>())
                    .Select(r => $"{(r.hedef_secenek == n1 ? "u1" : r.hedef_secenek == n2 ? "u2" : r.hedef_secenek)} {r.donem:yyyy-MM-dd} {r.toplam_fiyat:0.##} {r.toplam_adet:0}").ToList();
            }

            // Monthly by default, with periods labelled by their first day. u1's March is 20 + 10
            // = 30 for 2 + 1 = 3 units. April counts only the x sale, 30 for 3, because y is
            // outside UrunIdList.
            Assert.Equal(new[] { "u1 1998-03-01 30 3", "u1 1998-04-01 30 3", "u2 1998-03-01 15 1" }, Data(r => { }));
            // Weekly periods start on Monday: Tuesday 10 March and Thursday 12 March both fall in
            // the week of 9 March, and Tuesday 7 April falls in the week of 6 April.
            Assert.Equal(new[] { "u1 1998-03-09 30 3", "u1 1998-04-06 30 3", "u2 1998-03-09 15 1" }, Data(r => r.Haftalik = true));
            // Option type 2 drops u2's operation-type 4 sale and keeps u1's type 1 sales.
            Assert.Equal(new[] { "u1 1998-03-01 30 3", "u1 1998-04-01 30 3" }, Data(r => r.PrimSecenekTipi = 2));
            // Restricting working days to Thursday keeps only the sale of 12 March.
            Assert.Equal(new[] { "u2 1998-03-01 15 1" }, Data(r => r.MesaiGunleri = new List<int> { (int)DayOfWeek.Thursday }));
            // The duty window from 20:00 on 10 March to 08:00 on 11 March excludes the 22:00 sale,
            // so u1's March falls from 30/3 to 20/2.
            Assert.Equal(new[] { "u1 1998-03-01 20 2", "u1 1998-04-01 30 3", "u2 1998-03-01 15 1" },
                Data(r => { r.NobetleriDahilEtme = true; r.NobetBaslangic = new DateTime(1998, 3, 10, 20, 0, 0); r.NobetBitis = new DateTime(1998, 3, 11, 8, 0, 0); }));
            // All users merge under one label, and adding y brings in the 5 sale. March is 20 + 10
            // + 15 = 45 for 4 units, and April is 30 + 5 = 35 for 3 + 1 = 4.
            Assert.Equal(new[] { "Tüm Kullanıcılar 1998-03-01 45 4", "Tüm Kullanıcılar 1998-04-01 35 4" },
                Data(r => { r.TumKullanicilar = true; r.UrunIdList = new List<int> { x, y }; }));

            // The product analysis of the targets (given SQL): what the user sold of the product in the range.
            var urun = Run<PrimAnalizResponse, PrimHedefAnalizUrunTransaction>(new PrimAnalizRequest
            {
                DateRanges = new List<KeyValuePair<DateTime, DateTime>> { new KeyValuePair<DateTime, DateTime>(new DateTime(1998, 3, 1), new DateTime(1998, 3, 31)) },
                UrunIdList = new List<int> { x }, UserIdList = new List<int> { u1 }
            });
            // u1's March sales of x are 2 + 1 = 3 units worth 20 + 10 = 30; the unit count comes
            // back as a long.
            var satilan = Assert.Single(urun.ResultUrun);
            Assert.Equal(3L, satilan.toplam_satilan_adet);
            Assert.Equal(30m, satilan.toplam_satilan_tutar);
        }

        [Fact]
        public void TheCreditOfThePatientsInThePeriodIsListed()
        {
            int hasta = Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi) values ('Prim', @p0) returning id", "Veresiye" + Unique());
            // Each movement uses operation type 2 and payment type 0 and carries either a debit or
            // a credit.
            void Movement(DateTime tarih, decimal borc, decimal alacak) =>
                Scalar("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tarihi, islem_tipi, borc, alacak, odeme_tipi) values (@p0, @p1, @p1, 2, @p2, @p3, 0)", hasta, tarih, borc, alacak);
            // A debit of 50 inside May, a payment of 20 inside May, and a debit of 20 in June that
            // falls outside the range.
            Movement(new DateTime(1998, 5, 2), 50m, 0m);
            Movement(new DateTime(1998, 5, 3), 0m, 20m);
            Movement(new DateTime(1998, 6, 1), 20m, 0m);

            var credit = Run<BorcluCariHareketGetirResponse, PrimHedefAnalizHastaVeresiyeTransaction>(new BorcluCariHareketGetirRequest
            {
                HastaIdList = new List<int> { hasta }, BaslanGicTarihi = new DateTime(1998, 5, 1), BitisTarihi = new DateTime(1998, 5, 31)
            });
            // Only the May debit of 50 is returned; the May payment and the June debit are not.
            Assert.Equal(50m, Assert.Single(credit.BorcluCariHareketListesi).borc);

            // The credit analysis of the targets (given SQL): one row a date range.
            var ranges = new List<KeyValuePair<DateTime, DateTime>> { new KeyValuePair<DateTime, DateTime>(new DateTime(1998, 5, 1), new DateTime(1998, 5, 31)) };
            // The request has no patient filter, so every patient's May movements are counted,
            // giving one row for the single date range.
            var veresiye = Run<PrimAnalizResponse, PrimHedefAnalizVeresiyeTransaction>(new PrimAnalizRequest { DateRanges = ranges });
            Assert.True(veresiye.IsTransactionSuccess);
            // Only a lower bound can be checked: this patient alone contributes 50 debit less 20
            // paid, which is 30.
            Assert.True(Assert.Single(veresiye.ResultVeresiye).toplam_borc >= 30m);
        }
    }
}
