/*
 * Covers four small registers through Run: announcements that were shown, duty days, temperature
 * and humidity records of watched places, and drug usage times. Each test marks its rows with a
 * random id or date or a Unique() suffix and finds them again in the full select-all lists. Lists
 * that may come back null are guarded with ?? before they are filtered.
 */
using RALSAREL.Business.Transactions.Duyuru;
using RALSAREL.Business.Transactions.IlacKullanimZamani;
using RALSAREL.Business.Transactions.IsiNem;
using RALSAREL.Business.Transactions.NobetBilgi;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.IsiNem;
using RALSAREL.Common.Objects.BusinessMessages.IlacKullanimZamani;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.UsersSettings.UsersSettingsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.UsersSettings
{
    /// <summary>The small registers: announcements shown, duty days, temperature and humidity records, drug usage times.</summary>
    public class RegisterTests
    {
        public RegisterTests() => Connect();

        [Fact]
        public void AnnouncementsShownAreKept()
        {
            // A random id from 100000 upward is used, and the same id is then inserted a second
            // time.
            int id = 100000 + new Random().Next(1000000);
            var shown = new ralsarel_tbl_duyuru { id = id };
            Assert.True(Run<ObjectInsertResponse, DuyuruInsertTransaction>(new ObjectInsertRequest { InsertItem = shown }).IsTransactionSuccess);
            // The second insert's result is not checked; the list must still hold the id only
            // once.
            Run<ObjectInsertResponse, DuyuruInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_duyuru { id = id } });
            var all = (ralsarel_tbl_duyuru[])Run<ObjectSelectAllResponse, DuyuruSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            Assert.Single(all, d => d.id == id);
        }

        [Fact]
        public void ADutyDayIsAddedListedAndDeleted()
        {
            // A random day from 2031 up to 3000 days later keeps this duty day apart from others,
            // since the row is found by its date.
            var day = new DateTime(2031, 1, 1).AddDays(new Random().Next(3000));
            // The shift runs from 19:00 to 09:00 the next day, so the end read back must still
            // fall on the following day.
            var duty = new ralsarel_tbl_nobet_bilgi { nobet_tarih = day, baslangic_saati = day.AddHours(19), bitis_saati = day.AddDays(1).AddHours(9) };
            Assert.True(Run<ObjectInsertResponse, NobetBilgiInsertTransaction>(new ObjectInsertRequest { InsertItem = duty }).IsTransactionSuccess);
            var listed = ((ralsarel_tbl_nobet_bilgi[])Run<ObjectSelectAllResponse, NobetBilgiSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem).Single(n => n.nobet_tarih == day);
            Assert.Equal(day.AddDays(1).AddHours(9), listed.bitis_saati);

            Assert.True(Run<ObjectDeleteResponse, NobetBilgiDeleteTransaction>(new ObjectDeleteRequest { id = listed.id }).IsTransactionSuccess);
            var after = (ralsarel_tbl_nobet_bilgi[])Run<ObjectSelectAllResponse, NobetBilgiSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            // A register left empty may come back null, hence the ??.
            Assert.DoesNotContain(after ?? new ralsarel_tbl_nobet_bilgi[0], n => n.id == listed.id);
        }

        /// <summary>A place watched gets one record a day (a second save of the day writes over it); deleting the place takes its records.</summary>
        [Fact]
        public void TemperatureAndHumidityAreRecordedADay()
        {
            string name = "Buzdolabı " + Unique();
            Assert.True(Run<ObjectInsertResponse, IsiNemTakipNesneInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_nem_isi_takip_nesne { nesne_adi = name } }).IsTransactionSuccess);
            // Place matches the watched place by a prefix of its name, so it still finds it after
            // the rename adds " 2". SingleOrDefault gives null once the place is deleted.
            ralsarel_tbl_nem_isi_takip_nesne Place() => ((ralsarel_tbl_nem_isi_takip_nesne[])Run<ObjectSelectAllResponse, IsiNemTakipNesneSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem
                ?? new ralsarel_tbl_nem_isi_takip_nesne[0]).SingleOrDefault(n => n.nesne_adi.StartsWith(name));
            var place = Place();
            place.nesne_adi = name + " 2";
            Assert.True(Run<ObjectUpdateResponse, IsiNemTakipNesneUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = place }).IsTransactionSuccess);
            Assert.Equal(name + " 2", Place().nesne_adi);

            var day = new DateTime(2024, 7, 1);
            // Two saves fall on the same day, at 09:00 and at 18:00. The second overwrites the
            // first, so only 5.5 is left for that day.
            foreach (var (hour, sicaklik) in new[] { (9, 4.5m), (18, 5.5m) })
                Assert.True(Run<ObjectUpdateResponse, IsiNemTakipUpdateTransaction>(new ObjectUpdateRequest
                {
                    UpdateItem = new ralsarel_tbl_nem_isi_takip { nesne_id = place.id, tarih = day.AddHours(hour), nem_orani1 = 40, sicaklik1 = sicaklik, nem_orani2 = 42, sicaklik2 = 5m }
                }).IsTransactionSuccess);
            // A save on the next day adds a second record, so the list reads 5.5, then 6.
            Run<ObjectUpdateResponse, IsiNemTakipUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = new ralsarel_tbl_nem_isi_takip { nesne_id = place.id, tarih = day.AddDays(1), sicaklik1 = 6m } });
            IsiNemTakipSelectResponse Records() => Run<IsiNemTakipSelectResponse, IsiNemTakipSelectTransaction>(new IsiNemTakipSelectRequest { nesne_id = place.id, tarih_start = day, tarih_end = day.AddDays(7) });
            Assert.Equal(new[] { 5.5m, 6m }, Records().SonucList.Select(r => r.sicaklik1));

            // Deleting the place also removes its records, and the records select then returns a
            // null list.
            Assert.True(Run<ObjectDeleteResponse, IsiNemTakipNesneDeleteTransaction>(new ObjectDeleteRequest { id = place.id }).IsTransactionSuccess);
            Assert.Null(Place());
            Assert.Null(Records().SonucList);
        }

        /// <summary>Usage times the pharmacy adds are edited and deleted; the same time is not added twice; a fixed one stays.</summary>
        [Fact]
        public void DrugUsageTimesAreAddedEditedAndDeleted()
        {
            string time = "Yemekten sonra " + Unique();
            Assert.True(Run<ObjectInsertResponse, IlacKullanimZamaniInsertTransaction>(new IlacKullanimZamaniObjectRequest { KullanimZamani = time }).IsTransactionSuccess);
            // The same time in capitals is not added again, so the case-insensitive search below
            // finds a single row.
            Run<ObjectInsertResponse, IlacKullanimZamaniInsertTransaction>(new IlacKullanimZamaniObjectRequest { KullanimZamani = time.ToUpper() });
            ralsarel_tbl_ilac_kullanim_zamani[] Times(string start) => Run<IlacKullanimZamaniSelectAllObjectResponse, IlacKullanimZamaniSelectAllTransaction>(new ObjectSelectAllRequest())
                .IlacKullanimZamaniListesi.Where(z => z.kullanim_zamani.StartsWith(start, StringComparison.OrdinalIgnoreCase)).ToArray();
            var added = Times(time).Single();
            // A time added through the transaction is marked as editable.
            Assert.True(added.guncellenebilir_mi);

            Assert.True(Run<ObjectUpdateResponse, IlacKullanimZamaniUpdateTransaction>(new IlacKullanimZamaniInfoObjectRequest { Id = added.id, KullanimZamani = time + " 1 saat" }).IsTransactionSuccess);
            // The edited text still starts with the original, so Times still finds it.
            Assert.Equal(time + " 1 saat", Times(time).Single().kullanim_zamani);
            Assert.True(Run<ObjectDeleteResponse, IlacKullanimZamaniDeleteTransaction>(new ObjectDeleteRequest { id = added.id }).IsTransactionSuccess);
            Assert.Empty(Times(time));

            string fixedTime = "Sabah " + Unique();
            // This time is inserted directly with guncellenebilir_mi false, so it is one the
            // delete must leave in place.
            int fixedId = Int("insert into ralsarel_tbl_ilac_kullanim_zamani (kullanim_zamani, guncellenebilir_mi) values (@p0, false) returning id", fixedTime);
            // The delete result is ignored; only whether the row survives is checked.
            Run<ObjectDeleteResponse, IlacKullanimZamaniDeleteTransaction>(new ObjectDeleteRequest { id = fixedId });
            Assert.Single(Times(fixedTime));
        }
    }
}
