/*
 * Holds the client, user and licence values as static fields. BuildData scans the rows of
 * ralsarel_tbl_kullanici_lisans_bilgi and copies the first row that passes RxHelper.CompareSifre,
 * and whose pc_name is empty or equals this machine's name, into the Rx properties. When no row
 * qualifies, those properties keep their earlier values, which start as null, and errors are only
 * logged. BuildData never sets UserLicenceKey.
 */
using RALSAREL.Common.Constants.RxConstants;
using RALSAREL.Common.Helpers.RxHelper;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Common.StaticData
{
    public static class GalroLiaPharmaUser
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static string ClientCredentialsUserName = "<client-credentials-username>";
        public static string ClientCredentialsPassword = "<client-credentials-password>";

        public static string UserName = RxConstants.USERNAME;
        public static string Password = RxConstants.PASSWORD;

        public static string RxLicenceKey { get; set; }
        public static string RxUDID { get; set; }
        public static string RxUDIDKey { get; set; }
        public static string RxLicenceCount { get; set; }

        public static string UserLicenceKey { get; set; }

        public static void BuildData()
        {
            try
            {
                var query = "SELECT * FROM ralsarel_tbl_kullanici_lisans_bilgi";
                var resultBag = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true).ExecuteReaderCommand(query);
                if (resultBag.HasValue)
                {
                    // The unique name is computed once and checked against every row.
                    var infoKey = RxInvoke.GetUniqueName();
                    foreach (System.Data.DataRow item in resultBag.FirstTable.Rows)
                    {
                        // A DBNull column becomes an empty string through ToString.
                        var licenceKey = item["licence_key"].ToString();
                        var udid = item["udid"].ToString();
                        var udid_key = item["udid_key"].ToString();

                        if (RxHelper.CompareSifre(licenceKey, infoKey, udid, udid_key))
                        {
                            bool applyLicence = true;
                            // An empty pc_name means the licence is not tied to a machine. If
                            // pc_name is "KASA1" and the code runs on "KASA2", the row is skipped
                            // and the scan goes on.
                            if (!string.IsNullOrEmpty(item["pc_name"].ToString()))
                            {
                                applyLicence = (System.Environment.MachineName == item["pc_name"].ToString());
                            }
                            if (applyLicence)
                            {
                                RxLicenceKey = item["licence_key"].ToString();
                                RxUDID = item["udid"].ToString();
                                RxUDIDKey = item["udid_key"].ToString();
                                RxLicenceCount = item["licence_count"].ToString();
                                // The first row that qualifies wins, and any later rows are
                                // ignored.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("GalroLiaPharmaUser [BuildData]", ex);
            }
        }
    }
}
