/*
 * Tests for the users and settings business transactions, run against the database through the Run
 * helper while logged in as a fresh user that Connect creates. xUnit builds a new UserTests
 * instance for each test, so each test gets its own user id and session. Results are checked both
 * on the transaction responses and directly with SQL through Int and Scalar. Names carry Unique()
 * values so repeated runs do not collide. Two pieces of static state are shared: RalsarelSession,
 * set by Connect, and UserAuthentication.PageFunctionList, which the permission test fills and
 * then clears again.
 */
using RALSAREL.Business.Transactions.Authentication;
using RALSAREL.Business.Transactions.SMS.HazirSMS;
using RALSAREL.Business.Transactions.Settings;
using RALSAREL.Business.Transactions.Users;
using RALSAREL.Common.BusinessMessages.Authentication;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Logs;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Presentation.Controls.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static RALSAREL.Tests.UsersSettings.UsersSettingsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.UsersSettings
{
    /// <summary>Users, user types and their permissions, the user's own details, logins and staff records.</summary>
    public class UserTests
    {
        /// <summary>
        /// Id of the user row that Connect inserts. It is used to find this test's log rows, staff
        /// movements and product groups.
        /// </summary>
        private readonly int _userId;

        /// <summary>
        /// Connect sets the static session before anything else runs, so the session-based
        /// transactions below act on this user.
        /// </summary>
        public UserTests() => _userId = Connect();

        /// <summary>
        /// Loads the permission row of a user type and expands it into one entry per page function.
        /// It fails, rather than returning an empty list, for a type that does not exist.
        /// </summary>
        static YetkilendirmeFonksiyonSelectByGroupIdResponse Permissions(int userType) =>
            Run<YetkilendirmeFonksiyonSelectByGroupIdResponse, YetkilendirmeFonksiyonSelectByGroupIdTransaction>(
                new YetkilendirmeFonksiyonSelectByGroupIdRequest { UserType = userType });

        [Fact]
        public void AUserTypeIsAddedListedRenamedAndDeleted()
        {
            string name = "Kasiyer " + Unique();
            // Main type 2 is the parent the new type is built from.
            var added = Run<KullaniciTipiInsertResponse, KullaniciTipleriInsertTransaction>(new KullaniciTipiInsertRequest { AnaTipId = 2, TipAdi = name });
            Assert.True(added.IsTransactionSuccess);

            var all = Run<ObjectSelectAllResponse, KullaniciTipleriSelectAllTransaction>(new ObjectSelectAllRequest());
            // The name is unique to this run, so Single finds exactly one row; it throws if the
            // insert wrote none.
            var type = ((ralsarel_tbl_kullanici_tipleri[])all.SelectedAllItem).Single(t => t.isim == name);
            // A type created through the transaction is never an administrator type and can be
            // deleted.
            Assert.False(type.is_admin);
            Assert.True(type.can_delete);

            // The fetched row is edited in place and sent back whole as the update item.
            type.isim = name + " 2";
            Assert.True(Run<ObjectUpdateResponse, KullaniciTipleriUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = type }).IsTransactionSuccess);
            var read = Run<ObjectSelectByIdResponse, KullaniciTipleriSelectByIdTransaction>(new ObjectSelectByIdRequest { id = type.id });
            Assert.Equal(name + " 2", ((ralsarel_tbl_kullanici_tipleri)read.SelectedByIdItem).isim);

            // Deletion is soft. The row can still be read by id with is_deleted set, but
            // select-all leaves it out.
            Assert.True(Run<ObjectDeleteResponse, KullaniciTipleriDeleteTransaction>(new ObjectDeleteRequest { id = type.id }).IsTransactionSuccess);
            read = Run<ObjectSelectByIdResponse, KullaniciTipleriSelectByIdTransaction>(new ObjectSelectByIdRequest { id = type.id });
            Assert.True(((ralsarel_tbl_kullanici_tipleri)read.SelectedByIdItem).is_deleted);
            all = Run<ObjectSelectAllResponse, KullaniciTipleriSelectAllTransaction>(new ObjectSelectAllRequest());
            Assert.DoesNotContain((ralsarel_tbl_kullanici_tipleri[])all.SelectedAllItem, t => t.id == type.id);
        }

        [Fact]
        public void AUserTypeNameInUseAnUnknownTypeAndTheAdministratorsTypeAreRefused()
        {
            string name = "Stajyer " + Unique();
            Assert.True(Run<KullaniciTipiInsertResponse, KullaniciTipleriInsertTransaction>(new KullaniciTipiInsertRequest { AnaTipId = 2, TipAdi = name }).IsTransactionSuccess);
            // The same name in upper case is refused, so for these characters the name check
            // ignores case.
            Assert.False(Run<KullaniciTipiInsertResponse, KullaniciTipleriInsertTransaction>(new KullaniciTipiInsertRequest { AnaTipId = 2, TipAdi = name.ToUpper() }).IsTransactionSuccess);

            // Id 999999 is expected not to exist. Both the read by id and the permission load
            // report failure for it.
            Assert.False(Run<ObjectSelectByIdResponse, KullaniciTipleriSelectByIdTransaction>(new ObjectSelectByIdRequest { id = 999999 }).IsTransactionSuccess);
            Assert.False(Permissions(999999).IsTransactionSuccess);

            // The administrators' type (can_delete false) stays.
            Run<ObjectDeleteResponse, KullaniciTipleriDeleteTransaction>(new ObjectDeleteRequest { id = 1 });
            // The delete result is ignored. SQL confirms that type 1 was not marked deleted.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_kullanici_tipleri where id = 1 and is_deleted"));

            // A user type has one permission row.
            var row = new ralsarel_tbl_yetkilendirme_fonksiyon { user_type = 2 };
            // Type 2 already has its permission row, so a second row for the same type is refused.
            Assert.False(Run<ObjectInsertResponse, YetkilendirmeFonksiyonInsertTransaction>(new ObjectInsertRequest { InsertItem = row }).IsTransactionSuccess);
            // This type is inserted with raw SQL, which bypasses the insert transaction, so it has
            // no permission row yet and the next insert can add one.
            int sqlType = Int("insert into ralsarel_tbl_kullanici_tipleri (isim) values (@p0) returning id", "SQL " + Unique());
            // The second field is the add flag; it is read back below as OpAdd false for sms.
            row = new ralsarel_tbl_yetkilendirme_fonksiyon { user_type = sqlType, sms = "1|0|1|1|1|1|1" };
            Assert.True(Run<ObjectInsertResponse, YetkilendirmeFonksiyonInsertTransaction>(new ObjectInsertRequest { InsertItem = row }).IsTransactionSuccess);
            Assert.False(Permissions(sqlType).PageFunctionList.Single(f => f.FunctionType == AuthenticationFunctionType.sms).OpAdd);
        }

        /// <summary>
        /// A new type takes its main type's permissions; the edited permissions are what the screens and
        /// the inherited check of a transaction read once they are loaded (UserAuthentication), and the
        /// edit is in the audit log.
        /// </summary>
        [Fact]
        public void EditedPermissionsRefuseWhatTheyTakeAway()
        {
            string name = "Eczacı " + Unique();
            Run<KullaniciTipiInsertResponse, KullaniciTipleriInsertTransaction>(new KullaniciTipiInsertRequest { AnaTipId = 2, TipAdi = name });
            int typeId = Int("select id from ralsarel_tbl_kullanici_tipleri where isim = @p0", name);

            var loaded = Permissions(typeId);
            Assert.True(loaded.IsTransactionSuccess);
            // A type copied from main type 2 gets 51 function entries, all with every operation
            // allowed. This count changes if page functions are added or removed.
            Assert.Equal(51, loaded.PageFunctionList.Count);
            Assert.All(loaded.PageFunctionList, f => Assert.True(f.OpSelect && f.OpAdd && f.OpUpdate && f.OpDelete));
            // This takes away select on unit cost. The grid column check further down reads that
            // change.
            loaded.PageFunctionList.Single(f => f.FunctionType == AuthenticationFunctionType.birim_maliyet).OpSelect = false;
            var sms = loaded.PageFunctionList.Single(f => f.FunctionType == AuthenticationFunctionType.sms);
            sms.OpAdd = false;
            // OpDeleteDisable marks delete as allowed but not editable. It is stored as 2 in the
            // delete field.
            sms.OpDeleteDisable = true;

            // The update writes the edited list back into the type's row as pipe-separated strings
            // and also logs the edit.
            var updated = Run<YetkilendirmeFonksiyonUpdateResponse, YetkilendirmeFonksiyonUpdateTransaction>(
                new YetkilendirmeFonksiyonUpdateRequest { AutFunction = loaded.AutFunction, PageFunctionList = loaded.PageFunctionList });
            Assert.True(updated.IsTransactionSuccess);
            // Worked result for sms, which started fully allowed: OpAdd false turns the second
            // field into 0, and OpDeleteDisable turns the fourth into 2, giving "1|0|1|2|1|1|1".
            Assert.Equal("1|0|1|2|1|1|1", Scalar("select sms from ralsarel_tbl_yetkilendirme_fonksiyon where user_type = @p0", typeId));
            // The audit row uses operation type 44, points at the edited type and records the
            // session user.
            Assert.Equal("Yetki güncelleme - " + name, Scalar("select aciklama from ralsarel_tbl_user_log where operation_type = 44 and target_id = @p0 and user_id = @p1", typeId, _userId));

            // A type made from it takes the same permissions.
            string child = "Eczacı alt " + Unique();
            // The parent here is the edited type, not 2, so the child copies the edited
            // permissions.
            Run<KullaniciTipiInsertResponse, KullaniciTipleriInsertTransaction>(new KullaniciTipiInsertRequest { AnaTipId = typeId, TipAdi = child });
            int childId = Int("select id from ralsarel_tbl_kullanici_tipleri where isim = @p0", child);
            var reloaded = Permissions(childId);
            // The copied row is re-keyed to the child type instead of keeping the parent's id.
            Assert.Equal(childId, reloaded.AutFunction.user_type);
            try
            {
                // BuildData puts these permissions into static state. Grid columns and
                // transactions read that state for their checks, which is why it is cleared in the
                // finally block.
                UserAuthentication.BuildData(reloaded.PageFunctionList, reloaded.AutFunction);
                // YetkiAyarla is false because select on unit cost was removed; sales still allows
                // select.
                Assert.False(new RalsarelGridColumn { ColumnAtuhenticationType = AuthenticationFunctionType.birim_maliyet }.YetkiAyarla());
                Assert.True(new RalsarelGridColumn { ColumnAtuhenticationType = AuthenticationFunctionType.satis }.YetkiAyarla());

                var insert = new HazirSMSInsertTransaction { InheritedTransactionType = AuthenticationFunctionType.sms };
                insert.AddOperationType(AuthenticationOperationType.Add);
                // Add on sms was taken away, so the inherited check refuses the insert.
                Assert.False(insert.CheckInheritedAuthentication());
                var update = new HazirSMSUpdateTransaction { InheritedTransactionType = AuthenticationFunctionType.sms };
                update.AddOperationType(AuthenticationOperationType.Update);
                // Update on sms was left alone, so it passes.
                Assert.True(update.CheckInheritedAuthentication());
                // Delete is "2": allowed by the direct check, not editable, and not an inherited permission.
                Assert.True(reloaded.PageFunctionList.Single(f => f.FunctionType == AuthenticationFunctionType.sms).OpDeleteDisable);
                var delete = new HazirSMSDeleteTransaction { InheritedTransactionType = AuthenticationFunctionType.sms };
                delete.AddOperationType(AuthenticationOperationType.Delete);
                Assert.False(delete.CheckInheritedAuthentication());
            }
            finally
            {
                // Clearing the static list keeps these permissions from leaking into tests that
                // run later in the same process.
                UserAuthentication.PageFunctionList = null;
            }
        }

        /// <summary>
        /// The user's own details and picture, a login and a logout, the day's hours and the first login.
        /// </summary>
        [Fact]
        public void TheUserEditsTheirDetailsAndTheirLoginsAreReported()
        {
            // The request carries no user id, so the transaction edits the session user.
            var saved = Run<KullaniciBilgiGuncelleResponse, KullaniciBilgiGuncelleTransaction>(new KullaniciBilgiGuncelleRequest
            {
                Adi = "Zeynep", Soyadi = "Kaya", Telefon = "02121234567", GsmNo = "05329998877", Adres = "Kadıköy", Sifre = ""
            });
            // Sifre is empty here, and the read-back still finds "1234", so an empty password
            // leaves the stored password unchanged.
            Assert.True(saved.IsTransactionSuccess);
            // The picture is stored as the Base64 text it was given and read back unchanged.
            Assert.True(Run<KullaniciResimGuncelleResponse, KullaniciResimGuncelleTransaction>(new KullaniciResimGuncelleRequest { KullaniciId = _userId, Base64Image = "aGVsbG8=" }).IsTransactionSuccess);
            var user = Run<KullaniciAnaBilgiResponse, KullaniciAnaBilgiGetirTransaction>(new KullaniciAnaBilgiRequest()).KullaniciBilgi;
            Assert.Equal(new[] { "Zeynep", "Kaya", "05329998877", "Kadıköy", "1234", "aGVsbG8=" },
                         new[] { user.adi, user.soyadi, user.gsm, user.adres, user.kullanici_sifre, user.fotograf });

            // A new user with no login log yet has DateTime.MinValue as their first-login date.
            Assert.Equal(DateTime.MinValue, Run<KullaniciIlkGirisBilgiGetirResponse, KullaniciIlkLogTarihiGetirTransaction>(new KullaniciIlkGirisBilgiGetirRequest()).KullaniciGirisTarih);
            Assert.True(Run<UserLoginLogoutLogResponse, UserLoginLogoutLogTransaction>(new UserLoginLogoutLogRequest { LogOpType = LogType.Login, Aciklama = "giriş" }).IsTransactionSuccess);
            Run<UserLoginLogoutLogResponse, UserLoginLogoutLogTransaction>(new UserLoginLogoutLogRequest { LogOpType = LogType.Logout, Aciklama = "çıkış" });
            // min() turns each query into a single value whatever the number of log rows. Together
            // they show the login and logout rows were written for this user with the local
            // machine name.
            Assert.Equal(new object[] { 35, Environment.MachineName }, new[] { Scalar("select min(operation_type) from ralsarel_tbl_user_log where user_id = @p0", _userId),
                                                                               Scalar("select min(computer_name) from ralsarel_tbl_user_log where user_id = @p0", _userId) });

            var first = Run<KullaniciIlkGirisBilgiGetirResponse, KullaniciIlkLogTarihiGetirTransaction>(new KullaniciIlkGirisBilgiGetirRequest());
            // After the login row exists, the first-login date is today.
            Assert.Equal(DateTime.Today, first.KullaniciGirisTarih.Date);
            var days = Run<KullaniciGirisCikisBilgiResponse, KullaniciGirisCikisBilgiGetirTransaction>(new KullaniciGirisCikisBilgiRequest { IslemTarihi = DateTime.Now });
            // A new user has movements on only one day, so there is exactly one day row.
            var today = days.GirisCikisBilgi.Single();
            Assert.Equal(DateTime.Today, today.Tarih);
            Assert.True(today.CikisSaat >= today.GirisSaat);
            // The login and logout happen moments apart, so the day's total is at least zero and
            // below one.
            Assert.True(today.Toplam >= 0 && today.Toplam < 1);
        }

        /// <summary>
        /// The activity check holds while the session key is the user's; a login elsewhere (another key)
        /// or a wrong password makes the user unavailable.
        /// </summary>
        [Fact]
        public void TheSessionStaysOnlyWhileItIsTheUsersLastLogin()
        {
            // Writing the key straight into the user row stands in for this user's most recent
            // login.
            string key = Guid.NewGuid().ToString();
            Scalar("update ralsarel_tbl_kullanicilar set user_session_key = @p0 where id = @p1", key, _userId);
            // A local function, so that each check only varies the session key and the password.
            CheckUserStatusResponse Check(string sessionKey, string password) => Run<CheckUserStatusResponse, CheckUserActivityTransaction>(new CheckUserStatusRequest
            {
                UserName = RalsarelSession.UserName, UserPassword = password, UserGuid = sessionKey, MachineName = "KASA-" + _userId
            });

            // A matching key and password keep the user available, and the check stores the
            // machine name on the user row.
            Assert.True(Check(key, "1234").IsUserAvailable);
            Assert.Equal("KASA-" + _userId, Scalar("select last_machine_name from ralsarel_tbl_kullanicilar where id = @p0", _userId));
            // Any other key counts as a login elsewhere.
            Assert.False(Check(Guid.NewGuid().ToString(), "1234").IsUserAvailable);
            Assert.False(Check(key, "yanlış").IsUserAvailable);

            var names = Run<ObjectSelectAllResponse, RalsarelBilgisayarIsimleriSelectAllTransaction>(new ObjectSelectAllRequest());
            // The machine name written by the check shows up in the list of computer names.
            Assert.Contains("KASA-" + _userId, (string[])names.SelectedAllItem);
        }

        /// <summary>The staff account of a month: the balance before it, then each movement with the running balance.</summary>
        [Fact]
        public void TheStaffAccountOfAMonthCarriesTheBalanceBeforeIt()
        {
            var month = new DateTime(2024, 3, 1);
            // Two movements come before March, two fall inside it, and one falls on April 1,
            // outside the month asked for.
            foreach (var (date, type, amount) in new[] { (month.AddDays(-5), 1, 1000m), (month.AddDays(-3), 2, 600m), (month.AddDays(2), 3, 100m),
                                                          (month.AddDays(10), 1, 1000m), (month.AddMonths(1), 5, 50m) })
                Scalar("insert into ralsarel_tbl_personel_cari_hareket (user_id, islem_tarihi, islem_tipi, tutar) values (@p0, @p1, @p2, @p3)", _userId, date, type, amount);

            // The 15th selects March. The April movement is left out and the February ones are
            // folded into the opening balance.
            var dokum = Run<PersonelCariDokumResponse, KullaniciCariDokumGetirTransaction>(new PersonelCariDokumRequest { IslemTarihi = month.AddDays(15) });
            Assert.True(dokum.IsTransactionSuccess);
            // -1 marks the opening-balance row; after it come the two March movements in date
            // order.
            Assert.Equal(new[] { -1, 3, 1 }, dokum.CariDokum.Select(d => (int)d.IslemTipi));
            // Worked balances: type 1 adds and type 2 subtracts, so 1000 - 600 = 400 before March.
            // Then the type 3 advance of 100 gives 300, and the type 1 salary of 1000 gives 1300.
            Assert.Equal(new[] { 400m, 300m, 1300m }, dokum.CariDokum.Select(d => d.Bakiye));
            Assert.Equal(new[] { "Önceki Dönem Bakiye", "Avans Alınan", "Maaş Hakedişi" }, dokum.CariDokum.Select(d => d.Aciklama));
        }

        /// <summary>Working hours of the days, the product groups a user works with, the runtime of the computers.</summary>
        [Fact]
        public void WorkingHoursProductGroupsAndComputersAreSavedAndRead()
        {
            var monday = new DateTime(2024, 1, 1);
            var hours = new List<ralsarel_tbl_personel_calisma_saati>
            {
                new ralsarel_tbl_personel_calisma_saati { gun = 1, baslangic_saati = monday.AddHours(9), bitis_saati = monday.AddHours(19), guncelleme_tarih = DateTime.Now, aktif = true },
                new ralsarel_tbl_personel_calisma_saati { gun = 7, baslangic_saati = monday.AddHours(10), bitis_saati = monday.AddHours(14), guncelleme_tarih = DateTime.Now, aktif = false }
            };
            // Both days go in one request: Monday is active from 9 to 19, and day 7 is inactive.
            Assert.True(Run<ObjectInsertResponse, PersonelCalismaSaatiInsertTransaction>(new PersonelCalismaSaatiRequest { CalismaSaatiBilgi = hours }).IsTransactionSuccess);
            var saved = (ralsarel_tbl_personel_calisma_saati[])Run<ObjectSelectAllResponse, PersonelCalismaSaatiSelectTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            Assert.Equal(new[] { true, false }, new[] { saved.Single(s => s.gun == 1).aktif, saved.Single(s => s.gun == 7).aktif });
            // The end time comes back with its hour intact.
            Assert.Equal(monday.AddHours(19), saved.Single(s => s.gun == 1).bitis_saati);

            var groups = new List<ralsarel_tbl_urun_grup_kullanici> { new ralsarel_tbl_urun_grup_kullanici { kullanici_id = _userId, urun_grup_id = 3 },
                                                                      new ralsarel_tbl_urun_grup_kullanici { kullanici_id = _userId, urun_grup_id = 8 } };
            Assert.True(Run<ObjectInsertResponse, UrunGrupInsertKullaniciTransaction>(new UrunGrupKullaniciInsertRequest { UrunGrupKullanici = groups }).IsTransactionSuccess);
            // Saving again with only group 8 shows that each save replaces the user's whole set of
            // groups instead of adding to it.
            groups.RemoveAt(0);
            Run<ObjectInsertResponse, UrunGrupInsertKullaniciTransaction>(new UrunGrupKullaniciInsertRequest { UrunGrupKullanici = groups });
            var read = Run<ObjectSelectAllResponse, UrunGrupSelectByKullaniciIdTransaction>(new ObjectSelectByIdRequest { id = _userId });
            // Only group 8 remains after the second save.
            Assert.Equal(new[] { 8 }, ((ralsarel_tbl_urun_grup_kullanici[])read.SelectedAllItem).Select(g => g.urun_grup_id));

            string udid = "PC" + Unique();
            var pc = new ralsarel_tbl_kullanici_lisans_bilgi { udid = udid, udid_key = "K1", runtime_version = "4.8.1" };
            // The udid is new, and the update still succeeds and creates the row, as the later
            // read shows.
            Assert.True(Run<ObjectUpdateResponse, PcRuntimeUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = pc }).IsTransactionSuccess);
            pc.runtime_version = "4.8.2";
            Run<ObjectUpdateResponse, PcRuntimeUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = pc });
            var pcs = (ralsarel_tbl_kullanici_lisans_bilgi[])Run<ObjectSelectAllResponse, PcRuntimeSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            // Single shows there is one row per udid, holding the second version rather than a
            // second row.
            Assert.Equal("4.8.2", pcs.Single(p => p.udid == udid).runtime_version);
        }
    }
}
