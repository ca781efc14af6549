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

            EczaneAyarlari.Kaydet(new List<ralsarel_sys_settings_keyvalue> { new ralsarel_sys_settings_keyvalue { key = "gln_no", value = "8680002" } });
            // The second save must replace the first. Reading through RalsarelAyarlarKeyValue
            // shows the new value also reaches the typed settings object.
            Assert.Equal("8680002", new RalsarelAyarlarKeyValue().gln_no);
        }
    }
}
