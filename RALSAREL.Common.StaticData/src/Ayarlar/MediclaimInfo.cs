/*
 * Holds three public, settable static strings: a Mediclaim EOS ID, user name and password, shaped
 * like ECPInfo.
 */
namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class MediclaimInfo
    {
        public static string _EOSID = "<MEDICLAIM_EOS_ID>";
        public static string _EOSUser = "<MEDICLAIM_EOS_USER>";
        public static string _EOSPassword = "<MEDICLAIM_EOS_PASSWORD>";
    }
}
