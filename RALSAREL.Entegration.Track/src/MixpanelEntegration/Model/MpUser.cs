/*
 * User profile sent to Mixpanel, filled from the pharmacy settings in EczaneAyarlari as soon as it
 * is constructed. EJsonProperty maps each override to its key in the serialized profile, and
 * EJsonIgnore marks the two region codes. The constructor calls SetUserProps inside a try, so a
 * failing setting is logged and the object is still created.
 */
using System;
using System.Reflection;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Attributes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.Track.Models.Base;

namespace RALSAREL.Entegration.Track.MixpanelEntegration.Model
{
    public class MpUser : BaseUser
    {
        [EJsonProperty("$name")]
        public override string PharmacyName { get; set; }
        [EJsonProperty("EczaciAdi")]
        public override string PharmacistName { get; set; }
        [EJsonProperty("$email")]
        public override string Email { get; set; }
        [EJsonProperty("Bolge")]
        public override string Region { get; set; }
        [EJsonProperty("$city")]
        public override string City { get; set; }
        [EJsonProperty("SaatDilimi")]
        public override string Timezone { get; set; }
        [EJsonProperty("DbTimezone")]
        public override string DbTimezone { get; set; }
        public override string EFaturaEntegrator { get; set; }
        public override string YazarKasa { get; set; }
        public override bool UtsAktif { get; set; }
        public override bool IsMultiPharmacyMode { get; set; }

        [EJsonIgnore]
        private const string Kktc = "KKTC";
        [EJsonIgnore]
        private const string Tr = "TR";

        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        public MpUser()
        {
            try
            {
                SetUserProps();
            }
            catch (Exception e)
            {
                Log.Error("[MpUser] SetUserProps işleminde hata alındı.", e);
            }
            
        }

        /// <summary>
        /// Sealed because the constructor calls it. The steps run in order, so if one throws, the
        /// properties after it keep their defaults (null or false).
        /// </summary>
        public sealed override void SetUserProps()
        {
            var ayarlar = EczaneAyarlari.Ayarlar;

            City = ayarlar.eczane_il.ConvertToTitleCase() ?? "";
            // The email falls back to an empty string before StringHidden is applied, so
            // StringHidden never runs on null.
            Email = (ayarlar.rx_portal_kullanici_adi ?? "").StringHidden();
            PharmacyName = (ayarlar.eczane_adi.ConvertToTitleCase() ?? "").StringHidden();
            // kibris_surum true gives "KKTC"; otherwise the region is "TR".
            Region = ayarlar.kibris_surum ? Kktc : Tr;
            Timezone = TimeZone.CurrentTimeZone.StandardName;
            EFaturaEntegrator = EczaneAyarlari.IsEFaturaSettingsDone() ? Tipler.GetEFaturaEntegrator(ayarlar.efatura_firma) : "";
            DbTimezone = DbTracker.GetSingleResultWithQuery(DbTracker.DbTimeZoneQuery);

            YazarKasa = EczaneAyarlari.YazarkasaIstatistikGetir();
            // True only when both uts_kurum_no and uts_token are non-blank.
            UtsAktif = !string.IsNullOrWhiteSpace(EczaneAyarlari.Ayarlar.uts_kurum_no) && !string.IsNullOrWhiteSpace(EczaneAyarlari.Ayarlar.uts_token);
            // If GetPharmacyInfoFromJson returns null, null > 1 is false, so the mode is off. A
            // single pharmacy also gives false.
            IsMultiPharmacyMode = !string.IsNullOrEmpty(RegHelper.REG_ECZANE_LIST) &&
                                  Common.Helpers.Starter.PharmacySwitchMode.GetPharmacyInfoFromJson()?.Count > 1;
        }
    }
}
