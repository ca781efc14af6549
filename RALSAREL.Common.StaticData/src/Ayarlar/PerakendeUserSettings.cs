/*
 * Keeps a user name, a password and a GLN as static auto-properties shared by the whole process;
 * each stays null until something assigns it.
 */
using RALSAREL.Common.Helpers.Encryption;

namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class PerakendeUserSettings
    {
        public static string UserName { get; set; }
        public static string Password { get; set; }
        public static string GLN { get; set; }

        #region GetUserName
        private static void GetUserName()
        {
            UserName = EncryptBuilder.DecryptText("test");
        }
        #endregion
        #region SetUserName
        public static void SetUserName(string userName, string password, string gln)
        {

        }
        #endregion
    }
}
