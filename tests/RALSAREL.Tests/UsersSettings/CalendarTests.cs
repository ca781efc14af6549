/*
 * Exercises the calendar transactions against the test database through Run: plain appointments,
 * cheque reminders keyed by record id and islem_tipi, and task lists that fan out into one job row
 * per check-list item and user. The constructor connects before each test and keeps the session
 * user's id, which the task test uses as the adder and as one of the assignees. All reads the
 * whole appointment list, and each test picks out its own rows by id or by a unique subject, since
 * the list may hold other rows.
 */
using RALSAREL.Business.Transactions.GorevListesi;
using RALSAREL.Business.Transactions.Takvim;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.GorevListesi;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.UsersSettings.UsersSettingsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.UsersSettings
{
    /// <summary>The calendar, the reminders of cheques and items in trust, and the task lists of the staff.</summary>
    public class CalendarTests
    {
        private readonly int _userId;

        /// <summary>
        /// xUnit builds a new instance for every test, so Connect runs before each one.
        /// </summary>
        public CalendarTests() => _userId = Connect();

        /// <summary>
        /// SelectedAllItem is cast to the appointment array. Callers add ?? wherever the list can
        /// be empty, treating a null result as no rows.
        /// </summary>
        static ralsarel_tbl_takvim_appointment[] All() =>
            (ralsarel_tbl_takvim_appointment[])Run<ObjectSelectAllResponse, TakvimSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;

        [Fact]
        public void AnAppointmentIsAddedListedMovedAndDeleted()
        {
            var appointment = new ralsarel_tbl_takvim_appointment { subject = "Depo ziyareti " + Unique(), start_date = DateTime.Today.AddHours(10), end_date = DateTime.Today.AddHours(11), location = "Eczane" };
            Assert.True(Run<ObjectInsertResponse, TakvimInsertTransaction>(new ObjectInsertRequest { InsertItem = appointment }).IsTransactionSuccess);
            // The insert fills appointment_id on the object passed in with a GUID string, and that
            // id is how the test finds its row again.
            Assert.True(Guid.TryParse(appointment.appointment_id, out _));
            var listed = All().Single(a => a.appointment_id == appointment.appointment_id);
            // aktif_mi comes back true even though the test never set it.
            Assert.Equal(new object[] { appointment.subject, "Eczane", true }, new object[] { listed.subject, listed.location, listed.aktif_mi });

            listed.start_date = listed.start_date.AddDays(1);
            listed.end_date = listed.end_date.AddDays(1);
            Assert.True(Run<ObjectUpdateResponse, TakvimUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = listed }).IsTransactionSuccess);
            // Moving both dates by a day shifts the start from today 10:00 to tomorrow 10:00.
            Assert.Equal(DateTime.Today.AddDays(1).AddHours(10), All().Single(a => a.appointment_id == appointment.appointment_id).start_date);

            Assert.True(Run<ObjectDeleteResponse, TakvimDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = listed }).IsTransactionSuccess);
            // The ?? covers a list that comes back null once nothing is left.
            Assert.DoesNotContain(All() ?? new ralsarel_tbl_takvim_appointment[0], a => a.appointment_id == appointment.appointment_id);
        }

        /// <summary>A cheque's reminder replaces the one the cheque had, and goes when the cheque's reminder is deleted.</summary>
        [Fact]
        public void ACheckHasOneReminder()
        {
            // Epoch milliseconds modulo 1e9 give an id that fits in an int and changes from run to
            // run. For example, 1700000123456 ms leaves 123456.
            int cek = Int("select (extract(epoch from now()) * 1000)::bigint % 1000000000");
            // Two reminders are saved for the same id and islem_tipi 3, due in 10 and in 20 days.
            foreach (var day in new[] { 10, 20 })
                Assert.True(Run<ObjectInsertResponse, TakvimCariHareketUyariInsert>(new ObjectInsertRequest
                {
                    InsertItem = new ralsarel_tbl_takvim_appointment { subject = "Çek vadesi", start_date = DateTime.Today.AddDays(day), end_date = DateTime.Today.AddDays(day), id = cek, islem_tipi = 3, cek_senet_uyarisi = true }
                }).IsTransactionSuccess);
            // Single fails if the first reminder were still there. The surviving reminder carries
            // the day-20 date, so the second save replaced the first.
            var reminder = All().Single(a => a.id == cek && a.islem_tipi == 3);
            Assert.Equal(DateTime.Today.AddDays(20), reminder.start_date);

            Assert.True(Run<ObjectDeleteResponse, TakvimCariHareketUyariDelete>(new ObjectDeleteRequest { DeleteItem = new ralsarel_tbl_takvim_appointment { id = cek, islem_tipi = 3 } }).IsTransactionSuccess);
            Assert.DoesNotContain(All() ?? new ralsarel_tbl_takvim_appointment[0], a => a.id == cek && a.islem_tipi == 3);
            // A delete request with no item is reported as a failure.
            Assert.False(Run<ObjectDeleteResponse, TakvimCariHareketUyariDelete>(new ObjectDeleteRequest()).IsTransactionSuccess);
        }

        /// <summary>
        /// A task gives each item of its check list to each user; a user's jobs are listed, noted and
        /// marked done; an edit keeps what stays and a user leaving takes their jobs along.
        /// </summary>
        [Fact]
        public void ATaskIsGivenDoneEditedAndRemoved()
        {
            // A second user is inserted directly, so the task has two assignees and the edit can
            // drop one of them.
            int other = Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi) values (@p0) returning id", "gorev" + Unique());
            // A random type above 100 scopes every Jobs query to this test's task.
            int type = 100 + new Random().Next(100000);
            var task = new ralsarel_tbl_takvim_appointment { subject = "Açılış", start_date = DateTime.Today.AddHours(8), end_date = DateTime.Today.AddHours(20), gorev_tipi = type, ekleyen_id = _userId };
            Assert.True(Run<GorevListesiObjectInsertResponse, GorevListesiInsertTransaction>(new GorevListesiObjectInsertRequest
            {
                appointment = task, CheckList = new List<string> { "Kasa sayımı", "Soğuk zincir" }, KullaniciIdList = new List<int> { _userId, other }
            }).IsTransactionSuccess);

            // Jobs lists the job rows of the given user and this test's type from today to
            // tomorrow, turning a null list into an empty one. User 0 drops the user filter: two
            // check-list items times two users gives the 4 rows checked below.
            List<ralsarel_view_appointment_kullanici_job_history> Jobs(int user) => Run<GorevListesiObjectSelectResponse, GorevListesiSelectTransaction>(new GorevListesiObjectSelectRequest
            {
                kullanici_id = user, gorev_tipi = type, start_date = DateTime.Today, end_date = DateTime.Today.AddDays(1)
            }).selectedList ?? new List<ralsarel_view_appointment_kullanici_job_history>();
            Assert.Equal(4, Jobs(0).Count);
            var mine = Jobs(_userId);
            Assert.Equal(new[] { "Kasa sayımı", "Soğuk zincir" }, mine.Select(j => j.gorev));
            // Every job row has an id and starts as not done.
            Assert.All(mine, j => Assert.True(j.jobs_history_id > 0 && !j.yapildi_mi));
            // The today list has no type filter, so it is narrowed to this appointment and user.
            // Those two rows are this user's two items.
            var today = (ralsarel_view_appointment_kullanici_job_history[])Run<ObjectSelectAllResponse, JobsBugunSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            Assert.Equal(2, today.Count(j => j.appointment_id == mine[0].appointment_id && j.kullanici_id == _userId));

            var done = Run<TakvimJobsHistoryUpdateResponse, TakvimJobsHistoryUpdateTransaction>(new TakvimJobHistoryUpdateRequest
            {
                JobsHistory = new List<ralsarel_tbl_takvim_appointment_jobs> { new ralsarel_tbl_takvim_appointment_jobs { jobs_history_id = mine[0].jobs_history_id, yapildi_mi = true } }
            });
            // The update returns the rows it saved, with the done flag as set.
            Assert.True(done.JobsHistory.Single().yapildi_mi);
            // The note is stored on the user's assignment row rather than on a job, so after the
            // edit every job of the user shows it.
            Assert.True(Run<ObjectUpdateResponse, GorevListesiKullaniciNotuUpdateTransaction>(new ObjectUpdateRequest
            {
                UpdateItem = new ralsarel_tbl_appointment_kullanici { appointment_kullanici_id = mine[0].appointment_kullanici_id, kullanici_notu = "Tamam" }
            }).IsTransactionSuccess);

            var edited = All().Single(a => a.appointment_id == mine[0].appointment_id);
            edited.subject = "Açılış kontrolü";
            // The edit keeps Kasa sayımı, drops Soğuk zincir, adds Vitrin and leaves only the
            // session user assigned.
            Assert.True(Run<GorevListesiObjectUpdateResponse, GorevListesiUpdateTransaction>(new GorevListesiObjectUpdateRequest
            {
                appointment = edited, CheckList = new List<string> { "Kasa sayımı", "Vitrin" }, KullaniciIdList = new List<int> { _userId }
            }).IsTransactionSuccess);
            mine = Jobs(_userId);
            // Kasa sayımı keeps the done flag it had before the edit, while the new Vitrin item
            // starts as not done.
            Assert.Equal(new[] { ("Kasa sayımı", true), ("Vitrin", false) }, mine.Select(j => (j.gorev, j.yapildi_mi)));
            Assert.All(mine, j => Assert.Equal(new object[] { "Açılış kontrolü", "Tamam" }, new object[] { j.subject, j.kullanici_notu }));
            // The dropped user is left with no jobs.
            Assert.Empty(Jobs(other));

            // The delete takes the appointment id and one assignment id. After it no job of this
            // type remains, and the appointment row is gone.
            Assert.True(Run<GorevListesiObjectDeleteResponse, GorevListesiDeleteTransaction>(new GorevListesiObjectDeleteRequest
            {
                appointment_id = edited.appointment_id, appointment_kullanici_id = mine[0].appointment_kullanici_id
            }).IsTransactionSuccess);
            Assert.Empty(Jobs(0));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_takvim_appointment where appointment_id = @p0", edited.appointment_id));
        }
    }
}
