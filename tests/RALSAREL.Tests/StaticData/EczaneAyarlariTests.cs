/*
 * Saves pharmacy settings as key/value rows with EczaneAyarlari.Kaydet and reads them back, both
 * by key through GetValue and through the properties of a new RalsarelAyarlarKeyValue. Each save
 * here is a list of key/value pairs.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.Ayarlar;
using System.Collections.Generic;
using Xunit;

namespace RALSAREL.Tests.StaticData
{
    public class EczaneAyarlariTests
    {
        [Fact]
        public void ASavedSettingIsReadBackAndASecondSaveReplacesIt()
        {
            TestSupport.ConnectDatabase();

            Assert.True(EczaneAyarlari.Kaydet(new List<ralsarel_sys_settings_keyvalue> { new ralsarel_sys_settings_keyvalue { key = "gln_no", value = "8680001" } }));
            Assert.Equal("8680001", EczaneAyarlari.GetValue("gln_no"));

            // The same key is saved a second time. The read that follows must give the later value
            // 8680002, so a save replaces the row rather than adding a second one.
            EczaneAyarlari.Kaydet(new List<ralsarel_sys_settings_keyvalue> { new ralsarel_sys_settings_keyvalue { key = "gln_no", value = "8680002" } });
            Assert.Equal("8680002", new RalsarelAyarlarKeyValue().gln_no);

            // Two keys go in one list. Each is then read through its own new instance, and the
            // values must come back in the order eczane1, parola1.
            EczaneAyarlari.Kaydet(new List<ralsarel_sys_settings_keyvalue> { new ralsarel_sys_settings_keyvalue { key = "aksandik_sigorta_provizyon_kullanici_adi", value = "eczane1" }, new ralsarel_sys_settings_keyvalue { key = "aksandik_sigorta_provizyon_kullanici_sifre", value = "parola1" } });
            Assert.Equal(new[] { "eczane1", "parola1" }, new[] { new RalsarelAyarlarKeyValue().aksandikaksandik_sigorta_provizyon_kullanici_adi, new RalsarelAyarlarKeyValue().aksandik_sigorta_provizyon_kullanici_sifre });
        }
    }
}
