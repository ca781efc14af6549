/*
 * Loads, caches and saves the pharmacy's settings in one process-wide static
 * RalsarelSystemSettings instance. BuildData fills it from the database: Medula settings, the
 * local settings row and two receipt lists filtered by RegHelper.UserLocalKey, and the custom menu
 * for the session user. Each step runs in its own try, so one failing query leaves the other steps
 * running. Kaydet and GenelAyarlarGetir write and read the shared key-value table, while
 * LokalAyarlarKaydet writes the local printer row and then calls BuildData so the cached copy
 * matches. The helper checks read Ayarlar to decide e-invoice readiness, ITS maintenance, till
 * screen use and receipt printing.
 */
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Common.StaticData.Ayarlar
{
    public class EczaneAyarlari
    {
        /// <summary>
        /// Logger for this class; only YazarkasaIstatistikGetir writes to it, and the other methods
        /// log through SystemHelpers.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Cached answer of FisBasimiGoster; null means not decided yet, and nothing here clears it
        /// once set, so it lasts for the life of the process.
        /// </summary>
        private static bool? _FisBasimiGoster = null;

        /// <summary>
        /// The one shared settings object handed out through Ayarlar; BuildData fills its
        /// LocalSettings and CustomMenu, and ForceUpdate replaces it with a fresh instance.
        /// </summary>
        private static RalsarelSystemSettings _UserSettings = new RalsarelSystemSettings();

        /// <summary>
        /// Expected settings checksum; BuildData compares _UserSettings.checksum with it before
        /// reloading.
        /// </summary>
        private const Int32 _checksumControl = 2593333;

        /// <summary>
        /// BuildData replaces this with the first row of ralsarel_sys_medula_settings; it keeps its
        /// previous value when that query returns nothing or fails.
        /// </summary>
        public static ralsarel_sys_medula_settings MedulaUserSettings { get; set; }

        /// <summary>
        /// Single quotes in the key are doubled so they stay inside the SQL literal, e.g. a'b
        /// becomes a''b, and a null key queries for an empty key. Returns an empty string when no
        /// row matches and null when the matched row's value is null.
        /// </summary>
        public static string GetValue(string key)
        {
            var dbResult = Build.GetCommandExecuter().ExecuteReaderCommand(string.Format(
                    "SELECT * FROM ralsarel_sys_settings_keyvalue where key = '{0}' LIMIT 1", key?.Replace("'", "''")));

            return dbResult.HasValue ? MappingHelper.MapSingleObject<ralsarel_sys_settings_keyvalue>(dbResult.FirstTable.Rows[0])?.value : "";
        }

        public static bool Kaydet(List<ralsarel_sys_settings_keyvalue> ayarlarKeyValueListe)
        {
            var dbManager = Build.GetCommandExecuter();

            ParameterBag pb = new ParameterBag();

            // Keys and values are sent as two parallel PostgreSQL arrays paired by index, so the
            // list order decides which value belongs to which key; null values are sent as empty
            // strings.
            List<string> ayarlarKeyList = ayarlarKeyValueListe.Select(x => x.key).ToList();
            List<string> ayarlarValueList = ayarlarKeyValueListe.Select(x => x.value ?? "").ToList();
            pb.AddNewParameterSpecialType("_ayarlar_key_list", ayarlarKeyList, SpecialTypes.ArrayTypeForPostgreSql);
            pb.AddNewParameterSpecialType("_ayarlar_value_list", ayarlarValueList, SpecialTypes.ArrayTypeForPostgreSql);

            dbManager.ExecuteSpNonReader("fun_ayarlar_kaydet", pb);

            // The result carries no failure information; only an exception thrown by the call
            // stops this method.
            return true;
        }

        public static bool LokalAyarlarKaydet(RalsarelLocalSystemSettings lokalAyarlar)
        {
            try
            {
                var dbManager = Build.GetCommandExecuter();

                // Backslashes are doubled before quotes become \' because the names sit in
                // PostgreSQL E'' strings; escaping quotes first would double the backslash just
                // added. Example: a\b'c becomes a\\b\'c. Booleans are written as TRUE/FALSE
                // literals, and the row is chosen by RegHelper.UserLocalKey.
                dbManager.ExecuteCommandNonReader(
                    $"update l_ralsarel_tbl_settings SET \"LabelPrinterName\" = E'{lokalAyarlar.LabelPrinterName?.Replace("\\", "\\\\")?.Replace("'", "\\'")}',\"ReceiptPrinterName\" = E'{lokalAyarlar.ReceiptPrinterName?.Replace("\\", "\\\\")?.Replace("'", "\\'")}', \"PrinterName\" = E'{lokalAyarlar.PrinterName?.Replace("\\", "\\\\")?.Replace("'", "\\'")}', \"LabelPrinterFontApplied\" = {((lokalAyarlar.LabelPrinterFontApplied) ? "TRUE" : "FALSE")}, \"ReceiptPrinterFontApplied\" = {((lokalAyarlar.ReceiptPrinterFontApplied) ? "TRUE" : "FALSE")}, \"ReceiptPrinterType\" = {lokalAyarlar.ReceiptPrinterType} , \"LabelPrinterType\" = {lokalAyarlar.LabelPrinterType} ,\"RxRuntimeDbDownloaded\" = {((lokalAyarlar.RxRuntimeDbDownloaded) ? "TRUE" : "FALSE")} ,\"DownloadCache\" = E'{Convert.ToString(lokalAyarlar.DownloadCache)?.Replace("\\", "\\\\")?.Replace("'", "\\'")}', \"RxRuntimeDbCompletedOrder\" = {lokalAyarlar.RxRuntimeDbCompletedOrder} WHERE user_key = '{RegHelper.UserLocalKey}'", false);

                // Each receipt row is updated by its ekran_tipi for this user; a null array skips
                // this step, and an UPDATE adds no rows that are missing from the table.
                if (lokalAyarlar.FisBastirilacaklar != null)
                {
                    foreach (l_ralsarel_tbl_fis_bastirilacak item in lokalAyarlar.FisBastirilacaklar)
                    {
                        string q = $"UPDATE l_ralsarel_tbl_fis_bastirilacak SET fis_mesaj_tipi = {item.fis_mesaj_tipi}, etiket_mesaj_tipi = {item.etiket_mesaj_tipi} WHERE ekran_tipi = {item.ekran_tipi} AND user_key = '{RegHelper.UserLocalKey}';";
                        dbManager.ExecuteCommandNonReader(q, false);
                    }
                }

                // Reload so that Ayarlar reflects what was just written before success is
                // reported.
                BuildData();
                return true;
            }
            catch (Exception exception)
            {
                // Any failure, including one escaping BuildData, is logged under YAZICI_PROBLEMI
                // and reported as false.
                SystemHelpers.SaveExceptionLog(exception, "YAZICI_PROBLEMI");
                return false;
            }
        }

        public static List<ralsarel_sys_settings_keyvalue> GenelAyarlarGetir()
        {
            var dbResult = Build.GetCommandExecuter().ExecuteReaderCommand(
                    "select * from ralsarel_sys_settings_keyvalue;");

            if (dbResult.HasValue)
            {
                return MappingHelper.MapMultipleObject<ralsarel_sys_settings_keyvalue>(dbResult.FirstTable);
            }

            // Returns null rather than an empty list when the table has no rows, so callers must
            // check for null.
            return null;
        }


        /// <summary>
        /// Refreshes the shared settings in separate steps, each with its own catch, so a failing
        /// query leaves the other parts loaded.
        /// </summary>
        public static void BuildData()
        {
            // A null instance, which the Ayarlar setter allows, is logged with the stack trace and
            // replaced so the steps below have an object to fill.
            if (_UserSettings == null)
            {
                SystemHelpers.SaveLogs("Ayarlar Boş Geldi" + Environment.NewLine + Environment.StackTrace, "");
                _UserSettings = new RalsarelSystemSettings();
            }
            // currentSettings refers to the same object as _UserSettings, not a copy, so the
            // restore steps below point back at that object and keep any fields already set on it.
            RalsarelSystemSettings currentSettings = _UserSettings;
            ICommandExecuter dbManager = Build.GetCommandExecuter();
            try
            {
                if (_UserSettings.checksum != _checksumControl)
                {
                    _UserSettings = currentSettings;
                }

                try
                {
                    var dbResult = dbManager.ExecuteReaderCommand(
                        "select * from ralsarel_sys_medula_settings;");

                    if (dbResult.HasValue)
                    {
                        // Only the first row is used; a failing query is ignored and the previous
                        // MedulaUserSettings stays.
                        MedulaUserSettings = MappingHelper.MapSingleObject<ralsarel_sys_medula_settings>(dbResult.FirstTable.Rows[0]);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }

                try
                {
                    var dbResult = dbManager.ExecuteReaderCommand(
                        $"select * from l_ralsarel_tbl_settings WHERE user_key = '{RegHelper.UserLocalKey}' limit 1 ;");

                    if (dbResult.HasValue)
                    {
                        RalsarelLocalSystemSettings localSettings = MappingHelper.MapSingleObject<RalsarelLocalSystemSettings>(dbResult.FirstTable.Rows[0]);
                        // This replaces the whole LocalSettings object, so it must run before the
                        // two receipt steps below; in the other order, the arrays they load would
                        // be lost.
                        _UserSettings.LocalSettings = localSettings;
                    }
                }
                catch (Exception ex)
                {
                    SystemHelpers.SaveExceptionLog(ex);
                    _UserSettings.LocalSettings = currentSettings.LocalSettings;
                }

                //l_ralsarel_tbl_fis_bastirilacak
                try
                {
                    var dbResult = dbManager.ExecuteReaderCommand(
                        $"SELECT * FROM l_ralsarel_tbl_fis_bastirilacak WHERE user_key = '{RegHelper.UserLocalKey}';");

                    if (dbResult.HasValue)
                    {
                        // Created when the local settings row was missing or failed to load, so
                        // the receipt list still has an object to hold it.
                        if (_UserSettings.LocalSettings == null)
                        {
                            _UserSettings.LocalSettings = new RalsarelLocalSystemSettings();
                        }
                        l_ralsarel_tbl_fis_bastirilacak[] fisList = MappingHelper.MapMultipleObjectToArray<l_ralsarel_tbl_fis_bastirilacak>(dbResult.FirstTable);
                        _UserSettings.LocalSettings.FisBastirilacaklar = fisList;
                    }
                }
                catch (Exception ex)
                {
                    SystemHelpers.SaveLogs(ex.Message + Environment.NewLine + Environment.StackTrace);
                    // On failure the list is restored only when a LocalSettings object exists.
                    if (_UserSettings.LocalSettings != null)
                    {
                        _UserSettings.LocalSettings.FisBastirilacaklar = currentSettings.LocalSettings.FisBastirilacaklar;
                    }
                }

                //l_ralsarel_tbl_yazarkasa_fis_bastirilacak
                try
                {
                    var dbResult = dbManager.ExecuteReaderCommand(
                        $"SELECT * FROM l_ralsarel_tbl_yazarkasa_fis_bastirilacak WHERE user_key = '{RegHelper.UserLocalKey}';");

                    if (dbResult.HasValue)
                    {
                        if (_UserSettings.LocalSettings == null)
                        {
                            _UserSettings.LocalSettings = new RalsarelLocalSystemSettings();
                        }

                        l_ralsarel_tbl_yazarkasa_fis_bastirilacak[] fisList = MappingHelper.MapMultipleObjectToArray<l_ralsarel_tbl_yazarkasa_fis_bastirilacak>(dbResult.FirstTable);
                        _UserSettings.LocalSettings.YazarKasaFisBastirilacaklar = fisList;
                    }
                }
                catch (Exception ex)
                {
                    SystemHelpers.SaveLogs(ex.Message + Environment.NewLine + Environment.StackTrace);
                    if (_UserSettings.LocalSettings != null)
                    {
                        _UserSettings.LocalSettings.YazarKasaFisBastirilacaklar = currentSettings.LocalSettings.YazarKasaFisBastirilacaklar;
                    }
                }


                try
                {
                    ParameterBag pb = new ParameterBag();
                    pb.AddNewParameter("_user_id", Session.RalsarelSession.UserId);

                    // The menu is reset to an empty match list and default settings before
                    // querying, so a user with no rows gets an empty menu rather than the one
                    // loaded before.
                    _UserSettings.CustomMenu = new CustomMenu()
                    {
                        MatchList = new List<ralsarel_view_custom_menu_match>(),
                        Settings = new ralsarel_tbl_custom_menu_settings()
                    };
                    var dbResult = dbManager.ExecuteSpReader("fun_custom_menu_settings_select_by_userid", pb);

                    if (dbResult.HasValue)
                    {
                        _UserSettings.CustomMenu.Settings = MappingHelper.MapSingleObject<ralsarel_tbl_custom_menu_settings>(dbResult.FirstTable.Rows[0]);
                    }

                    // user_id is set even when no settings row came back, so the default settings
                    // object is still tied to the session user.
                    _UserSettings.CustomMenu.Settings.user_id = Session.RalsarelSession.UserId;

                    // The same parameter bag, holding _user_id, is reused for the second
                    // procedure.
                    var dbResult2 = dbManager.ExecuteSpReader("fun_custom_menu_match_select_by_userid", pb);
                    if (dbResult2.HasValue)
                    {
                        _UserSettings.CustomMenu.MatchList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_custom_menu_match>(dbResult2.FirstTable).ToList();
                    }
                }
                catch (Exception ex)
                {
                    _UserSettings.CustomMenu = currentSettings.CustomMenu;
                    SystemHelpers.SaveLogs(ex.Message + Environment.NewLine + Environment.StackTrace);
                }
            }
            catch (Exception ex)
            {
                // Catches anything the inner steps did not handle, and logs the message and any
                // inner message under "Ayar Log".
                _UserSettings = currentSettings;
                SystemHelpers.SaveLogs($"{ex.Message}---------\\\\{(ex.InnerException == null ? string.Empty : ex.InnerException.Message)}", "Ayar Log");
            }
        }


        /// <summary>
        /// Kliend ksiminde ayarlara ulasmak icin yapildi
        /// </summary>
        public static RalsarelSystemSettings Ayarlar { get => _UserSettings; set => _UserSettings = value; }

        /// <summary>
        /// True only when the e-invoice password, VKN, responsible person's name, surname and
        /// e-mail, and the pharmacy name are all non-empty. The user name is also required unless
        /// efatura_firma equals 2; for example, efatura_firma 2 with an empty user name still
        /// passes when the rest are filled.
        /// </summary>
        public static bool IsEFaturaSettingsDone()
        {
            return !string.IsNullOrEmpty(Ayarlar.efatura_kullanici_sifre)
                && !string.IsNullOrEmpty(Ayarlar.efatura_vkn)
                && !string.IsNullOrEmpty(Ayarlar.efatura_sorumlu_ad)
                && !string.IsNullOrEmpty(Ayarlar.efatura_sorumlu_soyad)
                && !string.IsNullOrEmpty(Ayarlar.efatura_sorumlu_eposta)
                && !string.IsNullOrEmpty(Ayarlar.eczane_adi)
                && (Ayarlar.efatura_firma.Equals(2) || !string.IsNullOrEmpty(Ayarlar.efatura_kullanici_adi));
        }

        /// <summary>
        /// Throws only while the SOAP expiry date is already past and the REST start date is still
        /// ahead; a date equal to now compares as 0 and does not throw.
        /// </summary>
        public static void CheckITSMaintance()
        {
            var dateCompareSoap = DateTime.Compare(Ayarlar.soap_expiration_date, DateTime.Now);
            var dateCompareRest = DateTime.Compare(Ayarlar.its_rest_start_date, DateTime.Now);
            if (dateCompareSoap < 0 && dateCompareRest > 0)
            {
                throw new Exceptions.RALSARELException(0, "Planlı kesinti sebebiyle its işlemleri yapılamadı.", true);
            }
        }

        /// <summary>
        /// Always returns false when kasa_aktif is off. Otherwise it returns true when receteli is
        /// true and kasa_aktifken_receteli_satis_kasada_gosterme is set, or when
        /// RegHelper.KasaEkran is true whatever receteli is.
        /// </summary>
        public static bool ReceteliSatisKasaEkraniGosterimAyarla(bool receteli = false)
        {
            bool kasaEkranOptionActive = false;
            if (EczaneAyarlari.Ayarlar.kasa_aktif) // kasa ayarı aktif ise
            {
                kasaEkranOptionActive = (receteli == true && EczaneAyarlari.Ayarlar.kasa_aktifken_receteli_satis_kasada_gosterme) || RegHelper.KasaEkran;
            }

            return kasaEkranOptionActive;
        }

        /// <summary>
        /// Starts from a fresh instance, so any property BuildData does not assign keeps the new
        /// object's default; the cached FisBasimiGoster answer is not reset.
        /// </summary>
        public static void ForceUpdate()
        {
            _UserSettings = new RalsarelSystemSettings();

            BuildData();
        }

        /// <summary>
        /// Only yazarkasa_tipi -1 (false) and 3 (true) are cached. Any other value returns false
        /// without caching, so it is checked again on the next call, while a cached answer ignores
        /// later changes to yazarkasa_tipi.
        /// </summary>
        public static bool FisBasimiGoster(bool perakende = true)
        {
            if (_FisBasimiGoster != null)
            {
                return (bool)_FisBasimiGoster;
            }

            if (_UserSettings.yazarkasa_tipi == -1) // yazarkasa seçilmedi ise seçilince kapatılıp açılmalı.
            {
                _FisBasimiGoster = false;
            }
            else if (_UserSettings.yazarkasa_tipi == 3)
                _FisBasimiGoster = true;

            if (_FisBasimiGoster == null)
                return false;
            return (bool)_FisBasimiGoster;
        }

        public static string YazarkasaIstatistikGetir()
        {
            try
            {
                var dbResult = Build.GetCommandExecuter(true).ExecuteSpReader("fun_okc_statistics_select");
                if (dbResult.HasValue)
                {
                    string statistics = "";

                    var list = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<OkcStatisticInfo>(dbResult.FirstTable);
                    foreach (var item in list)
                    {
                        // Each row becomes mark|model|connection|total|shared|active followed by
                        // #, and the whole string is URI-escaped; e.g. one row A,B,USB,5,2,3 gives
                        // A%7CB%7CUSB%7C5%7C2%7C3%23.
                        statistics += $"{item.device_mark}|{item.model}|{item.connection_type}|{item.total}|{item.shared}|{item.active}#";
                    }

                    return Uri.EscapeDataString(statistics);
                }

                // An empty string means the procedure returned no rows, while "!" marks a failure
                // that was logged.
                return string.Empty;
            }
            catch (Exception ex)
            {
                log.Error("[YazarkasaIstatistikGetir] Yazarkasalara ait istatistik bilgileri sorgulanırken bir hata ile karşılaşıldı. ", ex);
                return "!";
            }
        }
    }
}
