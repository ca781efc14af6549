/*
 * Defines the settings objects that EczaneAyarlari loads and shares. RalsarelSystemSettings
 * extends the key-value settings type with LocalSettings and CustomMenu, both serialized as data
 * members. RalsarelSettingsRequest carries a new and an old copy of it.
 * RalsarelLocalSystemSettings adds two receipt arrays to the local settings row, and CustomMenu
 * groups a user's menu settings with its match list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari;

namespace RALSAREL.Common.StaticData.Ayarlar
{
    [DataContract]
    public class RalsarelSettingsRequest : BaseBusinessRequest
    {
        [DataMember]
        public RalsarelSystemSettings updateItem { get; set; }

        [DataMember]
        public RalsarelSystemSettings oldItem { get; set; }

    }

    [DataContract]
    public class RalsarelSystemSettings : RalsarelAyarlarKeyValue
    {
        [DataMember]
        public RalsarelLocalSystemSettings LocalSettings { get; set; }

        [DataMember]
        public CustomMenu CustomMenu { get; set; }
    }

    public class RalsarelLocalSystemSettings : l_ralsarel_tbl_settings
    {
        public l_ralsarel_tbl_fis_bastirilacak[] FisBastirilacaklar { get; set; }
        public l_ralsarel_tbl_yazarkasa_fis_bastirilacak[] YazarKasaFisBastirilacaklar { get; set; }
    }

    public class CustomMenu
    {
        public List<ralsarel_view_custom_menu_match> MatchList { get; set; }
        public ralsarel_tbl_custom_menu_settings Settings { get; set; }
    }
}
