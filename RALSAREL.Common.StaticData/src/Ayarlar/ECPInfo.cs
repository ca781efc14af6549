/*
 * Holds three public, settable static strings: an EOS ID, a user name and a password.
 */
namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class ECPInfo
    {
        public static string _EOSID = "<ECP_EOS_ID>";
        public static string _EOSUser = "<ECP_EOS_USER>";
        public static string _EOSPassword = "<ECP_EOS_PASSWORD>";
    }
}
