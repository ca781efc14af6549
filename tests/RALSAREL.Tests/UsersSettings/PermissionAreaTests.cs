/*
 * Shows that clearing the add flag of the SMS and permissions areas for a new user type makes
 * TransactionHelper refuse those two inserts. The refusal message ends with the area's name and
 * the operation, and neither insert writes a row. The test creates the type, loads its
 * permissions, clears OpAdd on the two areas and saves them. It then reloads them and installs
 * them with UserAuthentication.BuildData before executing. The finally block clears the static
 * PageFunctionList so that later tests do not run under these permissions.
 */
using RALSAREL.Business.Transactions.Authentication;
using RALSAREL.Business.Transactions.SMS.HazirSMS;
using RALSAREL.Common.BusinessMessages.Authentication;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using Xunit;
using static RALSAREL.Tests.UsersSettings.UsersSettingsSupport;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.UsersSettings
{
    /// <summary>The permission area that a transaction declares is the area of the user's stored permissions.</summary>
    public class PermissionAreaTests
    {
        /// <summary>
        /// Connects before every test; the user id it returns is not needed here.
        /// </summary>
        public PermissionAreaTests() => Connect();

        static YetkilendirmeFonksiyonSelectByGroupIdResponse Permissions(int userType) =>
            Run<YetkilendirmeFonksiyonSelectByGroupIdResponse, YetkilendirmeFonksiyonSelectByGroupIdTransaction>(
                new YetkilendirmeFonksiyonSelectByGroupIdRequest { UserType = userType });

        /// <summary>
        /// A user type without the add permission of SMS and of the permissions is refused a ready text and a new
        /// user, with the area's name, and nothing is written.
        /// </summary>
        [Fact]
        public void AnAreaTakenAwayRefusesItsTransactionsByTheAreasName()
        {
            string name = "Sekreter " + Unique();
            Run<KullaniciTipiInsertResponse, KullaniciTipleriInsertTransaction>(new KullaniciTipiInsertRequest { AnaTipId = 2, TipAdi = name });
            // The type insert does not hand back an id, so the new type is looked up by its unique
            // name.
            int typeId = Int("select id from ralsarel_tbl_kullanici_tipleri where isim = @p0", name);
            var loaded = Permissions(typeId);
            foreach (var function in loaded.PageFunctionList)
                if (function.FunctionType == AuthenticationFunctionType.sms || function.FunctionType == AuthenticationFunctionType.yetkilendirme)
                    function.OpAdd = false;
            Run<YetkilendirmeFonksiyonUpdateResponse, YetkilendirmeFonksiyonUpdateTransaction>(
                new YetkilendirmeFonksiyonUpdateRequest { AutFunction = loaded.AutFunction, PageFunctionList = loaded.PageFunctionList });
            // The sms column stores its flags as pipe-separated digits. The only 0 is in second
            // place, where the cleared add flag sits.
            Assert.Equal("1|0|1|1|1|1|1", Scalar("select sms from ralsarel_tbl_yetkilendirme_fonksiyon where user_type = @p0", typeId));

            var reloaded = Permissions(typeId);
            string baslik = "Yetkisiz " + Unique(), kullanici = "yetkisiz" + Unique();
            try
            {
                // BuildData installs the reloaded permissions, and the two calls below are checked
                // against them.
                UserAuthentication.BuildData(reloaded.PageFunctionList, reloaded.AutFunction);
                // Execute reports the refusal through AuthenticationSuccess and ErrorMessageText.
                var sms = TransactionHelper.Execute<HazirSMSInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_hazir_sms { baslik = baslik, icerik = "-" } });
                Assert.False(sms.AuthenticationSuccess);
                Assert.EndsWith("Yetki :SMS - EKLE", sms.ErrorMessageText);
                var user = TransactionHelper.Execute<KullanicilarInsertTransaction>(new ObjectInsertRequest { InsertItem = new ralsarel_tbl_kullanicilar { kullanici_adi = kullanici, kullanici_sifre = "1", kullanici_tipi = 2 } });
                Assert.False(user.AuthenticationSuccess);
                Assert.EndsWith("Yetki :Yetkilendirme - EKLE", user.ErrorMessageText);
            }
            finally
            {
                // PageFunctionList is static; setting it to null undoes BuildData for the tests
                // that follow.
                UserAuthentication.PageFunctionList = null;
            }
            // Counting rows by the unique title and user name shows that neither refused insert
            // wrote anything.
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_hazir_sms where baslik = @p0", baslik));
            Assert.Equal(0, Int("select count(*) from ralsarel_tbl_kullanicilar where kullanici_adi = @p0", kullanici));
        }
    }
}
