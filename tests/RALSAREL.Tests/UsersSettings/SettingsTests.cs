/*
 * Runs the settings-side business transactions against the database and checks what they store.
 * Each test builds a request, runs it through Run with the response and transaction types, and
 * reads the result back through a matching select transaction or by querying the tables directly
 * with Int and Scalar. The constructor calls Connect and keeps the returned user id, which the
 * menu, column and log tests use as the owner of the rows they write. To avoid clashing with rows
 * already in the database, tests add Unique() to names or derive ids from random or time values.
 * Some tests delete what they made and others leave it in place.
 */
using RALSAREL.Business.Transactions.Files;
using RALSAREL.Business.Transactions.PrinterDocumentDesigner;
using RALSAREL.Business.Transactions.Settings;
using RALSAREL.Business.Transactions.Settings.CustomMenu;
using RALSAREL.Business.Transactions.Settings.EczaneIban;
using RALSAREL.Business.Transactions.Settings.KasaMenu;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Files;
using RALSAREL.Common.BusinessMessages.PrintDocumentDesigner;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;
using static RALSAREL.Tests.UsersSettings.UsersSettingsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.UsersSettings
{
    /// <summary>Settings, backup, server information, IBANs, menus, files, print designs and the database clean.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// User id returned by Connect; xUnit builds a new instance for each test, so Connect runs
        /// again before every test.
        /// </summary>
        private readonly int _userId;

        public SettingsTests() => _userId = Connect();

        [Fact]
        public void BackupSettingsAreSavedReadAndTheLastBackupIsMarked()
        {
            // Path 1 and its on-LAN flag are sent but not checked below; the read-back covers the
            // period, start, path 2, its on-LAN flag, the warn flag and the computer names.
            var save = new SaveBackupSettingsRequest
            {
                BackupPeriod = 2, BackupStart = 21.5m, BackupPath1 = @"D:\Yedek", BackupPath2 = @"\\SUNUCU\Yedek", BackupPath1OnLan = false, BackupPath2OnLan = true,
                BackupKullaniciyiUyar = true, BackupBilgisayarIsimleri = new List<string> { "KASA1", "KASA2" }
            };
            Assert.True(Run<SaveBackupSettingsResponse, SaveBackupSettingsTransaction>(save).IsTransactionSuccess);
            var read = Run<GetBackupSettingsResponse, GetBackupSettingsTransaction>(new ObjectSelectAllRequest()).BackupSettings;
            // The two arrays pair the request fields with the Turkish column names by position;
            // the list of computer names comes back as one comma-joined string, so "KASA1","KASA2"
            // becomes "KASA1,KASA2" with order kept and no spaces.
            Assert.Equal(new object[] { 2, 21.5m, @"\\SUNUCU\Yedek", true, true, "KASA1,KASA2" },
                         new object[] { read.yedekleme_periyot, read.yedekleme_baslangic, read.yedekleme_path_2, read.yedekleme_2_ag_uzeri, read.otomatik_yedekle_kullaniciyi_uyar, read.otomatik_yedekle_bilgisayar_isimler });

            // The update request carries no data; the stamp is checked by its date part only,
            // since the stored value may hold a time of day.
            Assert.True(Run<UpdateLastBackupDateResponse, UpdateLastBackupDateTransaction>(new ObjectSelectAllRequest()).IsTransactionSuccess);
            Assert.Equal(DateTime.Today, Run<GetBackupSettingsResponse, GetBackupSettingsTransaction>(new ObjectSelectAllRequest()).BackupSettings.son_otomatik_yedekleme.Date);
        }

        /// <summary>The server's system information is one row; internet measurements come newest first.</summary>
        [Fact]
        public void ServerInformationIsKeptAndRead()
        {
            // Unique() in the OS name lets the read-back prove that this test's values were
            // returned, not ones left by an earlier run.
            string os = "Linux " + Unique();
            // Two saves in a row must leave one row, with the second save's ram value "16 GB"
            // replacing "8 GB".
            foreach (var ram in new[] { "8 GB", "16 GB" })
                Assert.True(Run<ObjectInsertResponse, ServerSystemSaveOrUpdateTransactions>(new ObjectInsertRequest
                {
                    InsertItem = new ralsarel_sys_server_system_info { os = os, ram = ram, connection_type = "Ethernet", disk_size = 512m, processor_name = "Arm" }
                }).IsTransactionSuccess);
            // The whole table is counted, not just this OS, so the check holds the single-row rule
            // for server information.
            Assert.Equal(1, Int("select count(*) from ralsarel_sys_server_system_info"));
            // With control false no start date is given; the next test sets both control and a
            // start date.
            var info = (ralsarel_sys_server_system_info)Run<ObjectInsertResponse, ServerSystemGetTransactions>(new ObjectSelectByDateAndControlRequest { control = false }).InsertedItem;
            Assert.Equal(new object[] { os, "16 GB", 512m }, new object[] { info.os, info.ram, info.disk_size });

            string type = "Fiber " + Unique();
            foreach (var speed in new[] { 50m, 100m })
                Run<ObjectInsertResponse, ServerInternetInfoInsertTransactions>(new ObjectInsertRequest { InsertItem = new ralsarel_sys_server_internet_speed_info { connection_type = type, connection_speed = speed } });
            // Both measurements share one connection type; with Limit = 1 only the newest, the 100
            // one saved second, may come back.
            var last = (ralsarel_sys_server_internet_speed_info[])Run<ObjectSelectAllResponse, ServerInternetInfoSelectTransactions>(new InternetInfoSelectRequestObject { Limit = 1 }).SelectedAllItem;
            // Single() throws unless exactly one row came back, so this also checks that the limit
            // was applied.
            Assert.Equal(new object[] { type, 100m }, new object[] { last.Single().connection_type, last.Single().connection_speed });
        }

        /// <summary>The starter runs in Turkish culture; a start date with a day past 12 still finds the information.</summary>
        [Fact]
        public void ServerInformationIsReadSinceADateInTheTurkishCulture()
        {
            string os = "Linux " + Unique();
            Assert.True(Run<ObjectInsertResponse, ServerSystemSaveOrUpdateTransactions>(new ObjectInsertRequest
            {
                InsertItem = new ralsarel_sys_server_system_info { os = os, ram = "8 GB", connection_type = "Ethernet", disk_size = 512m, processor_name = "Arm" }
            }).IsTransactionSuccess);

            // The culture is saved, switched to tr-TR only around the read and restored in
            // finally, so a failing call cannot leave later code on this thread in Turkish
            // culture.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            ObjectInsertResponse read;
            try
            {
                // A day of 13 cannot be read as a month, so the read finds the row only if the
                // date reaches the query with day and month in place; a start in 2000 keeps the
                // row saved above inside the range.
                read = Run<ObjectInsertResponse, ServerSystemGetTransactions>(new ObjectSelectByDateAndControlRequest { control = true, tarihBaslangic = new DateTime(2000, 1, 13) });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            var info = (ralsarel_sys_server_system_info)read.InsertedItem;
            // Checked before info.os is used, so a missed row fails here with a clear message
            // rather than a null dereference.
            Assert.NotNull(info);
            Assert.Equal(os, info.os);
        }

        [Fact]
        public void AnIbanIsAddedReadEditedAndDeleted()
        {
            var iban = new ralsarel_tbl_eczane_iban { iban_etiketi = "Ziraat " + Unique(), iban_numarasi = "TR000000000000000000000001" };
            Assert.True(Run<ObjectInsertResponse, EczaneIbanInsertTransaction>(new ObjectInsertRequest { InsertItem = iban }).IsTransactionSuccess);
            // The insert writes the new id back into the same object, which the update, select and
            // delete below then reuse.
            Assert.True(iban.id > 0);

            iban.iban_numarasi = "TR000000000000000000000002";
            Assert.True(Run<ObjectUpdateResponse, EczaneIbanUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = iban }).IsTransactionSuccess);
            var read = (ralsarel_tbl_eczane_iban)Run<ObjectSelectByIdResponse, EczaneIbanSelectByIdTransaction>(new ObjectSelectByIdRequest { id = iban.id }).SelectedByIdItem;
            Assert.Equal(iban.iban_numarasi, read.iban_numarasi);
            var all = (ralsarel_tbl_eczane_iban[])Run<ObjectSelectAllResponse, EczaneIbanSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            Assert.Contains(all, i => i.id == iban.id && i.iban_etiketi == iban.iban_etiketi);

            // After the delete the select by id still succeeds and only its item is null, so a
            // missing row is not reported as a failed transaction.
            Assert.True(Run<ObjectDeleteResponse, EczaneIbanDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = iban }).IsTransactionSuccess);
            var gone = Run<ObjectSelectByIdResponse, EczaneIbanSelectByIdTransaction>(new ObjectSelectByIdRequest { id = iban.id });
            Assert.True(gone.IsTransactionSuccess);
            Assert.Null(gone.SelectedByIdItem);
        }

        /// <summary>A user's own menu and till menu: the fields chosen in order, replaced as a whole, and the menu settings.</summary>
        [Fact]
        public void TheUsersMenusAreChosenReadAndCleared()
        {
            string u = Unique();
            // Both menu fields are inserted with SQL that returns their ids; the Unique() suffix
            // in the names lets the till-menu check below match by name.
            int satis = Int("insert into ralsarel_tbl_custom_menu_fields (name, function_name, logo) values (@p0, 'SatisEkrani', 'satis_32') returning id", "Satış " + u);
            int alis = Int("insert into ralsarel_tbl_custom_menu_fields (name, function_name, logo) values (@p0, 'AlisEkrani', 'alis_32') returning id", "Alış " + u);
            var fields = (ralsarel_tbl_custom_menu_fields[])Run<ObjectSelectAllResponse, CustomMenuFieldsSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            Assert.Contains(fields, f => f.id == alis && f.function_name == "AlisEkrani");

            // field_order is the reverse of insert order (Satış 2, Alış 1), so the read-back
            // proves the menu is sorted by field_order: AlisEkrani comes first and this
            // first-inserted match lands at index 1.
            var first = new ralsarel_tbl_custom_menu_match { user_id = _userId, field_id = satis, field_order = 2 };
            Assert.True(Run<ObjectInsertResponse, CustomMenuMatchInsertTransaction>(new ObjectInsertRequest { InsertItem = first }).IsTransactionSuccess);
            Assert.True(first.id > 0);
            Run<ObjectInsertResponse, CustomMenuMatchInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_custom_menu_match { user_id = _userId, field_id = alis, field_order = 1 } });
            var menu = (ralsarel_view_custom_menu_match[])Run<ObjectSelectAllResponse, CustomMenuMatchesSelectByUserIdTransaction>(new ObjectSelectByIdRequest { id = _userId }).SelectedAllItem;
            Assert.Equal(new[] { "AlisEkrani", "SatisEkrani" }, menu.Select(m => m.function_name));
            Assert.Equal(first.id, menu[1].match_id);
            // Delete takes the user id instead of an item and clears all of that user's matches;
            // an empty menu then reads back as null, not as an empty array.
            Assert.True(Run<ObjectDeleteResponse, CustomMenuMatchDeleteTransaction>(new ObjectDeleteRequest { id = _userId }).IsTransactionSuccess);
            Assert.Null(Run<ObjectSelectAllResponse, CustomMenuMatchesSelectByUserIdTransaction>(new ObjectSelectByIdRequest { id = _userId }).SelectedAllItem);

            // Settings are saved twice for the same user; the second save must update the first,
            // so one row remains and is_active holds the last value, false.
            foreach (var active in new[] { true, false })
                Assert.True(Run<ObjectInsertResponse, CustomMenuSettinsInsertUpdateTransaction>(new ObjectInsertRequest
                {
                    InsertItem = new ralsarel_tbl_custom_menu_settings { user_id = _userId, is_active = active, is_default = true }
                }).IsTransactionSuccess);
            var settings = Run<ObjectSelectByIdResponse, CustomMenuSettingsSelectByUserIdTransaction>(new ObjectSelectByIdRequest { id = _userId });
            Assert.False(((ralsarel_tbl_custom_menu_settings)settings.SelectedByIdItem).is_active);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_custom_menu_settings where user_id = @p0", _userId));

            // The till menu follows the same pattern: matches per user, read through a view that
            // adds the field's name, and deleted by user id.
            Assert.True(Run<ObjectInsertResponse, KasaMenuMatchInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_kasa_menu_match { user_id = _userId, field_id = alis, field_order = 1 } }).IsTransactionSuccess);
            var till = (ralsarel_view_kasa_menu_match[])Run<ObjectSelectAllResponse, KasaMenuMatchesSelectByUserIdTransaction>(new ObjectSelectByIdRequest { id = _userId }).SelectedAllItem;
            Assert.Equal("Alış " + u, till.Single().name);
            Run<ObjectDeleteResponse, KasaMenuMatchDeleteTransaction>(new ObjectDeleteRequest { id = _userId });
            Assert.Null(Run<ObjectSelectAllResponse, KasaMenuMatchesSelectByUserIdTransaction>(new ObjectSelectByIdRequest { id = _userId }).SelectedAllItem);
        }

        /// <summary>The grid columns a user chose, the data protection consent, the Medula user.</summary>
        [Fact]
        public void UserColumnsConsentAndMedulaUserAreKept()
        {
            // Two saves for the same user; the second view string must replace the first, leaving
            // one row whose view_name is "<b/>".
            foreach (var views in new[] { "<a/>", "<b/>" })
                Assert.True(Run<SutunBilgiInsertUpdateResponse, SutunBilgiInsertUpdateTransaction>(new SutunBilgiInsertUpdateRequest { KullaniciId = _userId, ViewName = views }).IsTransactionSuccess);
            var columns = (ralsarel_tbl_sutun_bilgi)Run<ObjectSelectByIdResponse, SutunBilgiSelectByIdTransaction>(new ObjectSelectByIdRequest { id = _userId }).SelectedByIdItem;
            Assert.Equal("<b/>", columns.view_name);
            Assert.Equal(1, Int("select count(*) from ralsarel_tbl_sutun_bilgi where kullanici_id = @p0", _userId));

            // The consent update takes no data and stores the text "true" under the kvkk_onay key
            // of the key-value settings table.
            Assert.True(Run<ObjectSelectByIdResponse, KvkkOnayUpdateTransaction>(new ObjectSelectAllRequest()).IsTransactionSuccess);
            Assert.Equal("true", Scalar("select value from ralsarel_sys_settings_keyvalue where key = 'kvkk_onay'"));

            // A Medula row is seeded only when the table is empty, and finally deletes only that
            // seeded row, so a configuration already in place is left as it was.
            bool seeded = Int("select count(*) from ralsarel_sys_medula_settings") == 0;
            if (seeded)
                Scalar("insert into ralsarel_sys_medula_settings (medula_kullanici_adi, medula_sifre) values ('99999999', 'gizli')");
            try
            {
                var medula = Run<ObjectSelectByIdResponse, MedulaUserSelectTransaction>(new ObjectSelectAllRequest());
                // Compared with whichever row the table returns first, since the test does not
                // know which row the transaction picks when several exist.
                Assert.Equal(Scalar("select medula_kullanici_adi from ralsarel_sys_medula_settings limit 1"), ((ralsarel_sys_medula_settings)medula.SelectedByIdItem).medula_kullanici_adi);
            }
            finally
            {
                if (seeded)
                    Scalar("delete from ralsarel_sys_medula_settings where medula_kullanici_adi = '99999999'");
            }
        }

        /// <summary>The prescription register goes on from a number above the current one; a lower one is refused.</summary>
        [Fact]
        public void ThePrescriptionRegisterNumberOnlyMovesForward()
        {
            // The register number the system holds now; a new value has to be above it.
            int current = (int)Run<ObjectSelectByIdResponse, ReceteDefterKayitNoSelectTransaction>(new ObjectSelectAllRequest()).SelectedByIdItem;

            var refused = Run<ObjectSelectByIdResponse, SetReceteDefterKayitNoTransaction>(new ObjectSelectByIdRequest { id = current });
            Assert.False(refused.IsTransactionSuccess);
            // The message names a bound of at least 1: if current is 0 the text reads "1
            // değerinden büyük", which Math.Max reproduces.
            Assert.Contains(Math.Max(current, 1) + " değerinden büyük", refused.ErrorMessageText);

            // Setting current + 100 succeeds, and the select then returns one less than the number
            // set: with current 5, setting 105 reads back 104.
            Assert.True(Run<ObjectSelectByIdResponse, SetReceteDefterKayitNoTransaction>(new ObjectSelectByIdRequest { id = current + 100 }).IsTransactionSuccess);
            Assert.Equal(current + 99, (int)Run<ObjectSelectByIdResponse, ReceteDefterKayitNoSelectTransaction>(new ObjectSelectAllRequest()).SelectedByIdItem);
        }

        [Fact]
        public void FilesAreKeptForTheirRecord()
        {
            // Target is the epoch time in milliseconds modulo 1,000,000,000, computed by the
            // database, so it fits an int and changes from run to run, keeping these files apart
            // from earlier ones.
            int target = Int("select (extract(epoch from now()) * 1000)::bigint % 1000000000");
            foreach (var name in new[] { "rapor.pdf", "recete.jpg" })
                Assert.True(Run<ObjectInsertResponse, FileInsertTransaction>(new ObjectInsertRequest
                {
                    InsertItem = new ralsarel_tbl_dosya { file_name = name, path = "/dosyalar/" + name, islem_tipi = 7, target_id = target, file_data = "ZGF0YQ==" }
                }).IsTransactionSuccess);
            // Files are chosen by the pair of operation type and target id; the expected order is
            // both insert order and name order, and create_date must be set to today on insert.
            var files = Run<FileSelectResponse, FileSelectTransaction>(new FileSelectRequest { IslemTipi = 7, TargetId = target });
            Assert.Equal(new[] { "rapor.pdf", "recete.jpg" }, files.FileList.Select(f => f.file_name));
            Assert.All(files.FileList, f => Assert.Equal(DateTime.Today, f.create_date.Date));
            // The same target with another operation type finds nothing, which shows both keys
            // take part in the selection.
            Assert.Empty(Run<FileSelectResponse, FileSelectTransaction>(new FileSelectRequest { IslemTipi = 8, TargetId = target }).FileList);
        }

        /// <summary>
        /// Print designs of a template type: one default at a time, read with the type's printer and the
        /// fields the type offers (a list field with its columns).
        /// </summary>
        [Fact]
        public void PrintDesignsAreSavedOneDefaultAtATimeAndDeleted()
        {
            // A template type no other row is likely to use: 9000 plus the number of existing
            // types plus a random 0–999; with 12 types and a roll of 345 it is 9357.
            int type = 9000 + Int("select count(*) from ralsarel_tbl_printer_templates_types") + new Random().Next(1000);
            // Printer type 2 and label mode 1 are set on the type here and must come back with
            // every design of it.
            Scalar("insert into ralsarel_tbl_printer_templates_types (printer_type, label_mode, template_type) values (2, 1, @p0)", type);
            // A List field and a Text field are made for the type, and the Text field is then
            // linked as column 1, width 40, of the List field.
            int liste = Int("insert into ralsarel_tbl_printer_templates_fields (template_type, name, friendly_name, support_field_types) values (@p0, 'Kalemler', 'Kalemler', 'List') returning id", type);
            int adi = Int("insert into ralsarel_tbl_printer_templates_fields (template_type, name, friendly_name, support_field_types) values (@p0, 'UrunAdi', 'Ürün Adı', 'Text') returning id", type);
            Scalar("insert into ralsarel_tbl_printer_templates_listfield_fields (field_id, listfield_id, column_order, column_width) values (@p0, @p1, 1, 40)", adi, liste);

            // Saves one design of the test's type, asserts success, and returns the new id that
            // the insert puts in InsertedItem.
            int Save(string name, bool isDefault)
            {
                var response = Run<ObjectInsertResponse, PrintDocumentDesignInsertTransaction>(new PrintDocumentDesignInsertRequest
                {
                    InsertItem = new ralsarel_view_printdocument_designer_saves { name = name, source_code = "<rapor>" + name + "</rapor>", template_type = type, isdefault = isDefault }
                });
                Assert.True(response.IsTransactionSuccess);
                return (int)response.InsertedItem;
            }
            // Designs of the test's type, expected in save order, each joined with its type's
            // printer type and label mode.
            ralsarel_view_printdocument_designer_saves[] ByType() =>
                (ralsarel_view_printdocument_designer_saves[])Run<ObjectSelectAllResponse, PrintDocumentDesignSelectByTypeTransaction>(new ObjectSelectByIdRequest { id = type }).SelectedAllItem;

            // Both are saved as default, but only b, the later one, may keep the flag, leaving a
            // single default for the type.
            int a = Save("A4 Fatura", true), b = Save("Fiş", true);
            Assert.Equal(new[] { (a, false, 2, 1), (b, true, 2, 1) }, ByType().Select(d => (d.id, d.isdefault, d.printer_type, d.label_mode)));
            // Setting a as default moves the flag back to a and clears it on b.
            Assert.True(Run<PrintDocumentDesignerSetDefaultResponse, PrintDocumtneDesignerSetDefaultTransaction>(new PrintDocumentDesignerSetDefaultRequest { TasarimId = a, TasarimTipi = type }).IsTransactionSuccess);
            Assert.Equal(new[] { true, false }, ByType().Select(d => d.isdefault));

            // Index 1 is b, the second design saved, now the one that is not default.
            var edited = ByType()[1];
            edited.name = "Fiş 80mm";
            Assert.True(Run<ObjectUpdateResponse, PrintDocumentDesignUpdateTransaction>(new ObjectUpdateRequest { UpdateItem = edited }).IsTransactionSuccess);
            var all = (ralsarel_view_printdocument_designer_saves[])Run<ObjectSelectAllResponse, PrintDocumentDesignSelectAllTransaction>(new ObjectSelectAllRequest()).SelectedAllItem;
            Assert.Equal("Fiş 80mm", all.Single(d => d.id == b).name);

            // Each field row carries its list column's name, order and width in the l_ columns, as
            // text.
            var fields = (ralsarel_view_printdocument_designer_fields[])Run<ObjectSelectAllResponse, PrintDocumentDesignFieldsSelectByTypeTransaction>(new ObjectSelectByIdRequest { id = type }).SelectedAllItem;
            var list = fields.Single(f => f.id == liste);
            Assert.Equal(new[] { "UrunAdi", "1", "40" }, new[] { list.l_name, list.l_column_order, list.l_column_width });

            // Deleting b leaves a as the only design of the type.
            Assert.True(Run<ObjectDeleteResponse, PrintDocumentDesignDeleteTransaction>(new ObjectDeleteRequest { DeleteItem = edited }).IsTransactionSuccess);
            Assert.Equal(new[] { a }, ByType().Select(d => d.id));
        }

        /// <summary>
        /// The pharmacy starts over: its sales, logs and stock go, what it has defined (users, types,
        /// products, patients, settings) stays.
        /// </summary>
        [Fact]
        public void TheDatabaseCleanRemovesTheRecordsOfWorkAndKeepsTheDefinitions()
        {
            // A product with stock 7, a patient, a sale for that patient and a user log row give
            // the clean something of each kind to remove or keep.
            int urun = Int("insert into ralsarel_tbl_mustahzar_temel (urun_adi, stok_miktari) values (@p0, 7) returning urun_id", "Temizlik " + Unique());
            int hasta = NewPatient();
            Scalar("insert into ralsarel_tbl_satis_fatura (islem_tipi, hasta_id) values (1, @p0)", hasta);
            Scalar("insert into ralsarel_tbl_user_log (user_id, operation_type) values (@p0, 1)", _userId);

            Assert.True(Run<CleanDatabaseResponse, CleanDatabaseTransaction>(new CleanDatabaseRequest()).IsTransactionSuccess);

            // Sales and logs must be empty across the whole table, not just for these rows, while
            // the product keeps its row with its stock set to 0.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { Int("select count(*) from ralsarel_tbl_satis_fatura"), Int("select count(*) from ralsarel_tbl_user_log"),
                                                   Int("select stok_miktari from ralsarel_tbl_mustahzar_temel where urun_id = @p0", urun) });
            // The user, the patient and user type 1 must remain, and the settings table must still
            // have rows.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { Int("select count(*) from ralsarel_tbl_kullanicilar where id = @p0", _userId), Int("select count(*) from ralsarel_tbl_cari_hasta where id = @p0", hasta),
                                                   Int("select count(*) from ralsarel_tbl_kullanici_tipleri where id = 1") });
            Assert.True(Int("select count(*) from ralsarel_sys_settings_keyvalue") > 0);
        }
    }
}
